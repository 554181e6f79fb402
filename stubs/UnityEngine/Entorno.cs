// Sustituto simple del motor Unity: tiempo, teclas, pantalla, aplicacion, azar y PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time, timeScale = 1, fixedDeltaTime = 1 / 60f;
	}

	public enum KeyCode { Escape, LeftArrow, RightArrow }

	public static class Input
	{
		static HashSet<KeyCode> sostenidas = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> pulsadas = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) => sostenidas.Contains (key) || pulsadas.Contains (key);
		public static bool GetKeyDown (KeyCode key) => pulsadas.Contains (key);

		// Las teclas las ponen el inicio y las pruebas; Pulsar vale solo para el cuadro siguiente
		public static void Sostener (KeyCode key, bool sostenida)
		{
			if (sostenida) sostenidas.Add (key);
			else sostenidas.Remove (key);
		}
		public static void Pulsar (KeyCode key) => pulsadas.Add (key);
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Application
	{
		public static event Action quitting;

		public static void Quit () => quitting?.Invoke ();
		public static void OpenURL (string url) => Console.WriteLine ("OpenURL: " + url);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Random
	{
		static System.Random azar = new System.Random ();

		// Nunca devuelve max (salvo min == max); con min mayor que max da un valor entre los dos
		public static int Range (int min, int max) => min <= max ? azar.Next (min, max) : azar.Next (max + 1, min + 1);
	}

	// Se guardan en un archivo chico en la carpeta de trabajo, asi los records quedan al salir
	public static class PlayerPrefs
	{
		const string archivo = "PlayerPrefs.txt";
		static Dictionary<string, int> valores;

		static Dictionary<string, int> Valores => valores ??= File.Exists (archivo)
			? File.ReadAllLines (archivo).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
			: new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) => Valores.TryGetValue (key, out int v) ? v : defaultValue;

		public static void SetInt (string key, int value)
		{
			if (Valores.TryGetValue (key, out int v) && v == value) return;
			Valores [key] = value;
			Guardar ();
		}

		public static void DeleteAll ()
		{
			Valores.Clear ();
			Guardar ();
		}

		static void Guardar () => File.WriteAllLines (archivo, valores.Select (p => p.Key + "=" + p.Value));
	}
}
