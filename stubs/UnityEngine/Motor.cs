// Sustituto simple del motor Unity: la escena que corre y el bucle de cuadros (Awake, Start,
// FixedUpdate, eventos de fisica, Update), a 60 cuadros por segundo de juego.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		// Como arma cada escena el anfitrion, por su numero
		public static Dictionary<int, Action> escenas = new Dictionary<int, Action> ();
		public static int escena = -1;
		public static int pendiente = -1;
		internal static List<GameObject> objetos = new List<GameObject> ();
		internal static List<(Object, float)> porDestruir = new List<(Object, float)> ();
		static HashSet<(Collider, Collider)> contactos = new HashSet<(Collider, Collider)> ();
		static Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo> ();

		// Para las pruebas: un motor vacio, como recien abierto
		public static void Reiniciar ()
		{
			objetos.Clear ();
			porDestruir.Clear ();
			contactos.Clear ();
			escena = pendiente = -1;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		public static void Correr (int cuadros)
		{
			for (int i = 0; i < cuadros; i++)
			{
				if (pendiente >= 0) Cargar ();
				// Every frame is exactly one fixed step, so unlike Unity, deltaTime only changes
				// with timeScale.
				Time.deltaTime = Time.timeScale * Time.fixedDeltaTime;
				Time.time += Time.deltaTime;
				if (Time.timeScale > 0)
				{
					Enviar ("FixedUpdate");
					Fisica ();
				}
				Enviar ("Update");
				foreach ((Object, float) d in porDestruir.Where (d => d.Item2 <= Time.time).ToArray ())
				{
					porDestruir.Remove (d);
					Destruir (d.Item1);
				}
				objetos.RemoveAll (o => o.destruido);
				Input.pulsadas.Clear ();
			}
		}

		// Se destruye todo lo que no se conserva y se arma la escena nueva
		static void Cargar ()
		{
			foreach (GameObject o in objetos.Where (o => o.transform.parent == null && !o.conservar).ToArray ())
				Destruir (o);
			objetos.RemoveAll (o => o.destruido);
			escena = pendiente;
			pendiente = -1;
			int desde = objetos.Count;
			escenas [escena] ();
			Despertar (desde);
		}

		internal static IEnumerable<GameObject> Vivos () => objetos.Where (o => o.activeInHierarchy);

		internal static void Despertar (int desde)
		{
			foreach (GameObject o in objetos.Skip (desde).ToArray ())
				o.SendMessage ("Awake");
		}

		static void Enviar (string mensaje)
		{
			foreach (MonoBehaviour mb in objetos.ToArray ().SelectMany (o => o.componentes.OfType<MonoBehaviour> ()).ToArray ())
				Llamar (mb, mensaje);
		}

		// Awake al entrar en la escena y Start antes del primer mensaje, solo si esta activo
		internal static void Llamar (MonoBehaviour mb, string mensaje, object valor = null)
		{
			if (!mb.despierto && Activo (mb))
			{
				mb.despierto = true;
				Invocar (mb, "Awake", null);
			}
			if (mensaje == "Awake") return;
			if (!mb.iniciado && Activo (mb))
			{
				mb.iniciado = true;
				Invocar (mb, "Start", null);
			}
			if (Activo (mb)) Invocar (mb, mensaje, valor);
		}

		static bool Activo (MonoBehaviour mb) => !mb.destruido && mb.enabled && mb.gameObject.activeInHierarchy;

		static void Invocar (MonoBehaviour mb, string mensaje, object valor)
		{
			if (!metodos.TryGetValue ((mb.GetType (), mensaje), out MethodInfo m))
				metodos [(mb.GetType (), mensaje)] = m = mb.GetType ().GetMethod (mensaje, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke (mb, m.GetParameters ().Length == 0 ? null : new [] { valor });
			}
			catch (TargetInvocationException e) //como Unity: se muestra el error y el juego sigue
			{
				Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " (" + mb.GetType ().Name + "." + mensaje + ")");
			}
		}

		internal static void Destruir (Object obj)
		{
			obj.destruido = true;
			if (obj is GameObject o)
			{
				foreach (Transform hijo in o.transform.hijos.ToArray ())
					Destruir (hijo.gameObject);
				o.transform.SetParent (null, false);
			}
			else if (obj is Component c)
				c.gameObject.componentes.Remove (c);
		}

		// Cajas alrededor de la posicion de cada objeto; avisa cuando dos empiezan a tocarse
		static void Fisica ()
		{
			(BoxCollider c, Vector3 p)[] cajas = Vivos ().SelectMany (o => o.componentes.OfType<BoxCollider> ()).Select (c => (c, c.transform.position)).ToArray ();
			HashSet<(Collider, Collider)> ahora = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < cajas.Length; i++)
				for (int j = i + 1; j < cajas.Length; j++)
				{
					var (a, pa) = cajas [i];
					var (b, pb) = cajas [j];
					// Unlike Unity, boxes ignore rotation and scale, need no Rigidbody to report a
					// touch, and send no Stay or Exit.
					if (Math.Abs (pa.x - pb.x) * 2 < a.size.x + b.size.x && Math.Abs (pa.y - pb.y) * 2 < a.size.y + b.size.y && Math.Abs (pa.z - pb.z) * 2 < a.size.z + b.size.z)
					{
						ahora.Add ((a, b));
						if (contactos.Contains ((a, b))) continue;
						if (a.isTrigger || b.isTrigger)
						{
							a.gameObject.SendMessage ("OnTriggerEnter", b);
							b.gameObject.SendMessage ("OnTriggerEnter", a);
						}
						else
						{
							a.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = b.gameObject });
							b.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = a.gameObject });
						}
					}
				}
			contactos = ahora;
		}
	}
}
