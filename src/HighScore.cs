/*
 * Pulses the scale between about 0.9 and 1.2 by 0.005 per frame; cambiar holds the direction
 * (false grows, true shrinks) and flips when a bound is crossed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HighScore : MonoBehaviour {
    public bool cambiar;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (transform.localScale.x < 1.2f && cambiar == false)
        {
            transform.localScale += new Vector3(0.005f, 0.005f);
        }
        else
        {
            cambiar = true;

        }
        if (transform.localScale.x  > 0.9f && cambiar == true)
        {

            transform.localScale -= new Vector3(0.005f, 0.005f);
        }
        else
        { 
            cambiar = false;
        }
    }
}
