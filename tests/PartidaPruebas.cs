/*
 * Plays races from start to loss and checks what the game does on the way: the clock and a saved
 * best time, stars earned by level, losing by rolling over, one continue after a rewarded ad,
 * pause, retry, home, and the rating prompt. The helper properties look up the current Manager and
 * clock again on each use, because a scene load replaces them. Sirenas counts siren plays in the
 * captured console text, and EstrellasVisibles counts the Image components found.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartidaPruebas : Prueba
{
	static Manager Manager => Uno<Manager> ();
	static Text Reloj => Uno<Tiempo> ().tiempo;
	int Sirenas => Regex.Matches (salida.ToString (), "Sound plays: Sirena").Count;
	static int EstrellasVisibles => Todos<Image> ().Length;

	[Fact]
	public void ElRelojCorreYGuardaUnMejorTiempo ()
	{
		Hacer ("click Play", "wait 130");
		// After 130 frames the seconds field shows 02.
		Assert.StartsWith ("02 : ", Reloj.text);
		Hacer ("crash", "wait 130");
		// Compares formatted strings, not exact floats, to check that the clock has moved after
		// the loss.
		Assert.Equal (new Vector3 (23, 80, 0).ToString (), Reloj.transform.localPosition.ToString ());
		Assert.Equal (3, PlayerPrefs.GetInt ("segundos"));
		Assert.True (Uno<Tiempo> ().highScore.IsActive ());
		// Two sirens here against one in the next test: the extra siren plays only when a new best
		// time is set.
		Assert.Equal (2, Sirenas);
	}

	[Fact]
	public void SinMejorTiempoNoGuardaNiAvisa ()
	{
		// A stored best of 100 seconds is too high for this run to beat.
		PlayerPrefs.SetInt ("segundos", 100);
		Hacer ("click Play", "wait 119", "crash", "wait 130");
		Assert.Equal (100, PlayerPrefs.GetInt ("segundos"));
		Assert.False (Uno<Tiempo> ().highScore.IsActive ());
		Assert.Equal (1, Sirenas);
	}

	[Fact]
	public void EstrellasPorNivelParpadeanYSeRevelan ()
	{
		Hacer ("click Play", "wait 1200");
		// Reaching level 2 after 1200 frames shows two stars. Forty frames later none are shown,
		// so the stars blink.
		Assert.Equal (2, EstrellasVisibles);
		Hacer ("wait 40");
		Assert.Equal (0, EstrellasVisibles);
		Hacer ("crash", "wait 60"); //perder con las estrellas apagadas no quita ninguna
		Assert.Equal (2, PlayerPrefs.GetInt ("estrellas"));
		// After the loss the stars panel moves to (0, 400, 0), and then they come back one at a
		// time, after 70 and then 30 more frames.
		Assert.Equal (new Vector3 (0, 400, 0).ToString (), Uno<Estrellas> ().transform.localPosition.ToString ());
		Hacer ("wait 70");
		Assert.Equal (1, EstrellasVisibles);
		Hacer ("wait 30");
		Assert.Equal (2, EstrellasVisibles);
	}

	[Fact]
	public void SinMejoresEstrellasNoGuarda ()
	{
		PlayerPrefs.SetInt ("estrellas", 3);
		Hacer ("click Play", "wait 1400", "crash", "wait 60");
		// This run earns 2 stars, fewer than the 3 stored, so the stored value is kept.
		Assert.Equal (2, Uno<Estrellas> ().contadorEstrellas);
		Assert.Equal (3, PlayerPrefs.GetInt ("estrellas"));
	}

	// De costado hacia cualquiera de los dos lados
	[Theory]
	[InlineData (90)]
	[InlineData (-90)]
	public void VolcarTerminaLaCarrera (float z)
	{
		Hacer ("click Play", "wait 30");
		// Rolling 90 degrees either way on z is enough to count as a loss after one frame.
		Auto.transform.Rotate (new Vector3 (0, 0, z));
		Hacer ("wait 1");
		Assert.True (Auto.perdido);
		Assert.Equal (0.3f, AudioListener.volume);
		Assert.False (Manager.pausa.gameObject.activeSelf);
		float avance = Auto.transform.position.z;
		Transform panel = Uno<Panel> ().transform;
		// The loss panel is part of the way down its slide. After 62 more frames it has reached 0
		// or below, and the car has not moved forward.
		Assert.InRange (panel.localPosition.y, 500, 615);
		Hacer ("wait 62");
		Assert.True (panel.localPosition.y <= 0);
		Assert.Equal (avance, Auto.transform.position.z);
	}

	[Fact]
	public void ContinuarDespuesDelAnuncioUnaVez ()
	{
		Hacer ("click Play", "wait 30");
		Uno<Niveles> ().timer = 19; //el nivel 2 llega justo despues de la cuenta
		// Continue first shows the ad notice and does not revive the car.
		Hacer ("crash", "click Continue");
		Assert.True (Manager.CartelAnuncio.activeSelf);
		Hacer ("click WatchAd");
		Assert.Contains ("rewarded video shown", salida.ToString ());
		Assert.False (Auto.perdido);
		// Watching the ad sets the car upright and starts a countdown from "3". During the
		// countdown the car stays still, showing "1" after 100 frames.
		Assert.Equal (0, Auto.transform.eulerAngles.z, 3);
		Assert.Equal ("3", Manager.textoContinuar.text);
		float z = Auto.transform.position.z;
		Hacer ("wait 100");
		Assert.Equal ("1", Manager.textoContinuar.text);
		Assert.Equal (z, Auto.transform.position.z);
		Hacer ("wait 100");
		// Once the countdown ends, its text hides, the pause button comes back and the car moves
		// again.
		Assert.False (Manager.textoContinuar.IsActive ());
		Assert.True (Manager.pausa.gameObject.activeSelf);
		Assert.True (Auto.transform.position.z > z + 1);
		Hacer ("wait 60");
		Assert.Equal (5, Todos<Enemy_mov> ().Length);
		Assert.DoesNotContain ("Exception", salida.ToString ());
		Hacer ("crash");
		// Calls Programa.Ejecutar directly, not Hacer, because a second continue must fail with
		// this message instead of returning empty.
		Assert.Equal ("Continue is not interactable", Programa.Ejecutar ("click Continue"));
		Assert.False (Manager.CartelAnuncio.activeSelf);
	}

	[Fact]
	public void CerrarElCartelReiniciaElJuego ()
	{
		Hacer ("click Play", "wait 30", "crash", "click Continue", "click CloseAd");
		Assert.False (Auto.perdido);
		// Closing the ad notice restarts the race at the first frame's z of 0.16.
		Assert.Equal (0.16f, Auto.transform.position.z, 3);
	}

	[Fact]
	public void PausaCongelaYReanudar ()
	{
		Hacer ("click Play", "wait 60", "click Pausa");
		Assert.Contains ("fullscreen ad shown", salida.ToString ());
		string reloj = Reloj.text;
		float z = Auto.transform.position.z;
		Hacer ("wait 60");
		// Both the clock text and the car's z stay frozen across 60 paused frames.
		Assert.Equal ((reloj, z), (Reloj.text, Auto.transform.position.z));
		Hacer ("click Resume", "wait 60");
		Assert.Equal (1, Time.timeScale);
		// After Resume the time scale is back to 1. In 60 frames the car covers more than 9 units,
		// and the clock goes on from where it stopped.
		Assert.True (Auto.transform.position.z > z + 9);
		Assert.StartsWith ("02 : ", Reloj.text);
	}

	[Fact]
	public void ReintentarInicioYEscape ()
	{
		Hacer ("click Play", "wait 30", "crash", "click Retry");
		// Retry counts as a new play, taking "anuncios" to 2.
		Assert.Equal (2, PlayerPrefs.GetInt ("anuncios"));
		Assert.False (Auto.perdido);
		Assert.Equal (0.16f, Auto.transform.position.z, 3);
		Hacer ("crash", "click Home");
		Assert.Equal (0, Motor.escena);
		Hacer ("click Play", "press Escape");
		Assert.Equal (0, Motor.escena);
		// Escape while paused leaves the race with the time scale set back to 1.
		Hacer ("click Play", "click Pausa", "press Escape");
		Assert.Equal (1, Time.timeScale);
	}

	// Dos perdidas con cinco estrellas seguidas: el aviso sale en la primera y no en la segunda
	[Fact]
	public void CalificarCadaDosPerdidasConCincoEstrellas ()
	{
		Hacer ("click Play");
		foreach ((bool aviso, int rate) in new [] { (true, 1), (false, 0) })
		{
			// Each round moves the level timer forward to the same point before losing, so both
			// losses end the same way.
			Uno<Niveles> ().timer = 115;
			Hacer ("wait 200", "crash", "wait 250");
			// The rating panel is shown at x 0 only after the first loss, when "rate" is stored as
			// 1. On the second loss "rate" goes back to 0 and the panel stays hidden.
			Assert.Equal (aviso, Uno<Rate> ().transform.localPosition.x == 0);
			Assert.Equal (rate, PlayerPrefs.GetInt ("rate", 9));
			Hacer ("click Vote", "click Close");
			Assert.Contains ("OpenURL: https://play.google.com/", salida.ToString ());
			// Vote opens the store link, and Close moves the panel out to x 600.
			Assert.Equal (600, Uno<Rate> ().transform.localPosition.x);
			Hacer ("click Retry");
		}
	}
}
