/*
 * Drives a running race through the text commands in Hacer and checks driving and the world around
 * the car: forward speed, a camera and ground that follow the car, steering by keys and touch,
 * obstacle spawning, police chasing and respawning, level progression, the bomb and jumping. The
 * base constructor has already clicked Play, so every test starts on the first frame of a race.
 * Each test depends on exact frame counts, because a "wait n" advances the shared static engine by
 * that many frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JuegoPruebas : Prueba
{
	public JuegoPruebas () => Hacer ("click Play");

	[Fact]
	public void ElAutoAvanzaGiraYLoSiguen ()
	{
		Hacer ("wait 60");
		// Expects 0.16 units of forward travel per frame over 61 frames, one more than the 60
		// waited, which gives z of about 9.76.
		Assert.Equal (0.16f * 61, Auto.transform.position.z, 2);
		Assert.Equal (Auto.transform.position.z - 6.6f, GameObject.Find ("Main Camera").transform.position.z, 3);
		Assert.Equal (Auto.transform.position.z, GameObject.Find ("Suelo").transform.position.z, 3);
		// The bike's local z sits within 0.025 of its parent but is never exactly zero, so it is
		// shown to move.
		Assert.InRange (GameObject.Find ("Bici").transform.localPosition.z, -0.025f, 0.025f);
		Assert.NotEqual (0, GameObject.Find ("Bici").transform.localPosition.z);
		Hacer ("hold RightArrow 10");
		Assert.Equal (140, Auto.transform.eulerAngles.y, 2);
		// The right wheel turns 20 degrees while the key is held.
		Assert.Equal (20, GameObject.Find ("RuedaDerecha").transform.localEulerAngles.y, 2);
		Hacer ("touch left 4");
		// Four frames of a left touch take 20 degrees off the yaw, and the left wheel shows the
		// same turn as 340, which is -20 wrapped into 0–360.
		Assert.Equal (120, Auto.transform.eulerAngles.y, 2);
		Assert.Equal (340, GameObject.Find ("RuedaIzquierda").transform.localEulerAngles.y, 2);
		Hacer ("touch right 4");
		Assert.Equal (140, Auto.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void ArbolesPiedrasYBarreraQuedanCerca ()
	{
		Hacer ("wait 600");
		Generador[] generadores = Todos<Generador> ();
		Assert.Equal (new [] { "Arbol", "PiedraSalto" }, generadores.Select (g => g.objectoArr [0].tag));
		// Cerca tests x and z separately against 25, so an object counts as near inside a 50×50
		// square, not a circle.
		Assert.All (generadores.SelectMany (g => g.objectoArr), o => Assert.True (Cerca (o.transform, 25)));
		Assert.True (Cerca (GameObject.Find ("Barrera").transform, 25));
	}

	[Fact]
	public void LaPoliciaPersigueChocaYReaparece ()
	{
		Enemy_mov[] policias = Todos<Enemy_mov> ();
		Assert.Equal (3, policias.Length);
		// Moves the second police car 100 units to the side. One frame later it must be back
		// within range, which shows that far-off police are repositioned.
		policias [1].transform.position = Auto.transform.position + new Vector3 (100, 0, 0);
		Hacer ("wait 1");
		Assert.True (Cerca (policias [1].transform, 25));
		Transform arbol = Uno<Generador> ().objectoArr [0].transform;
		// The chained assignment puts the first spawned tree and the first police car on the same
		// spot, 3 units ahead and 3 to the side of the car.
		arbol.position = policias [0].transform.position = Auto.transform.position + new Vector3 (3, 0, 3);
		Hacer ("wait 1");
		Assert.NotNull (GameObject.Find ("Explosion(Clone)"));
		Assert.False (Cerca (policias [0].transform, 14));
		LucesEnemy luces = Uno<LucesEnemy> ();
		// Resets the light's counter so that the material swaps fall on known frames: material2
		// after 31 frames, then back to newMaterialRef after 30 more.
		luces.contador = 0;
		Hacer ("wait 31");
		Assert.Same (luces.material2, luces.GetComponent<Renderer> ().material);
		Hacer ("wait 30");
		Assert.Same (luces.newMaterialRef, luces.GetComponent<Renderer> ().material);
	}

	[Fact]
	public void Nivel2A20SegundosConAutoYMoto ()
	{
		Hacer ("wait 1200");
		Assert.Equal (2, Uno<Niveles> ().nivel);
		Assert.Equal (5, Todos<Enemy_mov> ().Length);
	}

	[Fact]
	public void CadaNivelSumaPoliciasUnaVez ()
	{
		// The waits add up. Frames 1190, 2490, 4290, 6090, 8190 and 8790 must show levels 1 to 5
		// with 3, 5, 7, 8 and 11 police, and the last step shows that staying on a level adds no
		// more.
		foreach ((int cuadros, int nivel, int policias) in new [] { (1190, 1, 3), (1300, 2, 5), (1800, 3, 7), (1800, 4, 8), (2100, 5, 11), (600, 5, 11) })
		{
			Hacer ("wait " + cuadros);
			Assert.Equal ((nivel, policias), (Uno<Niveles> ().nivel, Todos<Enemy_mov> ().Length));
		}
		Assert.Single (Todos<Bomba> ());
	}

	[Fact]
	public void LaBombaCaeExplotaVuelveCercaYEmpuja ()
	{
		// Moving the level timer forward is enough for a Bomba to exist after one frame.
		Uno<Niveles> ().timer = 80;
		Hacer ("wait 1");
		Bomba bomba = Uno<Bomba> ();
		Transform circulo = bomba.circulo.transform, capsula = Uno<BombaCapsula> ().transform;
		Hacer ("wait 10");
		Assert.InRange (circulo.localScale.x, 2.7f, 2.85f);
		float altura = capsula.position.y;
		// Steps up to 150 frames until the capsule's height stops falling and starts to rise,
		// which marks the moment after the blast.
		for (int i = 0; i < 150 && capsula.position.y <= altura; i++)
		{
			altura = capsula.position.y;
			Hacer ("wait 1");
		}
		Assert.True (capsula.position.y > 30);
		Assert.NotNull (GameObject.Find ("Explosion(Clone)"));
		Assert.Equal (3, circulo.localScale.x);
		Assert.True (Cerca (bomba.transform, 6.1f));
		float antes = Auto.rb.velocity.x;
		// Placing the bomb on the car adds 10 to its x velocity within one frame.
		bomba.transform.position = Auto.transform.position;
		Hacer ("wait 1");
		Assert.Equal (antes + 10, Auto.rb.velocity.x, 3);
	}

	[Fact]
	public void SaltaUnaVezHastaQuePuedeSaltarDeNuevo ()
	{
		Rigidbody rb = Auto.rb;
		float antes = rb.velocity.y;
		Hacer ("click Jump");
		Assert.True (rb.velocity.y > antes + 5);
		Hacer ("wait 70");
		antes = rb.velocity.y;
		Hacer ("click Jump");
		Assert.True (rb.velocity.y > antes + 5);
		Hacer ("wait 70");
		antes = rb.velocity.y;
		// Moves an object from the second generator, which the spawning test shows is the
		// PiedraSalto one, under the car. That launches it without the button.
		Todos<Generador> () [1].objectoArr [0].transform.position = Auto.transform.position;
		Hacer ("wait 1");
		Assert.True (rb.velocity.y > antes + 5);
		antes = rb.velocity.y;
		// A Jump clicked in the air adds nothing, and the y velocity keeps falling.
		Hacer ("click Jump");
		Assert.True (rb.velocity.y < antes);
	}
}
