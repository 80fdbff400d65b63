/*
 * Adds a pickup's item to the inventory when the player touches it, then calls the player's grab
 * reaction and destroys the pickup. Objects without InventarioObjetoRecogible are ignored and stay
 * in place.
 */
using UnityEngine;

public class InventarioCollider : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            if (GetComponent<InventarioObjetoRecogible>() != null)
            {
                InventarioObjetoRecogible recogible = GetComponent<InventarioObjetoRecogible>();
                // The id, amount and name all come from the pickup's own entry.
                InventarioManager.instance.AgregarAlgoAlInventario(recogible.id, recogible.cantidad, InventarioManager.instance.baseDatos.baseDatos[recogible.id].name);
                PlayerController.instance.agarrar();
                Destroy(gameObject);
            }
        }
    }
   
}
