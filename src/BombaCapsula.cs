using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Falling capsule: it drops 0.4 units per frame while not paused and restarts from above after
/// hitting the ground.
/// </summary>
public class BombaCapsula : MonoBehaviour {

	public GameObject explosion; //la explosion de la capsula
	int numeroRandom;
	public Bomba bomba;
	public GameObject pausa;

	void Start ()
	{
		pausa = GameObject.Find ("Pausa");
	}
	void Update () 
	{
		if (pausa.activeSelf == true) 
		{
			transform.Translate (new Vector3 (0, -0.4f, 0));
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Suelo") //si choca el suelo instancio y doy una referencia al script bomba para que explote y se mueva
		{
			GameObject clon = Instantiate (explosion, new Vector3(transform.position.x,1,transform.position.z), Quaternion.identity) as GameObject;
			Destroy (clon, 1);
			bomba.explotado = true;
			// New height between 38 and 42, as the integer upper bound is excluded.
			numeroRandom = Random.Range (38, 43);
			transform.position = new Vector3 (transform.position.x, numeroRandom, transform.position.z); //la muevo para arriba de nuevo porque sigue cayendo
		}
	}
}
