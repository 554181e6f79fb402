/*
 * Shows one to five star images for the level reached in Niveles, blinking and tinting them during
 * play. After PP_mov reports a loss, it moves the block to (0, 400) for two seconds and saves the
 * star count to PlayerPrefs "estrellas" if it beats the stored value. It then reveals the stars
 * one by one in half-second steps at (-168, -90). contador times the loss sequence, while timer to
 * timer4 each time one level tier's blink, so reaching a new level replays a fresh three-second
 * blink.
 */
using UnityEngine;
using UnityEngine.UI;

public class Estrellas : MonoBehaviour {

	public Niveles nivel;
	public Image estrella1, estrella2, estrella3, estrella4, estrella5;

	public PP_mov jugador;

	float contador;
	public int contadorEstrellas;
	float timer, timer2, timer3, timer4;

	/// <summary>
	/// The best stored count is read once in Start, so later saves in the same scene compare
	/// against this value, not against a newly written one.
	/// </summary>
	int guardarEstrellas;

	Vector3 posicionInicial;
	// Use this for initialization
	void Start () {
		posicionInicial = transform.localPosition;
		estrella1.gameObject.SetActive (true);
		estrella2.gameObject.SetActive (false);
		estrella3.gameObject.SetActive (false);
		estrella4.gameObject.SetActive (false);
		estrella5.gameObject.SetActive(false);

		guardarEstrellas = PlayerPrefs.GetInt ("estrellas", 0);
	}
	
	// Update is called once per frame
	void Update () {
		if (jugador.perdido == false) {
			// Resetting contador during play means a loss after a continue replays the whole
			// sequence from the start.
			contador = 0;
			transform.localPosition = posicionInicial;
			// The tier blocks are not exclusive: at level 3 both this block and the next run, and
			// the later block's blink, count and colour overwrite this one's in the same frame, so
			// the highest tier wins.
			if (nivel.nivel > 1) {
				Parpadeo (timer, estrella1);
				Parpadeo (timer, estrella2);
				// The timer advances after Parpadeo reads it, so the first frame of a tier always
				// shows its stars.
				timer += Time.deltaTime;
				contadorEstrellas = 2;
				estrella1.GetComponent<Image> ().color = new Color (1f, 0.725f, .384f);
				estrella2.GetComponent<Image> ().color = new Color (1f, 0.725f, .384f);
			}
			if (nivel.nivel > 2) {
				Parpadeo (timer2, estrella1);
				Parpadeo (timer2, estrella2);
				Parpadeo (timer2, estrella3);
				timer2 += Time.deltaTime;
				contadorEstrellas = 3;
			
				estrella1.GetComponent<Image> ().color = new Color (1f, .5098f, .384f);
				estrella2.GetComponent<Image> ().color = new Color (1f, .5098f, .384f);
				estrella3.GetComponent<Image> ().color = new Color (1f, .5098f, .384f);
			}
			if (nivel.nivel > 3) {
				Parpadeo (timer3, estrella1);
				Parpadeo (timer3, estrella2);
				Parpadeo (timer3, estrella3);
				Parpadeo (timer3, estrella4);
				timer3 += Time.deltaTime;
				contadorEstrellas = 4;
				estrella1.GetComponent<Image> ().color = new Color (1, .3921f, .384f);
				estrella2.GetComponent<Image> ().color = new Color (1f, .3921f, .384f);
				estrella3.GetComponent<Image> ().color = new Color (1f, .3921f, .384f);
				estrella4.GetComponent<Image> ().color = new Color (1f, .3921f, .384f);

			}
			if (nivel.nivel > 4) {
				Parpadeo (timer4, estrella1);
				Parpadeo (timer4, estrella2);
				Parpadeo (timer4, estrella3);
				Parpadeo (timer4, estrella4);
				Parpadeo (timer4, estrella5);
				timer4 += Time.deltaTime;
				contadorEstrellas = 5;
				estrella1.GetComponent<Image> ().color = new Color (.2392f, .2117f, 1f);
				estrella2.GetComponent<Image> ().color = new Color (.2392f, .2117f, 1f);
				estrella3.GetComponent<Image> ().color = new Color (.2392f, .2117f, 1f);
				estrella4.GetComponent<Image> ().color = new Color (.2392f, .2117f, 1f);
				estrella5.GetComponent<Image> ().color = new Color (.2392f, .2117f, 1f);
			}
		} else {
			contador += Time.deltaTime;
			 
			// Example with contadorEstrellas 3: at 2.2 s one star shows, at 2.7 s two, at 3.2 s
			// three; past 3.5 s no branch matches, so the three stay shown.
			if (contador > 2f) {
				if (contador < 2.5f) {
					estrella1.gameObject.SetActive (true);
					estrella2.gameObject.SetActive (false);
					estrella3.gameObject.SetActive (false);
					estrella4.gameObject.SetActive (false);
					estrella5.gameObject.SetActive(false);
				} else if (contador < 3f && contadorEstrellas > 1) {
					estrella1.gameObject.SetActive (true);
					estrella2.gameObject.SetActive (true);
					estrella3.gameObject.SetActive (false);
					estrella4.gameObject.SetActive (false);
					estrella5.gameObject.SetActive(false);
				} else if (contador < 3.5f && contadorEstrellas > 2) {
					estrella1.gameObject.SetActive (true);
					estrella2.gameObject.SetActive (true);
					estrella3.gameObject.SetActive (true);
					estrella4.gameObject.SetActive (false);
					estrella5.gameObject.SetActive(false);
				} else if (contador < 4f && contadorEstrellas > 3) {
					estrella1.gameObject.SetActive (true);
					estrella2.gameObject.SetActive (true);
					estrella3.gameObject.SetActive (true);
					estrella4.gameObject.SetActive (true);
					estrella5.gameObject.SetActive(false);
				} else if (contador < 4.5f && contadorEstrellas > 4) {
					estrella1.gameObject.SetActive (true);
					estrella2.gameObject.SetActive (true);
					estrella3.gameObject.SetActive (true);
					estrella4.gameObject.SetActive (true);
					estrella5.gameObject.SetActive (true);
				}
				transform.localPosition = new Vector3 (-168, -90, 0f);
			} else {
				// One star per level reached, so a star hidden mid-blink at the moment of loss still
				// counts.
				contadorEstrellas = nivel.nivel;
				if (contadorEstrellas > guardarEstrellas) {

					PlayerPrefs.SetInt ("estrellas", contadorEstrellas);
				}
				transform.localPosition = new Vector3 (0f, 400f, 0f);
			}
		}
	}

	/// <summary>
	/// Six half-second phases alternate on and off starting from shown; from 3 s on, the star stays
	/// shown.
	/// </summary>
	void Parpadeo(float tiempo, Image star){
		if (tiempo < .5f) {
			star.gameObject.SetActive (true);
		} else if (tiempo < 1f) {
			star.gameObject.SetActive (false);
		} else if (tiempo < 1.5f) {
			star.gameObject.SetActive (true);
		} else if (tiempo < 2f) {
			star.gameObject.SetActive (false);
		} else if (tiempo < 2.5f) {
			star.gameObject.SetActive (true);
		} else if (tiempo < 3f) {
			star.gameObject.SetActive (false);
		} else if (tiempo >= 3f) {
			star.gameObject.SetActive (true);
		}
	}
}
