/*
 * Destroys any object tagged "Gota" whose collider enters this 2D trigger.
 */
using UnityEngine;

public class ChocanteGotas : MonoBehaviour {

    public GameObject gotaSplash;

	private void OnTriggerEnter2D(Collider2D col){
        if(col.gameObject.tag == "Gota"){
            Destroy (col.gameObject);
        }
    }


}
