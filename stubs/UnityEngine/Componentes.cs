// Sustituto simple del motor Unity: fisica simple (nada se mueve solo), camara, render y sonido.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	// Guarda la velocidad que cambian las fuerzas; no mueve el objeto
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;

		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force) => velocity += force * ((mode == ForceMode.Force ? Time.fixedDeltaTime : 1) / mass);
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	// Una caja alineada con los ejes alrededor de la posicion del objeto
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect (0, 0, 1, 1);
	}

	public class Material : Object { }

	public class Renderer : Component
	{
		public Material material;
	}

	// No suena nada: dice que suena
	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
			Console.WriteLine ("Sound plays: " + name);
		}
		public void Stop ()
		{
			isPlaying = false;
			Console.WriteLine ("Sound stops: " + name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
