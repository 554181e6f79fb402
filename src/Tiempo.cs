/*
 * Runs the on-screen timer from the player's perdido and continuar flags. While playing, elapsed
 * seconds build up and show as seconds and hundredths, with timing paused during a 3-second
 * continue countdown. Two seconds after losing, the label moves and counts up to the final time,
 * and a new best is saved to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tiempo : MonoBehaviour
{
	float segundos, milisegundos;
	public PP_mov Jugador;
	public Text tiempo;
	public Text highScore;
	public Text textoContinuar;

	float contador1, contador2;
	float timer;

	float segundosMax, milisegundosMax;

	float contadorContinuar;

	Vector3 posicionInicial;

	public AudioSource sonidoSirena;
	int contadorSonido;
	bool empezar2;

	public Button pausa;

	// Use this for initialization
	void Start ()
	{
		segundosMax = PlayerPrefs.GetInt ("segundos", 0);
		milisegundosMax = PlayerPrefs.GetInt ("milisegundos", 0);
		posicionInicial = tiempo.transform.localPosition;
		highScore.gameObject.SetActive (false);
		contadorContinuar = 3;
		contadorSonido = PlayerPrefs.GetInt ("sonido", 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Jugador.continuar) {
			// The "0" format rounds, so 2.6 seconds left shows as 3.
			textoContinuar.text = contadorContinuar.ToString ("0");
			contadorContinuar -= Time.deltaTime;
			if (contadorContinuar <= 0) {
				textoContinuar.gameObject.SetActive (false);
				pausa.gameObject.SetActive (true);
				Jugador.continuar = false;
			}
		}
		//Aumentar tiempo
		if (!Jugador.perdido) {
			// Reset on every playing frame so the 2-second delay after losing starts from zero.
			timer = 0;
			tiempo.transform.localPosition = posicionInicial;
			if (!Jugador.continuar) {
				segundos += Time.deltaTime;
				// Hundredths of a second: 12.345 s gives 1234.5 % 100 = 34.5, truncated to 34,
				// shown as "12 : 34".
				milisegundos = (int)(segundos * 100 % 100);
			
				tiempo.text = ((int)segundos).ToString ("00") + " : " + milisegundos.ToString ("00");
	
			}
		}
		//cuando pierde
		else {
			timer += Time.deltaTime;
			if (timer >= 2) {
				tiempo.transform.localPosition = new Vector3 (23, 80, 0);
				tiempo.color = new Color (218 / 255f, 218 / 255f, 218 / 255f);
				tiempo.text = contador1.ToString ("00") + " : " + contador2.ToString ("00");
				// Each frame adds one until the shown value reaches the run's. For 12.3 s the
				// seconds stop at 13, since 12 is still below 12.3.
				if (contador1 < segundos) {
					contador1 ++;
				}
				if (contador2 < milisegundos) {
					contador2 ++;
				}
			
				if (segundos > segundosMax) {
					// Saved as truncated seconds plus one, so 12.3 s is stored as 13.
					PlayerPrefs.SetInt ("segundos", (int)segundos + 1);
					PlayerPrefs.SetInt ("milisegundos", (int)milisegundos);
					highScore.gameObject.SetActive (true);

					// The siren plays only when the stored "sonido" value is 0. Because
					// segundosMax is not updated in memory, this block repeats every frame, and
					// empezar2 keeps the siren to one play.
					if (contadorSonido == 0 && empezar2 == false) {
						sonidoSirena.Play ();
						empezar2 = true;
					}
				}
				// Tie-break on hundredths when the seconds, stored as above, equal the best.
				if ((int)segundos + 1 == segundosMax && milisegundos > milisegundosMax) {
					PlayerPrefs.SetInt ("milisegundos", (int)milisegundos);
					highScore.gameObject.SetActive (true);
					if (contadorSonido == 0 && empezar2 == false) {
						sonidoSirena.Play ();
						empezar2 = true;
					}
				}
			} else {
				tiempo.transform.localPosition = new Vector3 (-500, -3, 0);
			}
		}
	}
}
