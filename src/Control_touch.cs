using UnityEngine;

/// <summary>
/// A touch area for one side; derechaEsTick chooses whether it steers right or left.
/// </summary>
public class Control_touch : MonoBehaviour {

	public bool derechaEsTick; //si el cuadrado es el tick
	public bool clickDerecho, clickIzquierdo; //si se clickea el tick o la izquierda
	public PP_mov jugador; //jugador que seria el script del player
	void Start () 
	{
		
	}
	void Update () 
	{
		
	}
	/// <summary>
	/// OnMouseDown and OnMouseUp need a collider on this object; releasing clears both directions.
	/// </summary>
	void OnMouseDown ()
	{
		if (jugador.perdido == false)
		{
			if (derechaEsTick == true) //si se clickea el tick
			{
				jugador.clickDerecho = true; //active la derecha
			}
			if (derechaEsTick == false) //si se clickea la izquierda
			{
				jugador.clickIzquierdo = true; //active la izquierda
			}
		}
	}
	void OnMouseUp ()
	{
		if (jugador.perdido == false)
		{
			jugador.clickIzquierdo = false;
			jugador.clickDerecho = false;  // cuando se levanta el dedo deja de ir a estos costados
		}
	}
}
