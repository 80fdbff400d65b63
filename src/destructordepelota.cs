/*
 * Removes any object tagged Pelota that collides with this one; player contacts and collision
 * exits do nothing.
 */
using UnityEngine;

public class destructordepelota : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D obj){
		if (obj.transform.tag == "Player") {
			

		}
		if (obj.transform.tag == "Pelota") {

			Destroy (obj.gameObject);

		}
	}
	void OnCollisionExit2D(Collision2D obj){
		if (obj.transform.tag == "Player") {


		}
		if (obj.transform.tag == "Pelota") {

		}
	}
}
