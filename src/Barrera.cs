using UnityEngine;

/// <summary>
/// Keeps the object within 25 units of the player on both axes, jumping back near them when it
/// strays.
/// </summary>
public class Barrera : MonoBehaviour {

	int numeroRandom; //numero random inicial
	int numero1, numero2; //segundo y tercer numero random
	public GameObject Jugador; //object en el que se tiene que fijar
	void Start () 
	{
		transform.LookAt(new Vector3 (Jugador.transform.position.x,transform.position.y,Jugador.transform.position.z), new Vector3 (0, 90, 0)); //con esto mira al jugador
	}
	void Update () 
	{
		// Triggers when the gap on x or z goes beyond 25 in either direction.
		if (transform.position.x - Jugador.transform.position.x > 25 || Jugador.transform.position.x - transform.position.x > 25 || transform.position.z - Jugador.transform.position.z > 25 || Jugador.transform.position.z - transform.position.z > 25) 
		{
			mover (); //busca otro numero random entre dos puntos 
		}
	}
	private void mover()
	{
		// Random.Range with ints excludes the maximum, so this picks 1 to 4, one case per diagonal
		// quadrant.
		numeroRandom = Random.Range (1, 5);
		switch (numeroRandom)
		{ //cambia a donde se mueve, solo en cuatro puntos
		case 1:
			// The offset per axis is 15 to 24, so the new spot is always inside the 25 limit and
			// does not retrigger at once.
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
		transform.position = new Vector3 ( Jugador.transform.position.x + numero1, transform.position.y, Jugador.transform.position.z + numero2); //va al punto random
	}
}
