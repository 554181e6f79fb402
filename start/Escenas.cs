// Hace la parte del anfitrion (Unity): arma en codigo el menu (escena 0) y el juego (escena 1)
// con los objetos, componentes y enlaces que usan los scripts, como los tendria la escena.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Static builder for the two scenes. Each method only creates objects, adds components and wires
/// their fields; each script's behavior stays in its own Awake, Start and Update.
/// </summary>
public static class Escenas
{
	/// <summary>
	/// Must run before the first scene load. Motor.Cargar calls escenas[number] for the pending
	/// scene, and a number with no entry makes the dictionary throw KeyNotFoundException.
	/// </summary>
	public static void Registrar ()
	{
		Motor.escenas [0] = Menu;
		Motor.escenas [1] = Juego;
	}

	/// <summary>
	/// SetParent with worldPositionStays false keeps x, y, z local to padre, or world coordinates
	/// when padre is null. The GameObject constructor appends the object to Motor.objetos, so it
	/// joins the running scene and is woken by Motor.Despertar with everything else built after the
	/// load began.
	/// </summary>
	static GameObject Objeto (string nombre, Transform padre = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject (nombre);
		o.transform.SetParent (padre, false);
		o.transform.localPosition = new Vector3 (x, y, z);
		return o;
	}

	/// <summary>
	/// Makes one object named nombre holding its Transform plus a single T, and returns the T;
	/// callers reach the object through its gameObject or transform.
	/// </summary>
	static T Con<T> (string nombre, Transform padre = null) where T : Component, new () => Objeto (nombre, padre).AddComponent<T> ();

	/// <summary>
	/// accion is bound when the button is made, so its target component must already exist. That is
	/// why Botones and Manager are created before their buttons.
	/// </summary>
	static Button Boton (string nombre, Transform padre, UnityAction accion)
	{
		Button b = Con<Button> (nombre, padre);
		b.onClick.AddListener (accion);
		return b;
	}

	static Text Texto (string nombre, Transform padre, string texto)
	{
		Text t = Con<Text> (nombre, padre);
		t.text = texto;
		return t;
	}

	/// <summary>
	/// Five Image children named Estrella1 to Estrella5, in order, so index 0 is Estrella1; callers
	/// unpack them into their five star fields.
	/// </summary>
	static Image[] Estrellas (Transform padre) => Enumerable.Range (1, 5).Select (i => Con<Image> ("Estrella" + i, padre)).ToArray ();

	/// <summary>
	/// The box is centered on the object's position. In Motor.Fisica an overlap where either box is
	/// a trigger sends OnTriggerEnter to both objects, and any other overlap sends
	/// OnCollisionEnter, so trigger decides which message the scripts receive.
	/// </summary>
	static GameObject Caja (string nombre, Transform padre, string tag, Vector3 tamano, bool trigger)
	{
		GameObject o = Objeto (nombre, padre);
		o.tag = tag;
		BoxCollider c = o.AddComponent<BoxCollider> ();
		c.size = tamano;
		c.isTrigger = trigger;
		return o;
	}

	static void Camara (GameObject o)
	{
		o.AddComponent<Camera> ();
		o.AddComponent<ControllingCameraAspectScript> ();
	}

	static void Menu ()
	{
		Camara (Objeto ("Main Camera"));
		Con<revmobScript> ("Revmob");
		GameObject musica = Objeto ("Musica");
		// The AudioSource sits on the same Musica object and is handed straight to the script's
		// field.
		musica.AddComponent<Musica> ().musica = musica.AddComponent<AudioSource> ();

		Transform lienzo = Objeto ("Canvas").transform;
		Botones botones = Con<Botones> ("Botones");
		Boton ("Play", lienzo, botones.aJugar).gameObject.AddComponent<PlayButtonScale> ();
		// The Text goes on the button's own object, so the Music and Sound labels are the buttons
		// themselves and the script can rewrite them.
		botones.textoMusica = Boton ("Music", lienzo, botones.Musica).gameObject.AddComponent<Text> ();
		botones.textoSonido = Boton ("Sound", lienzo, botones.Sonido).gameObject.AddComponent<Text> ();
		Boton ("Reset", lienzo, botones.Resetear);
		Boton ("NoAds", lienzo, botones.NoAds);
		Text record = Texto ("TiempoHome", lienzo, "");
		// TiempoHome gets the Text on its own object, which starts empty.
		record.gameObject.AddComponent<TiempoHome> ().text = record;
		estrellasHome estrellas = Con<estrellasHome> ("estrellasHome", lienzo);
		// The five stars are children of the estrellasHome object, inside the canvas.
		Image[] e = Estrellas (estrellas.transform);
		(estrellas.est1, estrellas.est2, estrellas.est3, estrellas.est4, estrellas.est5) = (e [0], e [1], e [2], e [3], e [4]);
	}

