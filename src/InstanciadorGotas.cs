/*
 * While the time scale is exactly 1, spawns a drop up to ancho left or right and 8 units above,
 * then reschedules itself after a random delay.
 */
using UnityEngine;

public class InstanciadorGotas : MonoBehaviour {

	public GameObject gotas;
	public float posicionX;

	public float min = 1;
	public float max = 2;
	public float ancho = 12;

	public void Instanciar(){
		if (Time.timeScale == 1) {
			posicionX = Random.Range (-ancho, ancho);
			GameObject gota = Instantiate (gotas, transform.position, Quaternion.identity);
			gota.transform.position += new Vector3 (posicionX, 8, 0);
			Invoke ("Instanciar", Random.Range (min, max));
		}
	}
}
