using UnityEngine;

/// <summary>
/// Slides the loss panel down until its y reaches 0 after a loss, and keeps it parked above the
/// screen otherwise.
/// </summary>
public class Panel : MonoBehaviour {

	public PP_mov Jugador;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
       
        if (Jugador.perdido == true)
        {
            if (transform.localPosition.y > 0)
            {
                transform.Translate(new Vector3(0, -.05f, 0));
            }

        }else{
			transform.localPosition = new Vector3(0f,619f,0f);
		}
	}
}
