using UnityEngine;

public class Bici_pp : MonoBehaviour {

	bool cambiarDirec;
	public PP_mov jugador;
	public GameObject pausa; //la bici hace una especie de desplazamiento para que el movimiento se vea mas pro
	void Start ()
	{
		pausa = GameObject.Find("Pausa");
	}
	/// <summary>
	/// Moves the bike back and forth in 0.005 steps between about -0.02 and 0.02 local z, only
	/// while playing and not paused.
	/// </summary>
	void Update ()
	{
		// pausa being active is used as the "game running" flag here and in the other gameplay
		// scripts.
		if (jugador.perdido == false && pausa.activeSelf == true)
		{
			if (transform.localPosition.z < 0.02f && cambiarDirec == false) 
			{
				transform.Translate (new Vector3 (0, 0, 0.005f));
			} else cambiarDirec = true;
			if (transform.localPosition.z > -0.02f && cambiarDirec == true) 
			{
				transform.Translate (new Vector3 (0, 0, -0.005f));
			} else
				cambiarDirec = false;
		}
	}
}
