using UnityEngine;

public class PlayButtonScale : MonoBehaviour {

	bool cambiar;

	void Start () 
	{
		
	}
	/// <summary>
	/// Grows the scale by 0.003 per frame up to 1.3, then shrinks it down to 1.1, looping as a
	/// pulse.
	/// </summary>
	void Update () 
	{//hago una animacion de agrandar y achicar con el sprite del play para llamar la atencion a jugar
		if (transform.localScale.x < 1.3f && cambiar == false)
		{
			transform.localScale += new Vector3 (0.003f, 0.003f, 0);
		} else cambiar = true;
		if (transform.localScale.x > 1.1f && cambiar == true)
		{
			transform.localScale -= new Vector3 (0.003f, 0.003f, 0);
		} else cambiar = false;
	}
}
