// Sustituto simple del motor Unity: Object, GameObject y componentes, con las reglas de Unity
// para activar, buscar, copiar y destruir objetos.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string nombre;
		internal bool destruido;

		public virtual string name { get => nombre; set => nombre = value; }

		// Copia el objeto con sus hijos y componentes; lo que apunta dentro de la copia se cambia a la copia
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			int desde = Motor.objetos.Count;
			Dictionary<Object, Object> mapa = new Dictionary<Object, Object> ();
			// Only a GameObject can be copied in this stub, while Unity also accepts a component
			// and copies its whole object.
			GameObject copia = ((GameObject)original).Copiar (null, mapa);
			copia.name += "(Clone)";
			foreach (Object nuevo in mapa.Values)
				for (Type t = nuevo.GetType (); t != typeof (Object); t = t.BaseType)
					foreach (FieldInfo campo in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (campo.GetValue (nuevo) is Object viejo && mapa.TryGetValue (viejo, out Object valor))
							campo.SetValue (nuevo, valor);
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			Motor.Despertar (desde);
			return copia;
		}

		/// <summary>
		/// With no delay the object is marked destroyed and unlinked at once here, unlike Unity,
		/// which destroys it after the current Update loop.
		/// </summary>
		public static void Destroy (Object obj, float t = 0)
		{
			if (t > 0) Motor.porDestruir.Add ((obj, Time.time + t));
			else Motor.Destruir (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			Transform t = (target as GameObject ?? ((Component)target).gameObject).transform;
			while (t.parent != null) t = t.parent;
			t.gameObject.conservar = true;
		}

		public static Object[] FindObjectsOfType (Type type) => Motor.Vivos ().SelectMany (o => o.componentes).Where (type.IsInstanceOfType).ToArray ();
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool activo = true;
		internal bool conservar;
		internal List<Component> componentes = new List<Component> ();

		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Motor.objetos.Add (this);
		}

		/// <summary>
		/// The new component gets no Awake until the engine next messages it, unlike Unity, which
		/// calls Awake at once on an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T { gameObject = this };
			componentes.Add (c);
			return c;
		}
		public T GetComponent<T> () => componentes.OfType<T> ().FirstOrDefault ();

		public bool activeSelf => activo;
		public bool activeInHierarchy => activo && !destruido && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive (bool value) => activo = value;

		public static GameObject Find (string name) => Motor.Vivos ().FirstOrDefault (o => o.name == name);

		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour mb in componentes.OfType<MonoBehaviour> ().ToArray ())
				Motor.Llamar (mb, methodName, value);
		}

		internal GameObject Copiar (Transform padre, Dictionary<Object, Object> mapa)
		{
			GameObject c = new GameObject (name) { tag = tag, activo = activo };
			mapa [this] = c;
			mapa [transform] = c.transform;
			c.transform.SetParent (padre, false);
			c.transform.localPosition = transform.localPosition;
			c.transform.localRotation = transform.localRotation;
			c.transform.localScale = transform.localScale;
			foreach (Component k in componentes.Skip (1))
			{
				Component n = k.Copia ();
				if (n is MonoBehaviour mb) mb.despierto = mb.iniciado = false;
				c.componentes.Add (n);
				mapa [k] = n;
			}
			foreach (Transform hijo in transform.hijos.ToArray ())
				hijo.gameObject.Copiar (c.transform, mapa);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public void SendMessage (string methodName, object value = null) => gameObject.SendMessage (methodName, value);
		internal Component Copia () => (Component)MemberwiseClone ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	// Los mensajes (Awake, Start, Update...) los llama el Motor por su nombre, como Unity
	public class MonoBehaviour : Behaviour
	{
		internal bool despierto, iniciado;
	}
}
