using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Chasing vehicle: steering in Update, physics in FixedUpdate, and jumps near the player on
/// leaving range or crashing.
/// </summary>
public class Enemy_mov : MonoBehaviour
{
	public GameObject Jugador;
	public GameObject explosion;
	Rigidbody rb;
	PP_mov Player;
	public GameObject pausa;
	int numeroRandom;
	int numero1, numero2;

	public float speed, force, velocidadMax; //variables para saber fuerza y coso
	public AudioSource sonidoSirena;
	int contadorSonido;
	bool empezar2, continuarMover;
	public Niveles nivel;

	void Start ()
	{
		Jugador = GameObject.Find("PP");
		Player = Jugador.GetComponent<PP_mov>();
		pausa = GameObject.Find("Pausa");
		rb = GetComponent <Rigidbody>(); //con esto le puedo sumar velocidad
		contadorSonido = PlayerPrefs.GetInt ("sonido", 0); //sonido

	}
		
	void Update () 
	{
		if (Player.perdido == false && Player.continuar == false && pausa.activeSelf == true)
		{
			continuarMover = false;
			transform.LookAt(new Vector3 (Jugador.transform.position.x,transform.position.y,Jugador.transform.position.z), new Vector3 (0, 90, 0));
			transform.Rotate (new Vector3 (0, -90, 0));
			transform.Translate (new Vector3 (speed,0,0)); //lo ajusto para que mire hacia donde quiero y lo pongo en movimiento todo el tiempo
			// Jumps back when the gap on x or z goes over 25, the farthest offset that mover gives.
			if (transform.position.x - Jugador.transform.position.x > 25 || Jugador.transform.position.x - transform.position.x > 25 || transform.position.z - Jugador.transform.position.z > 25 || Jugador.transform.position.z - transform.position.z > 25) 
			{
				mover (); //si el enemigo supera cierto numero de distancia se teletransporta hacia el jugador para perseguirlo mejor pro
			}
		} 
		// continuarMover lets this move happen only once per continue; it is cleared again once
		// play resumes.
		if (Player.continuar == true)
		{
			if ((transform.position.x - Jugador.transform.position.x >= 10) || (Jugador.transform.position.x - transform.position.x >= 10) || (transform.position.z - Jugador.transform.position.z >= 10) || (Jugador.transform.position.z - transform.position.z >= 10)) 
			{
				if (continuarMover == false)
				{
					mover (); //con esto el enemigo se mantiene cerca del jugador para encontrarlo luego de seguir jugando
					continuarMover = true;
				}
			}
		}
	}
	void FixedUpdate()
	{//asi mantenemos la velocidad fluida y eficiente
		if (Player.perdido == false && Player.continuar == false)
		{
			// The speed cap increases with the level, for example velocidadMax 10 at level 3
			// allows 13.
			rb.velocity = Vector3.ClampMagnitude (rb.velocity, velocidadMax + nivel.nivel);
			// The force is applied after clamping, so the speed may go slightly over the cap until
			// the next step.
			rb.AddForce (transform.right * force, ForceMode.Force);
			rb.AddForce (transform.up * -2, ForceMode.Force); //asi se mantiene fuerte abajo para no perder estabilidad y caer
		}
	}
	void OnCollisionEnter (Collision coll)
	{
		if (coll.gameObject.tag == "Enemy" || coll.gameObject.tag == "Arbol" ) //si hace contacto con un enemigo o arbol
		{
			GameObject clon = Instantiate (explosion, new Vector3(transform.position.x,1,transform.position.z), Quaternion.identity) as GameObject; //sale una explosion y se teletransporta en ves de chocar
			Destroy (clon, 1);
			if (contadorSonido == 0) 
			{
				sonidoSirena.Play (); //si el sonido esta activado se activa la alarma
			}
			mover ();
		}
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Bomba")//si choca la bomba, donde tengo el circulo, se teletransporta
		{
			GameObject clon = Instantiate (explosion, new Vector3(transform.position.x,1,transform.position.z), Quaternion.identity) as GameObject;
			Destroy (clon, 1);
			mover ();
		}
	}
	public void mover() //lo mueve a cuatro puntos random pero con referencia al jugador a una distancia variable
	{
		// Random.Range(1, 5) returns 1 to 4; each case puts the vehicle 15 to 25 units away in one
		// diagonal quadrant.
		numeroRandom = Random.Range (1, 5);
		switch (numeroRandom)
		{
		case 1:
			numero1 = Random.Range (-25, -15);
			numero2 = Random.Range (-25, -15);
			break;
		case 2:
			numero1 = Random.Range (-25, -15);
			numero2 = Random.Range (15, 25);
			break;
		case 3:
			numero1 = Random.Range (15, 25);
			numero2 = Random.Range (-25, -15);
			break;
		case 4:
			numero1 = Random.Range (15, 25);
			numero2 = Random.Range (15, 25);
			break;
		}
		transform.position = new Vector3 ( Jugador.transform.position.x + numero1, transform.position.y, Jugador.transform.position.z + numero2);
		// The backward impulse removes some speed right after the move, so the vehicle does not
		// arrive at full speed.
		rb.AddForce (transform.right * -2, ForceMode.Impulse); //hasta aca lo movio, lo seteo para que de un impulso y reste velocidad
	}
}