	static void Juego ()
	{
		// The car starts 0.12 above the ground box. With its default unit box, |0.12 - 0| * 2 =
		// 0.24 is below 0.2 + 1 = 1.2 on y, so the first physics frame reports a collision between
		// PP and Suelo.
		GameObject pp = Objeto ("PP", null, 0, 0.12f, 0);
		pp.AddComponent<Rigidbody> ();
		pp.AddComponent<BoxCollider> ();
		PP_mov jugador = pp.AddComponent<PP_mov> ();
		// Both wheels and the bike are children of PP and share the same PP_mov reference.
		Con<RuedaPP> ("RuedaDerecha", pp.transform).Jugador = jugador;
		Con<RuedaPP> ("RuedaIzquierda", pp.transform).Jugador = jugador;
		Con<Bici_pp> ("Bici", pp.transform).jugador = jugador;
		GameObject camara = Objeto ("Main Camera", null, 0, 3, -6.6f);
		Camara (camara);
		// The game camera is a root object at world (0, 3, -6.6), not a child of the car; Camara
		// gets the car object through Jugador.
		camara.AddComponent<Camara> ().Jugador = pp;
		GameObject suelo = Caja ("Suelo", null, "Suelo", new Vector3 (200, 0.2f, 200), false);
		suelo.AddComponent<Suelo> ().Jugador = pp;

		// Las plantillas (prefabs) quedan fuera de la escena que corre hasta que se copian
		Transform plantillas = Objeto ("Plantillas").transform;
		// activeInHierarchy also checks parents, so every template under this inactive object is
		// left out of Motor.Vivos: it gets no Update, no physics and no Find. Instantiate copies
		// with no parent and keeps each object's own active flag, which is true here, so the
		// copies run.
		plantillas.gameObject.SetActive (false);
		// Explosion is an empty template. It lies outside the police and bomb trees, so
		// Instantiate leaves their explosion fields pointing at this template instead of remapping
		// them.
		GameObject explosion = Objeto ("Explosion", plantillas);
		Generador arboles = Con<Generador> ("Arboles");
		arboles.Jugador = pp;
		arboles.objetos = 20;
		arboles.unObjeto = Caja ("Arbol", plantillas, "Arbol", new Vector3 (1, 4, 1), false);
		Generador piedras = Con<Generador> ("PiedrasSalto");
		piedras.Jugador = pp;
		piedras.objetos = 4;
		piedras.unObjeto = Caja ("PiedraSalto", plantillas, "PiedraSalto", new Vector3 (1.5f, 0.5f, 1.5f), true);
		Con<Barrera> ("Barrera").Jugador = pp;

		Niveles niveles = Con<Niveles> ("Niveles");
		niveles.jugador = pp;
		niveles.Player = jugador;
		// Coche and Moto come from the same builder and differ only in name and in speed, force
		// and velocidadMax.
		niveles.coche = Policia ("Coche", plantillas, niveles, explosion, 0.14f, 20, 10);
		niveles.moto = Policia ("Moto", plantillas, niveles, explosion, 0.17f, 15, 12);
		niveles.bomba = Caja ("Bomba", plantillas, "Bomba", new Vector3 (2, 1, 2), true);
		Bomba bomba = niveles.bomba.AddComponent<Bomba> ();
		bomba.caerBomba = niveles.bomba.AddComponent<AudioSource> ();
		bomba.circulo = Objeto ("Circulo", niveles.bomba.transform);
		bomba.circulo.transform.localScale = new Vector3 (3, 3, 0);
		// The capsule is an untagged unit trigger box, 40 units above the bomb's origin.
		BombaCapsula capsula = Caja ("Capsula", niveles.bomba.transform, "Untagged", Vector3.one, true).AddComponent<BombaCapsula> ();
		capsula.transform.localPosition = new Vector3 (0, 40, 0);
		// capsula.bomba points at a component inside the bomb template, so each Instantiate of the
		// bomb remaps it to the copy's own Bomba, while explosion stays the shared template.
		capsula.bomba = bomba;
		capsula.explosion = explosion;

		// Builds TouchDerecha with derechaEsTick true and TouchIzquierda with false; Programa's
		// touch command picks the area by that flag.
		foreach (bool derecha in new [] { true, false })
		{
			Control_touch toque = Con<Control_touch> (derecha ? "TouchDerecha" : "TouchIzquierda");
			toque.derechaEsTick = derecha;
			toque.jugador = jugador;
		}
		Con<stratInGame> ("stratInGame");

		// Lienzo en espacio de camara: 0.005 de escala, el panel baja 10 unidades por cuadro
		Transform lienzo = Objeto ("Canvas").transform;
		lienzo.localScale = new Vector3 (0.005f, 0.005f, 0.005f);
		Manager manager = Con<Manager> ("Manager");
		manager.Jugador = jugador;
		manager.sonidoSirena = Con<AudioSource> ("Sirena");
		Text reloj = Texto ("Tiempo", lienzo, "00 : 00");
		// The canvas scale shrinks local units: local y 320 gives world y 320 * 0.005 = 1.6.
		reloj.transform.localPosition = new Vector3 (0, 320, 0);
		Tiempo tiempo = reloj.gameObject.AddComponent<Tiempo> ();
		tiempo.tiempo = reloj;
		tiempo.Jugador = jugador;
		tiempo.sonidoSirena = manager.sonidoSirena;
		tiempo.highScore = Texto ("HighScore", lienzo, "New best time!");
		tiempo.highScore.gameObject.AddComponent<HighScore> ();
		// Manager and Tiempo get the same Text and the same Pausa button, so a change made through
		// either is seen by both.
		manager.textoContinuar = tiempo.textoContinuar = Texto ("TextoContinuar", lienzo, "");
		manager.pausa = tiempo.pausa = Boton ("Pausa", lienzo, manager.Pausa);
		manager.reanudar = Boton ("Resume", lienzo, manager.Reanudar);
		Boton ("Jump", lienzo, manager.Saltar);

		Panel panel = Con<Panel> ("Panel", lienzo);
		panel.Jugador = jugador;
		// Continue, Retry and Home are children of the panel, so they move and hide with it.
		manager.continuar = Boton ("Continue", panel.transform, manager.Continuar);
		Boton ("Retry", panel.transform, manager.Reintentar);
		Boton ("Home", panel.transform, manager.Home);
		// Pantalla reports the ad sign whenever GameObject.Find still finds this object, so the
		// sign counts as shown until it is made inactive or destroyed.
		manager.CartelAnuncio = Objeto ("CartelAnuncio", lienzo);
		Boton ("WatchAd", manager.CartelAnuncio.transform, manager.hayAd);
		Boton ("CloseAd", manager.CartelAnuncio.transform, manager.cerrarCartelAd);

		Estrellas estrellas = Con<Estrellas> ("Estrellas", lienzo);
		estrellas.nivel = niveles;
		estrellas.jugador = jugador;
		Image[] e = Estrellas (estrellas.transform);
		(estrellas.estrella1, estrellas.estrella2, estrellas.estrella3, estrellas.estrella4, estrellas.estrella5) = (e [0], e [1], e [2], e [3], e [4]);
		Rate rate = Con<Rate> ("Rate", lienzo);
		rate.estrellas = estrellas;
		rate.Jugador = jugador;
		Boton ("Vote", rate.transform, rate.votar);
		Boton ("Close", rate.transform, rate.cerrar);
	}

	/// <summary>
	/// Enemy template: a tagged, non-trigger box with a Rigidbody, so its contacts with other solid
	/// boxes arrive as OnCollisionEnter.
	/// </summary>
	static GameObject Policia (string nombre, Transform padre, Niveles niveles, GameObject explosion, float speed, float force, float velocidadMax)
	{
		GameObject o = Caja (nombre, padre, "Enemy", new Vector3 (1.5f, 1, 1.5f), false);
		o.AddComponent<Rigidbody> ();
		Enemy_mov enemigo = o.AddComponent<Enemy_mov> ();
		enemigo.speed = speed;
		enemigo.force = force;
		enemigo.velocidadMax = velocidadMax;
		enemigo.nivel = niveles;
		enemigo.explosion = explosion;
		enemigo.sonidoSirena = o.AddComponent<AudioSource> ();
		LucesEnemy luces = Con<LucesEnemy> ("Luces", o.transform);
		luces.gameObject.AddComponent<Renderer> ();
		// These Materials are not part of the object tree, so Instantiate does not copy them, and
		// every police copy shares the same two instances.
		luces.newMaterialRef = new Material ();
		luces.material2 = new Material ();
		return o;
	}
}
