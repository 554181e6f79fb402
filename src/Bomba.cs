using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Moving bomb marker: it homes toward the player, shrinking its circle, and moves again each time
/// its capsule reports a hit on the ground.
/// </summary>
public class Bomba : MonoBehaviour {



	public GameObject Jugador;
	PP_mov Player;
	int numeroRandom; //numero random para posicion inicial
	int numero1, numero2; //numeros random para posiciones siguientes
	public bool explotado;
	public GameObject pausa;
	public GameObject circulo;
	public AudioSource caerBomba;
	int contadorSonido; //sonidos
	bool empezar2;

	void Start () 
	{
		Jugador = GameObject.Find("PP");
		Player = Jugador.GetComponent<PP_mov> ();
		pausa = GameObject.Find ("Pausa");
		contadorSonido = PlayerPrefs.GetInt ("sonido", 0);
		if (contadorSonido == 0) {
			caerBomba.Play ();
		}
	}
	void Update () 
	{
		// While the player has lost or chose to continue, the marker is parked 30 units away on x
		// and z instead of moving.
		if (Player.perdido == false && Player.continuar == false)
		{
			if (pausa.activeSelf == true) 
			{ //la bomba todo el tiempo se acerca al jugador hasta que explota y vuelve de nuevo a cerca del jugador
				// At 0.02 per frame the circle goes from the scale of 3 set in mover down to zero
				// in 150 frames.
				circulo.transform.localScale -= new Vector3 (0.02f, 0.02f, 0); //achico el circulo a la vez que se acerca la bomba
				transform.LookAt(new Vector3 (Jugador.transform.position.x,transform.position.y,Jugador.transform.position.z), new Vector3 (0, 90, 0)); //sigue al jugador para acercarse
				// LookAt aims local z at the player; this turn makes local x point at them for the
				// Translate below.
				transform.Rotate (new Vector3 (0, -90, 0)); //esta rotado, lo ajusto aca
				transform.Translate (new Vector3 (0.05f, 0, 0)); //lo acerco al jugador
				// BombaCapsula sets explotado; it is cleared here after the move so each landing
				// is handled once.
				if (explotado == true) 
				{
					if (contadorSonido == 0) 
					{//activa sonido caer bomba
						caerBomba.Play();
					}
					mover(); //explota y vuelve a mover
					explotado = false;
				}
			}
		}
		else
		{
			transform.position = new Vector3 (Jugador.transform.position.x + 30, 0, Jugador.transform.position.z + 30); //si empezo el juego de nuevo se esconde de la escena
		}
	}

	public void mover()
	{
		// Picks cases 1 to 4, since the integer upper bound is excluded.
		numeroRandom = Random.Range (1, 5);
		switch (numeroRandom)
		{
		case 1:
			numero1 = Random.Range (-6, 3);
			numero2 = Random.Range (-6, 3);
			break;
		case 2:
			numero1 = Random.Range (-6, 3);
			numero2 = Random.Range (3,6);
			break;
		case 3:
			numero1 = Random.Range (3, 6);
			numero2 = Random.Range (-6, 3);
			break;
		case 4:
			numero1 = Random.Range (3,6);
			numero2 = Random.Range (3, 6);
			break;
		}
		transform.position = new Vector3 ( Jugador.transform.position.x + numero1, transform.position.y, Jugador.transform.position.z + numero2);
		// Puts the warning circle back to full size for the next drop.
		circulo.transform.localScale = new Vector3 (3, 3, 0); //agrando otra vez el circulo
	}
	//esto es para moverlo de lugar a donde es mas factible que vayas y puedas pasar por la explosion
}
