/*
 * Checks the main menu and the way scenes change: music and sound toggles stored in PlayerPrefs,
 * the play counter, resetting and showing the record, quitting on Escape, the 16:9 letterboxed
 * camera, the pulsing buttons, a single music object that carries across scenes, and when ads load
 * and show. Ad and sound activity is read from the console text that the base class captures in
 * salida.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuPruebas : Prueba
{
	static string Texto (string nombre) => GameObject.Find (nombre).GetComponent<Text> ().text;

	[Fact]
	public void MusicaSeApagaYSePrende ()
	{
		AudioSource musica = Uno<Musica> ().musica;
		Assert.True (musica.isPlaying);
		Hacer ("click Music");
		Assert.Equal ("Music: Off", Texto ("Music"));
		// Turning music off is stored as 1 under "musica".
		Assert.Equal (1, PlayerPrefs.GetInt ("musica"));
		Assert.False (musica.isPlaying);
		Hacer ("click Music");
		Assert.Equal ("Music: On", Texto ("Music"));
		Assert.True (musica.isPlaying);
	}

	[Fact]
	public void SonidoApagadoCallaLasSirenas ()
	{
		Hacer ("click Play");
		Assert.True (Uno<Manager> ().sonidoSirena.isPlaying);
		// Escape in a race returns to the menu, where the Sound button can be clicked.
		Hacer ("press Escape", "click Sound");
		Assert.Equal ("Sound: Off", Texto ("Sound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("sonido"));
		Hacer ("click Play");
		Assert.False (Uno<Manager> ().sonidoSirena.isPlaying);
	}

	[Fact]
	public void JugarCuentaYAbreElJuego ()
	{
		Hacer ("click Play");
		Assert.Equal (1, Motor.escena);
		// Each Play adds one to "anuncios".
		Assert.Equal (1, PlayerPrefs.GetInt ("anuncios"));
		Assert.Single (Todos<PP_mov> ());
	}

	[Fact]
	public void ResetearBorraElRecord ()
	{
		PlayerPrefs.SetInt ("segundos", 12);
		PlayerPrefs.SetInt ("estrellas", 4);
		Hacer ("click Reset");
		// The default of 9 tells a stored 0 apart from a deleted key.
		Assert.Equal (0, PlayerPrefs.GetInt ("segundos", 9));
		Assert.Equal (0, PlayerPrefs.GetInt ("estrellas", 9));
		Assert.Equal ("00 : 00", Texto ("TiempoHome"));
	}

	[Fact]
	public void MejorRecordEnElMenu ()
	{
		PlayerPrefs.SetInt ("segundos", 5);
		PlayerPrefs.SetInt ("milisegundos", 7);
		PlayerPrefs.SetInt ("estrellas", 4);
		// The scene change only happens on the next frame, so one frame must run before the menu
		// reads the prefs set above.
		SceneManager.LoadScene (0);
		Motor.Correr (1);
		Assert.Equal ("05 : 07", Texto ("TiempoHome"));
		estrellasHome e = Uno<estrellasHome> ();
		// With 4 stars stored, four Image components are found and the fifth star is inactive.
		Assert.Equal (4, Todos<Image> ().Length);
		Assert.False (e.est5.IsActive ());
		Assert.Equal (new Color (1f, 0.3921f, 0.384f), e.est4.color);
	}

	[Fact]
	public void EscapeEnElMenuSale ()
	{
		bool salio = false;
		System.Action salir = () => salio = true;
		Application.quitting += salir;
		Hacer ("press Escape");
		// Unsubscribes before asserting, so the handler does not stay on the static event if the
		// assert fails.
		Application.quitting -= salir;
		Assert.True (salio);
	}

	[Fact]
	public void VistaDe16a9ConBandas ()
	{
		(Screen.width, Screen.height) = (1024, 768);
		Hacer ("click Play");
		// At 1024×768 (4:3) a 16:9 view is 1024·9/16 = 576 high, so height is 576/768 = 0.75 and
		// the bands put y at (1−0.75)/2 = 0.125.
		Rect r = Uno<Camera> ().rect;
		Assert.Equal ((0f, 1f), (r.x, r.width));
		Assert.Equal (0.125f, r.y, 3);
		Assert.Equal (0.75f, r.height, 3);
		(Screen.width, Screen.height) = (2000, 1000);
		// After the resize, Escape enters the menu, whose camera works the rect out again. At
		// 2000×1000 the width is 1000·16/9/2000 ≈ 0.889, centered at x ≈ 0.0556.
		Hacer ("press Escape");
		r = Uno<Camera> ().rect;
		Assert.Equal (0.889f, r.width, 3);
		Assert.Equal (0.0556f, r.x, 3);
		Assert.Equal ((0f, 1f), (r.y, r.height));
	}

	// Lo mas grande que llega y lo mas chico despues de eso
	static (float, float) Latido (Transform t)
	{
		float[] escalas = new float [250];
		for (int i = 0; i < escalas.Length; i++)
		{
			Hacer ("wait 1");
			escalas [i] = t.localScale.x;
		}
		// IndexOf finds the first maximum. The minimum over the frames from that peak on gives the
		// trough that follows it.
		int pico = System.Array.IndexOf (escalas, escalas.Max ());
		return (escalas [pico], escalas.Skip (pico).Min ());
	}

	[Fact]
	public void PlayYRecordLatenEnBucle ()
	{
		(float mayor, float menor) = Latido (GameObject.Find ("Play").transform);
		Assert.InRange (mayor, 1.29f, 1.31f);
		Assert.InRange (menor, 1.09f, 1.11f);
		// The race has to be lost and given 150 frames before a HighScore object can be sampled.
		Hacer ("click Play", "wait 60", "crash", "wait 150");
		(mayor, menor) = Latido (Uno<HighScore> ().transform);
		Assert.InRange (mayor, 1.19f, 1.21f);
		Assert.InRange (menor, 0.89f, 0.91f);
	}

	[Fact]
	public void UnaSolaMusicaEntreEscenas ()
	{
		Musica primera = Uno<Musica> ();
		Hacer ("click Play");
		Assert.Same (primera, Uno<Musica> ());
		Hacer ("click Home");
		Assert.Same (primera, Uno<Musica> ());
		Assert.Single (Todos<Musica> ());
	}

	[Fact]
	public void AnunciosAlEmpezarYEnPausa ()
	{
		Assert.Contains ("fullscreen ad loaded", salida.ToString ());
		for (int jugadas = 1; jugadas <= 2; jugadas++)
			Hacer ("click Play", "press Escape");
		// After two plays there is only one revmobScript, and it is the one held in the static
		// field.
		Assert.Same (revmobScript.RevmobScript, Assert.Single (Todos<revmobScript> ()));
		Assert.DoesNotContain ("fullscreen ad shown", salida.ToString ());
		// The full-screen ad shows only on the third play, which also resets the play counter to
		// 0.
		Hacer ("click Play");
		Assert.Contains ("rewarded video loaded", salida.ToString ());
		Assert.Contains ("fullscreen ad shown", salida.ToString ());
		Assert.Equal (0, PlayerPrefs.GetInt ("anuncios", 9));
	}
}
