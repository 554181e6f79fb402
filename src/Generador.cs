/*
 * Scatters objetos copies of unObjeto around Jugador in Start and keeps them near the player. Each
 * frame, any copy more than 25 units away on the x or z axis is moved by mover into a band 18 to
 * 25 units off on one side.
 */
using UnityEngine;

public class Generador : MonoBehaviour {

    public GameObject Jugador;
    public GameObject[] objectoArr;
    public GameObject unObjeto;

    public int objetos;
    int numero1, numero2, numero3, numeroRandom;
	// Use this for initialization
	void Start () {
        generar();

	}
	
	// Update is called once per frame
	void Update () {
        for (int a = 0; a < objetos; a++)
        {
            if (objectoArr[a].transform.position.x - Jugador.transform.position.x > 25f || Jugador.transform.position.x - objectoArr[a].transform.position.x > 25f || objectoArr[a].transform.position.z - Jugador.transform.position.z > 25f ||
                Jugador.transform.position.z - objectoArr[a].transform.position.z > 25f)
            {
                mover(objectoArr[a]);
            }
        }
    }

    public void generar()
    {

        // Update indexes objectoArr up to objetos, so objetos must not grow after this array is
        // built.
        objectoArr = new GameObject[objetos];

        for (int a = 0; a < objetos; a++)
        {
            numero1 = Random.Range(-30, 30);
            numero2 = Random.Range(-30, 30);
            numero3 = Random.Range(0, 360);
            objectoArr[a] = Instantiate(unObjeto, new Vector3(Jugador.transform.position.x + a + numero1, 0f, Jugador.transform.position.z + numero2), Quaternion.Euler(0f, 0f, 90f)) as GameObject;
            // This replaces the rotation passed to Instantiate with a 7.5 degree tilt and a random
            // yaw of 0 to 359.
            objectoArr[a].transform.eulerAngles = new Vector3(7.5f, numero3, 0f);
        }
    }

    void mover(GameObject elObjeto)
    {
        // Integer Random.Range excludes its maximum, so this picks one of four sides. Example:
        // case 2 with Jugador at x 100, z 50 places the copy at x 118 to 124, z 32 to 67.
        numeroRandom = Random.Range(1, 5);
        switch (numeroRandom)
        {
            case 1:
                numero1 = Random.Range(-25, -18);
                numero2 = Random.Range(-18, 18);
                break;
            case 2:
                numero1 = Random.Range(18, 25);
                numero2 = Random.Range(-18, 18);
                break;
            case 3:
                numero1 = Random.Range(-18, 18);
                numero2 = Random.Range(-25, -18);
                break;
            case 4:
                numero1 = Random.Range(-18, 18);
                numero2 = Random.Range(18, 25);
                break;

        }
        elObjeto.transform.position = new Vector3(Jugador.transform.position.x + numero1, 0f, Jugador.transform.position.z + numero2);
    }
}
