using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Persistent music player; it polls the "musica" preference each frame so menu toggles take effect
/// in any scene.
/// </summary>
public class Musica : MonoBehaviour {

	public AudioSource musica; //musica principal
	int contadorMusica; //si la musica esta activada o no
	private bool empezar; //si la musica se apago o prendio

	private void Start()
	{
		// contadorMusica is still 0 here because Update has not read the preference yet, so
		// empezar always starts false.
		if (contadorMusica == 0) //si esta activada la musica y no empezo se comienza
		{
			empezar = false;
		}
		if (contadorMusica == 1) //si se desactiva la musica se para
		{
			empezar = true; 
		}
	}

	void Update () 
	{
		contadorMusica = PlayerPrefs.GetInt ("musica", 0);
		// empezar makes Play and Stop run once per change rather than every frame.
		if (contadorMusica == 0 && empezar == false)
		{
			musica.Play();//si la musica esta activada prende la musica
			empezar = true;
		}
		if (contadorMusica == 1 && empezar == true)
		{
			musica.Stop();//si la musica esta desactivada la pausa
			empezar = false;
		}
	} 
	void Awake ()//la hago generica para que suene a traves de todas las escenas
	{
		DontDestroyOnLoad( this ); // no se destruye al cambiar de escena
		// The copy arriving with a reloaded scene finds the surviving instance and removes itself,
		// leaving a single player.
		if ( FindObjectsOfType( GetType() ).Length > 1 )//busco duplicados para borrar
		{
			Destroy( gameObject );//y destruyo los duplicados, dejando uno solo 
		}
	}
}
