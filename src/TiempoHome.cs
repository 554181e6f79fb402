using UnityEngine;
using UnityEngine.UI;

public class TiempoHome : MonoBehaviour {

	int segundos;
	int milisegundos;
	public Text text; //lo uso para sacar el tiempo que te lo guarde en el script Niveles
	void Start () 
	{
		//aca vemos el tiempo que guarde con PlayerPrefs para darle al Home 
		segundos = PlayerPrefs.GetInt ("segundos", 0);
		milisegundos = PlayerPrefs.GetInt ("milisegundos", 0);
		// Shows the stored time as two-digit fields, so 5 and 7 display as "05 : 07".
		text.text = segundos.ToString("00") + " : " + milisegundos.ToString("00");
	}
	void Update () {
		
	}
}
