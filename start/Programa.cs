// Inicio del juego sobre los sustitutos: carga el menu, lee ordenes de a una por linea, corre
// cuadros y escribe lo que muestra la pantalla.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Programa
{
	public static void Main (string[] args)
	{
		// Exactly two arguments set the screen width and height, and int.Parse throws if either is
		// not a whole number. Any other argument count keeps the defaults.
		if (args.Length == 2)
		{
			Screen.width = int.Parse (args [0]);
			Screen.height = int.Parse (args [1]);
		}
		bool salir = false;
		// Application.Quit sets salir, so the loop stops before reading another line.
		Application.quitting += () => salir = true;
		Escenas.Registrar ();
		SceneManager.LoadScene (0);
		// The first frame builds any scene requested by LoadScene and gives it one FixedUpdate and
		// Update before the first screen dump.
		Motor.Correr (1);
		Console.WriteLine (Pantalla ());
		string linea;
		// Stops at end of input, when ReadLine returns null, or after a command quits; a command's
		// message, if any, prints before the screen dump.
		while (!salir && (linea = Console.ReadLine ()) != null)
		{
			string respuesta = Ejecutar (linea);
			if (respuesta != "") Console.WriteLine (respuesta);
			Console.WriteLine (Pantalla ());
		}
	}

	/// <summary>
	/// Only components on objects active in the hierarchy, taken through Motor.Vivos in creation
	/// order.
	/// </summary>
	public static T[] Todos<T> () => UnityEngine.Object.FindObjectsOfType (typeof (T)).Cast<T> ().ToArray ();

	// Ejecuta una orden; devuelve "" o por que no se pudo
	public static string Ejecutar (string linea)
	{
		string[] p = linea.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// A third word must parse as an int; otherwise a numeric second word is used; otherwise
		// the count is 1. So "hold LeftArrow 30" gives 30, "wait 5" gives 5, and "click Play" or
		// "wait" give 1.
		int cuadros = p.Length > 2 ? int.Parse (p [2]) : p.Length > 1 && int.TryParse (p [1], out int n) ? n : 1;
		switch (p.FirstOrDefault ())
		{
		case "click":
			// The first active button whose object has that name.
			Button boton = Todos<Button> ().FirstOrDefault (b => b.name == p [1]);
			if (boton == null) return p [1] + " is not on screen";
			if (!boton.interactable) return p [1] + " is not interactable";
			boton.onClick.Invoke ();
			break;
		case "hold":
			KeyCode tecla = Enum.Parse<KeyCode> (p [1]);
			// The key counts as held for exactly cuadros frames, and this returns before the extra
			// frame the other commands get.
			Input.Sostener (tecla, true);
			Motor.Correr (cuadros);
			Input.Sostener (tecla, false);
			return "";
		case "press":
			// Pulsar lasts one frame because Correr clears pulsadas at the end of each frame; the
			// frame run after the switch is the one that sees the key.
			Input.Pulsar (Enum.Parse<KeyCode> (p [1]));
			break;
		case "touch":
			Control_touch toque = Todos<Control_touch> ().FirstOrDefault (t => t.derechaEsTick == (p [1] == "right"));
			if (toque == null) return "no touch area";
			// OnMouseDown and OnMouseUp go to the area's object through SendMessage, with the
			// given number of frames between them.
			toque.SendMessage ("OnMouseDown");
			Motor.Correr (cuadros);
			toque.SendMessage ("OnMouseUp");
			return "";
		case "wait":
			Motor.Correr (cuadros);
			return "";
		case "crash": //el choque de un policia vuelca el auto de costado
			PP_mov auto = Todos<PP_mov> ().FirstOrDefault ();
			if (auto == null) return "no car";
			auto.transform.Rotate (new Vector3 (0, 0, 90));
			break;
		// An empty or blank line splits to no words, so FirstOrDefault is null and nothing runs.
		case null:
			return "";
		default:
			return "unknown command: " + linea;
		}
		// Only click, press and crash reach this point.
		Motor.Correr (1);
		if (Motor.pendiente >= 0) Motor.Correr (1); //la escena nueva se arma en el cuadro siguiente
		return "";
	}

	// Lo que muestra la pantalla, en pocas lineas
	public static string Pantalla ()
	{
		StringBuilder s = new StringBuilder ();
		s.AppendLine ($"== scene {Motor.escena}, viewport {Todos<Camera> ().FirstOrDefault ()?.rect}");
		s.AppendLine ("texts: " + string.Join (" | ", Todos<Text> ().Where (t => t.IsActive ()).Select (t => $"{t.name} \"{t.text}\"")));
		string paneles = (Todos<Panel> ().Any (p => p.transform.localPosition.y < 619) ? "loss panel " : "")
			+ (GameObject.Find ("CartelAnuncio") != null ? "ad sign " : "")
			+ (Todos<Rate> ().Any (r => r.transform.localPosition.x < 600) ? "rate prompt" : "");
		// Counts active Images whose name starts with Estrella, which is the number of star images
		// currently shown.
		s.Append ($"stars lit: {Todos<Image> ().Count (i => i.name.StartsWith ("Estrella"))}, panels in view: {(paneles == "" ? "none" : paneles.Trim ())}");
		PP_mov auto = Todos<PP_mov> ().FirstOrDefault ();
		// The car line appears only while a PP_mov is active; perdido switches the last word from
		// driving to LOST.
		if (auto != null)
			s.Append ($"\ncar at {auto.transform.position} heading {auto.transform.eulerAngles.y:0.0} velocity {auto.rb?.velocity}, level {Todos<Niveles> () [0].nivel}, police {Todos<Enemy_mov> ().Length}, " + (auto.perdido ? "LOST" : "driving"));
		return s.ToString ();
	}
}
