/*
 * Shows a rating panel after every other five-star loss. Four seconds after PP_mov reports a loss
 * with contadorEstrellas at 5, a stored "rate" of 0 moves the panel in and stores 1, while a
 * stored 1 only stores 0. estacerrado limits this to once per scene, and cerrar moves the panel
 * back out to x 600.
 */
using UnityEngine;

public class Rate : MonoBehaviour {
    public GameObject Panel;
    public Estrellas estrellas;
    public PP_mov Jugador;

    int contadorRate;
    bool estacerrado;
    float timer;
    // Use this for initialization
    void Start () {
        transform.localPosition = new Vector3(600f, 0f, 0f);
        contadorRate = PlayerPrefs.GetInt("rate", 0);
    }
	
	// Update is called once per frame
	void Update () {
        if (estrellas.contadorEstrellas == 5 && Jugador.perdido == true && estacerrado == false)
        {
            timer += Time.deltaTime;
            if (timer >= 4f)
            {
                if (contadorRate == 0)
                {
                    transform.localPosition = new Vector3(0f, 0f, 0f);
                    contadorRate = 1;
                    PlayerPrefs.SetInt("rate", contadorRate);
                    estacerrado = true;
                }
                else
                {
                    contadorRate = 0;
                    PlayerPrefs.SetInt("rate", contadorRate);
                    estacerrado = true;
                }
            }
        }
    }

    public void votar()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
    }

    public void cerrar()
    {
        transform.localPosition = new Vector3(600f, 0f, 0f);
        estacerrado = true;
    }
}
