using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows stars by tier: inactive stars mark the missing ones, and the colour of the rest depends on
/// how many are still active.
/// </summary>
public class estrellasHome : MonoBehaviour {

	public Image est1, est2, est3, est4, est5; 
	int contador; 

	void Start () 
	{
		// Unlike the reset value of 0, the default here is 1, so a missing key shows one star.
		contador = PlayerPrefs.GetInt("estrellas", 1); //lo llamo desde aqui para saber cuantas estrellas sacaste
		// These checks are not exclusive; lower counts fall through every later branch and are
		// recoloured each time.
		if ( contador < 5)
		{
			est5.gameObject.SetActive (false); //si sacaste menos de 5 desactivo la quinta estrella
		}
		if (contador < 4) // si sacaste menos de 4 no tenes que ver las estrellas de gold 
		{
			est4.gameObject.SetActive (false);//desactivo las estrellas que no tengo que ver
			est1.GetComponent<Image> ().color = new Color (1f, 0.5098f, 0.384f);
			est2.GetComponent<Image> ().color = new Color (1f, 0.5098f, 0.384f);
			est3.GetComponent<Image> ().color = new Color (1f, 0.5098f, 0.384f);
		}
		if (contador < 3) //lo mismo que en el anterior pero con la plata
		{
			est3.gameObject.SetActive (false);//desactivo las estrellas que no tengo que ver
			est1.GetComponent<Image> ().color = new Color (1f, 0.725f, 0.384f);
			est2.GetComponent<Image> ().color = new Color (1f, 0.725f, 0.384f);
		}
		if (contador < 2) //para bronce con una estrella (no hay sprite por una estrella)
		{
			est2.gameObject.SetActive (false);//desactivo la estrella que no tengo que ver
		}
		//despues de esto los puntitos de abajo de las estrellas se cambiaran de color a los ganados
		if (est5.gameObject.activeSelf == true) 
		{
			est1.GetComponent<Image> ().color = new Color (0.2392f, 0.2117f, 1f);
			est2.GetComponent<Image> ().color = new Color (0.2392f, 0.2117f, 1f);
			est3.GetComponent<Image> ().color = new Color (0.2392f, 0.2117f, 1f);
			est4.GetComponent<Image> ().color = new Color (0.2392f, 0.2117f, 1f);
			est5.GetComponent<Image> ().color = new Color (0.2392f, 0.2117f, 1f);
		} else if (est4.gameObject.activeSelf == true) 
		{
			est1.GetComponent<Image> ().color = new Color (1f, 0.3921f, 0.384f);
			est2.GetComponent<Image> ().color = new Color (1f, 0.3921f, 0.384f);
			est3.GetComponent<Image> ().color = new Color (1f, 0.3921f, 0.384f);
			est4.GetComponent<Image> ().color = new Color (1f, 0.3921f, 0.384f);
		} else if (est3.gameObject.activeSelf == true) 
		{
			est1.GetComponent<Image> ().color = new Color (1f, 0.5098f, 0.384f);
			est2.GetComponent<Image> ().color = new Color (1f, 0.5098f, 0.384f);
			est3.GetComponent<Image> ().color = new Color (1f, 0.5098f, 0.384f);
		} else if (est2.gameObject.activeSelf == true) 
		{
			est1.GetComponent<Image> ().color = new Color (1f, 0.725f, 0.384f);
			est2.GetComponent<Image> ().color = new Color (1f, 0.725f, 0.384f);
		}
		//asi cargo las estrellas a las que sacaste
	}

	void Update () {
		
	}
}
