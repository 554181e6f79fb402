/*
 * Counts play time, turns it into a level from 1 to 5, and the first time each level is reached
 * spawns a fixed set of coche, moto or bomba copies around jugador; Estrellas reads nivel. The
 * timer only grows, so the level only rises. The flags nivel2 to nivel5 keep each spawn set to a
 * single run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Niveles : MonoBehaviour {
	public GameObject moto;
	public GameObject coche;
    public GameObject jugador;

    public GameObject bomba;

    public PP_mov Player;

    public float timer;
	public int nivel;
	bool cambioNivel;
    int numero1, numero2, numero3, positivoNegativo;

	bool nivel2, nivel3, nivel4, nivel5;

	// Use this for initialization
	void Start () {
        nivel = 1;
        // Integer Random.Range excludes its maximum, so x offsets run from -25 to 25; the range 15
        // to 26 used for z gives 15 to 25 units on the positive side.
        numero1 = Random.Range(-25, 26);
        numero2 = Random.Range(-15, -26);
        // Every spawn is placed at height 0.12 with no rotation.
        Instantiate(coche, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);
        numero1 = Random.Range(-25, 26);
        numero2 = Random.Range(15, 26);
        Instantiate(coche, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);

        numero1 = Random.Range(-25, 26);
        numero2 = Random.Range(-15, -26);
        Instantiate(coche, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);
    }
	
	// Update is called once per frame
	void Update () {
        if (Player.perdido == false && Player.continuar == false)
        {
            // Time stops counting after a loss and in the continue countdown, as the clock does, so
            // no level spawns while "Pausa" is hidden; the level freezes but is not reset.
            timer += Time.deltaTime;
        }
		// Thresholds in seconds are: level 2 from 20, level 3 from 50, level 4 from 80, level 5
		// from 115. Example: timer 60 falls in the 50 to 80 range and gives level 3. Before 20 s,
		// the 1 set in Start stays.
		if(timer >= 20 && timer < 50){
			nivel = 2;
		}
		if(timer >= 50 && timer < 80){
		
			nivel = 3;
		}
		if(timer >= 80 && timer < 115){
			nivel = 4;
		}
		if(timer >= 115){
			nivel = 5;
		}

		// Each level block runs only while nivel equals that level and its flag is unset, so it
		// spawns once; level 2 adds one coche and one moto, as does level 3.
		if (nivel == 2 && nivel2 == false) {
            numero1 = Random.Range(-25, 26);
            numero2 = Random.Range(-15, -26);
            Instantiate(coche, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);
			
            numero1 = Random.Range(-25, 26);
            numero2 = Random.Range(15, 26);
            Instantiate(moto, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);
            nivel2 = true;
		}
		if(nivel == 3 && nivel3 == false){
            numero1 = Random.Range(-25, 26);
            numero2 = Random.Range(-15, -26);
            Instantiate(coche, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);

            numero1 = Random.Range(-25, 26);
            numero2 = Random.Range(15, 26);
            Instantiate(moto, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);
            nivel3 = true;

		}

		// Level 4 adds one coche and one bomba; level 5 adds one moto and two coche copies.
		if(nivel == 4 && nivel4 == false){
            numero1 = Random.Range(-25, 26);
            numero2 = Random.Range(-15, -26);
            Instantiate(coche, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);

            numero1 = Random.Range(-25, 26);
            numero2 = Random.Range(-15, -26);
            Instantiate(bomba, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);
            nivel4 = true;


		}

		if(nivel == 5 && nivel5 == false){
            
            numero1 = Random.Range(-25, 26);
            numero2 = Random.Range(15, 26);
            Instantiate(moto, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);

            numero1 = Random.Range(-25, 26);
            numero2 = Random.Range(15, 26);
            Instantiate(coche, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);

            numero1 = Random.Range(-25, 26);
            numero2 = Random.Range(-15, -26);
            Instantiate(coche, new Vector3(jugador.transform.position.x + numero1, 0.12f, jugador.transform.position.z + numero2), Quaternion.identity);

            nivel5 = true;
        }
    }

}
