using UnityEngine;

/// <summary>
/// Keeps the ground centred under the player at height 0, so the ground never seems to end.
/// </summary>
public class Suelo : MonoBehaviour {

    public GameObject Jugador;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.position = new Vector3(Jugador.transform.position.x,0f, Jugador.transform.position.z);
	}
}
