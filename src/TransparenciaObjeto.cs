using UnityEngine;

public class TransparenciaObjeto : MonoBehaviour
{
    public GameObject objeto;
    //Detectamos objetos teniendo contacto con este
    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.gameObject.tag == "Player")
        {
            // Alpha 100/255 is about 0.39. Exit resets the color to opaque white, which overwrites
            // any tint the sprite had.
            objeto.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 100.0f / 255.0f);
            //Hacemos que el objeto que le asigno en el prefab sea transparente si el objeto con el que tiene contacto es el jugador
        }
    }
    //Al contrario del anterior, activamos nuevamente la visibilidad del objeto
    private void OnTriggerExit2D(Collider2D col)
    {

        if (col.gameObject.tag == "Player")
        {
            objeto.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

        }
    }
}
