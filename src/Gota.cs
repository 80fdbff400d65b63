/*
 * On any trigger contact, leaves a splash in its place and destroys itself.
 */
using UnityEngine;

public class Gota : MonoBehaviour {

	public GameObject gotasSplash;

	void OnTriggerEnter2D(Collider2D col){
		Instantiate (gotasSplash, transform.position, transform.rotation);
		Destroy (gameObject);
	}
}
