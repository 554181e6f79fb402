using UnityEngine;

/// <summary>
/// Shows a full-screen ad at scene start once the "anuncios" counter passes 2.
/// </summary>
public class stratInGame : MonoBehaviour
{

	private revmobScript revmob;
	int contadorAds;
	// Use this for initialization
	void Start ()
	{
		contadorAds = PlayerPrefs.GetInt ("anuncios", 0);
		if (contadorAds > 2) {
			revmob = revmobScript.RevmobScript;
			revmob.MostrarFullscreen ();
			// The counter is reset and saved so the next ad waits for further increments.
			contadorAds = 0;
			PlayerPrefs.SetInt ("anuncios", contadorAds);
		}


	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
