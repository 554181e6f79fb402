using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Home menu buttons; stores the music and sound toggles in PlayerPrefs as 0 = on, 1 = off, and
/// counts plays under "anuncios".
/// </summary>
public class Botones : MonoBehaviour {

	public Text textoMusica, textoSonido; //textos que muestran si el sonido y la musica estan activados
	int contadorMusica, contadorSonido ; //lo uso para ver si el sonido o la musica esta activado
	private revmobScript revmob;
	public int anuncios;

	private void Start ()
	{
		// A missing key reads as 0, so music and sound start enabled on a fresh install.
		contadorMusica = PlayerPrefs.GetInt ("musica", 0);
		contadorSonido = PlayerPrefs.GetInt ("sonido", 0);
		anuncios = PlayerPrefs.GetInt ("anuncios", 0);
		AudioListener.volume = 1;

		revmob = revmobScript.RevmobScript;
		// The full-screen ad is requested when the menu opens, before the player presses play.
		revmob.cargarFullScreen ();
	}
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		if (contadorMusica == 0) //musica en True
		{
			textoMusica.text = "Music: On";
		}
		if (contadorMusica == 1) //musica en false
		{
			textoMusica.text = "Music: Off";
		} //hacemos lo mismo para el sonido
		if (contadorSonido == 0)
		{
			textoSonido.text = "Sound: On";
		}
		if (contadorSonido == 1)
		{
			textoSonido.text = "Sound: Off";
		}
	}
	public void aJugar() //acciones de jugar
	{
		// Incremented and saved on every play, so the count survives leaving the game.
		anuncios += 1; 
		PlayerPrefs.SetInt ("anuncios", anuncios);
		SceneManager.LoadScene(1);
	}
	public void Resetear()
	{
		// Clearing these keys resets the best time and stars; reloading scene 0 makes the menu
		// read them again.
		PlayerPrefs.SetInt("segundos", 0);
		PlayerPrefs.SetInt("milisegundos", 0);
		PlayerPrefs.SetInt("estrellas", 0);
		SceneManager.LoadScene(0);
	}
	public void NoAds()
	{
		
	}
	public void Musica() //seteo la musica siguiendo las instrucciones del margen
	{
		// Cycles 0 -> 1 -> 0; Update refreshes the label from this value each frame.
		contadorMusica++;
		if (contadorMusica > 1) 
		{
			contadorMusica = 0;
		}
		PlayerPrefs.SetInt ("musica", contadorMusica);
	}
	public void Sonido() //lo mismo que musica pero con sonido
	{
		contadorSonido++;
		if (contadorSonido > 1) 
		{
			contadorSonido = 0;
		}
		PlayerPrefs.SetInt ("sonido", contadorSonido);
	}
}
