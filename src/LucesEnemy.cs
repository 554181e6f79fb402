/*
 * Alternates the renderer between two materials on a one-second cycle: newMaterialRef for the
 * first half second, material2 for the second, then the count restarts.
 */
using UnityEngine;


public class LucesEnemy : MonoBehaviour {

	public Material newMaterialRef; 
	public Material material2;
	public float contador;
	void Start () {
		GetComponent<Renderer> ().material = newMaterialRef;
	}

	// Update is called once per frame
	void Update () {
		contador += Time.deltaTime;
		if(contador > .5f){
			GetComponent<Renderer> ().material = material2;
		}
		if(contador > 1f){
			GetComponent<Renderer> ().material = newMaterialRef;
			contador = 0;
		}

	}
}
