/*
 * Shows the purchase button while any collider is inside the trigger, with no tag check.
 */
using UnityEngine;

public class Tienda : MonoBehaviour
{
    public GameObject BotonCompra;

    private void OnTriggerEnter2D(Collider2D other)
    {
        BotonCompra.SetActive(true);
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        BotonCompra.SetActive(false);
    }
}
