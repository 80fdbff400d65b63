using UnityEngine;


/// <summary>
/// The guide arrow is shown only while the player is inside this trigger.
/// </summary>
public class ActivadorFlechaGuia : MonoBehaviour {

	public GameObject Flecha;


	//si es tocado este gameObjetc ejecutara este codigo o funcion
	void OnTriggerEnter2D (Collider2D col) {
		
            if (col.gameObject.tag == "Player") {
			       Flecha.SetActive(true);

            }

	}

	//si este gameObject deja de ser tocado ejecutara este codigo o funcion
	void OnTriggerExit2D (Collider2D col) {
		
            if (col.gameObject.tag == "Player") {
			
			Flecha.SetActive(false);

		}

	}

}
