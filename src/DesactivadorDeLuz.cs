/*
 * Dims the light tagged LuzPrincipal while the player is inside this trigger and restores it when
 * the player leaves.
 */
using UnityEngine;
using System.Collections;

public class DesactivadorDeLuz : MonoBehaviour {
	private GameObject LuzPrincipal;
	

	// Use this for initialization
	void Start () {

		// Looked up once in Start, so the light must already carry the tag then.
		LuzPrincipal = GameObject.FindWithTag ("LuzPrincipal");


	}
	
	
	void OnTriggerEnter2D (Collider2D col){

		if (col.gameObject.tag == "Player") {
			
				StartCoroutine (BajarLuz ()); 
		}
	}

	void OnTriggerExit2D (Collider2D col){

		if (col.gameObject.tag == "Player") {

				StartCoroutine (AumentarLuz ());
			}
	}

	public IEnumerator AumentarLuz() {
		StopCoroutine (BajarLuz ());

		// 23 steps of 0.04 raise intensity by 0.92, one step per wait of at least 0.01 s. BajarLuz
		// lowers it by the same amount, so an entry and exit that both run to the end return the
		// light to its starting level.
		for (int i = 0; i < 23; i++) {
			yield return new WaitForSeconds (0.01f);
			LuzPrincipal.GetComponent<Light> ().intensity += 0.04f;
		}
	}
		
	public IEnumerator BajarLuz() {
		StopCoroutine (AumentarLuz ());

		for (int i = 0; i < 23; i++) {
			yield return new WaitForSeconds (0.01f);
			LuzPrincipal.GetComponent<Light> ().intensity -= 0.04f;
		}
	}
}
