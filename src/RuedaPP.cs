using UnityEngine;

/// <summary>
/// Turns the wheel 20 degrees toward the steering side; left is ignored while right is held.
/// </summary>
public class RuedaPP : MonoBehaviour {
	public PP_mov Jugador;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Jugador.perdido == false) {
			if (Jugador.girarRuedaDerecha == true) {
				transform.localEulerAngles = new Vector3 (0, 20f, 0f);
			} else if (Jugador.girarRuedaIzq == true) {
				transform.localEulerAngles = new Vector3 (0, -20 , 0f);
			} else {
				transform.localEulerAngles = new Vector3 (0, 0f, 0f);
			}
		
		}
	}
}
