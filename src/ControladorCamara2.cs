/*
 * Sets the main camera's field of view to 80 while a collider tagged Player is inside this
 * trigger, and to 100 when it leaves. fieldOfView only affects perspective cameras.
 */
using UnityEngine;

public class ControladorCamara2 : MonoBehaviour {

    private Camera camara2;
    private GameObject camara;
    private GameObject objetocamara;

    void Start()
    {
        camara = GameObject.FindWithTag("MainCamera");
        camara2 = camara.GetComponent<Camera>();
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            camara2.fieldOfView = 80;

        }
    }
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            camara2.fieldOfView = 100;
        }
    }

}
