// Sustituto simple del motor Unity: UnityEngine.UI (textos, imagenes y botones), UnityEngine.Events
// y UnityEngine.SceneManagement.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;

		public bool IsActive () => enabled && gameObject.activeInHierarchy;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic { }

	public class Button : Behaviour
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent ();
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		List<UnityAction> acciones = new List<UnityAction> ();

		public void AddListener (UnityAction call) => acciones.Add (call);
		public void Invoke () => acciones.ForEach (a => a ());
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// La escena cambia al empezar el cuadro siguiente
		public static void LoadScene (int sceneBuildIndex) => Motor.pendiente = sceneBuildIndex;
	}
}
