using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// El motor sustituto es estatico: una prueba a la vez
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Cada prueba empieza en el menu que arma el inicio, con PlayerPrefs vacios
public abstract class Prueba
{
	protected StringWriter salida = new StringWriter ();

	protected Prueba ()
	{
		Motor.Reiniciar ();
		PlayerPrefs.DeleteAll ();
		revmobScript.RevmobScript = null;
		Screen.width = 1280;
		Screen.height = 720;
		System.Console.SetOut (salida);
		Escenas.Registrar ();
		SceneManager.LoadScene (0);
		Motor.Correr (1);
	}

	protected static void Hacer (params string[] ordenes)
	{
		foreach (string orden in ordenes)
			Assert.Equal ("", Programa.Ejecutar (orden));
	}

	protected static T[] Todos<T> () => Programa.Todos<T> ();
	protected static T Uno<T> () => Todos<T> () [0];
	protected static PP_mov Auto => Uno<PP_mov> ();

	protected static bool Cerca (Transform t, float distancia)
	{
		Vector3 d = t.position - Auto.transform.position;
		return System.Math.Abs (d.x) <= distancia && System.Math.Abs (d.z) <= distancia;
	}
}
