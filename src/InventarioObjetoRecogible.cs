/*
 * Data on a pickup: its database index and the amount granted.
 */
using UnityEngine;

public class InventarioObjetoRecogible : MonoBehaviour
{
    public int id;
    public int cantidad;
}
