using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Follows the player on x and stays 6.6 units behind on z; the height is never changed.
/// </summary>
public class Camara : MonoBehaviour {

	public GameObject Jugador; //object que te tiene que seguir
	void Start () 
	{
		
	}
	void Update ()
	{
		//esto siempre la mantiene a la misma altura , pero detrás del jugador igual que a los costados, se lo designo por este script
		transform.position = new Vector3 (Jugador.transform.position.x, transform.position.y, Jugador.transform.position.z - 6.6f);
	}
}
