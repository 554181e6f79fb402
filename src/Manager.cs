/*
 * Backs the game's buttons: retry, home, continue after a rewarded video, jump, pause and resume,
 * and sends Escape back to scene 0. It drives the run by writing PP_mov's perdido, continuar,
 * saltar and impulso flags and by setting Time.timeScale, and keeps an ad counter in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Manager : MonoBehaviour {
    public PP_mov Jugador;
    public Text textoContinuar;
    public Button continuar;
    public Button reanudar;
    public Button pausa;
    private revmobScript revmob;
    public AudioSource sonidoSirena;
    int contadorSonido;
    bool empezar2;
    bool contador;
    bool contador2;

    int contadorAds;
    public GameObject CartelAnuncio;

    private void Start()
    {
        CartelAnuncio.SetActive(false);
        revmob = revmobScript.RevmobScript;
        // Loading the rewarded video at start lets hayAd show it later.
        revmob.CrearRewardedVideo();

        textoContinuar.gameObject.SetActive(false);
        reanudar.gameObject.SetActive(false);

        contadorSonido = PlayerPrefs.GetInt("sonido", 0);

        // The siren plays only when the saved "sonido" value is 0.
        if (contadorSonido == 0 && empezar2 == false)
        {
            sonidoSirena.Play();
            empezar2 = true;
        }

        contadorAds = PlayerPrefs.GetInt("anuncios", 0);
    }

    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // Time.timeScale is global and survives a scene load, so it is restored before leaving
            // in case Pausa set it to 0.
            Time.timeScale = 1f;
            SceneManager.LoadScene(0);
        }
        if (Jugador.perdido == true || Jugador.continuar == true)
        {
            pausa.gameObject.SetActive(false);
        }
    }
    public void Reintentar()
    {
        contadorAds++;
        PlayerPrefs.SetInt("anuncios", contadorAds);
        SceneManager.LoadScene(1);
       
    }

    public void Home()
    {
        SceneManager.LoadScene(0);
    }

    public void Continuar()
    {
        CartelAnuncio.SetActive(true);
    }
    
    public void hayAd()
    {
        // contador allows one continue per scene, and the continue button is also made
        // non-interactable.
        if (contador == false)
        {
            revmob = revmobScript.RevmobScript;
            revmob.MostrarRewardedVideo();
            revmob.RewardedVideoCompleted();

            // Setting the rotation back to (0, 90, 0), as PP_mov.Start does, clears the tilt that
            // made PP_mov flag the loss.
            Jugador.transform.eulerAngles = new Vector3(0f, 90f, 0f);
            textoContinuar.gameObject.SetActive(true);

            Jugador.perdido = false;
            Jugador.continuar = true;
            contador = true;
            continuar.interactable = false;
            CartelAnuncio.SetActive(false);
        }
       
    }

    public void cerrarCartelAd()
    {
        CartelAnuncio.SetActive(false);
        SceneManager.LoadScene(1);
    }

    public void Saltar()
    {
        if (Jugador.perdido == false && Jugador.saltar == false)
        {
            Jugador.saltar = true;
            // With impulso false, PP_mov applies the jump impulse once.
            Jugador.impulso = false;

        }
    }

	public void Pausa()
	{
		Time.timeScale = 0f;
        revmob = revmobScript.RevmobScript;
        revmob.MostrarFullscreen();
        pausa.gameObject.SetActive(false);
        reanudar.gameObject.SetActive(true);

	}

	public void Reanudar()
	{
        revmob = revmobScript.RevmobScript;
        revmob.cargarFullScreen();
        Time.timeScale = 1f;
        pausa.gameObject.SetActive(true);
        reanudar.gameObject.SetActive(false);
	}
}
