/*
 * Pick-up item: entering its trigger shows the Canvas hand prompt. While the player stays inside
 * with Manobool set, the item's id and cantidad are added to the inventory once, and the object
 * then destroys itself 0.1 s later.
 */
using UnityEngine;

public class ObjetoInteractivo : MonoBehaviour
{
    public int id;
    public int cantidad;
    public bool variable;

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player" && Canvas.instance.Manobool && variable == false)
        {
            
            // id also indexes baseDatos to fetch the item name, so it must be a valid index there.
            InventarioManager.instance.AgregarAlgoAlInventario(id,cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
            PlayerController.instance.agarrar();
            // Latched so the 0.1 s before destruction cannot add the item twice.
            variable = true;
            Invoke("destructor", 0.1f);
            
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Canvas.instance.ManoAlmacen.SetActive(true);
            
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Canvas.instance.ManoAlmacen.SetActive(false);

        }
    }
    public void destructor()
    {
        Destroy(gameObject);
    }
}
