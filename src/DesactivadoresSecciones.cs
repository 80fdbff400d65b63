/*
 * Switches Objeto on or off depending on which side of this trigger's x the player is on as they
 * cross it.
 */
using UnityEngine;

public class DesactivadoresSecciones : MonoBehaviour {
	public GameObject Objeto;

	
	void OnTriggerEnter2D (Collider2D col){

		if (col.gameObject.tag == "Player") {
			// Entering from the right hides Objeto and entering from the left shows it; leaving
			// reverses this. Objeto ends up shown after the player leaves to the right and hidden
			// after they leave to the left; an equal x changes nothing.
			if (col.transform.position.x > transform.position.x) {
				Objeto.SetActive (false); 

			} else if (col.transform.position.x < transform.position.x) {
				Objeto.SetActive (true); 
			}
			
		}
	}

	void OnTriggerExit2D (Collider2D col){

		if (col.gameObject.tag == "Player") {
			if (col.transform.position.x < transform.position.x) {
				Objeto.SetActive (false); 
			} else if (col.transform.position.x > transform.position.x) {
				Objeto.SetActive (true); 
			}
		}
	}
}
