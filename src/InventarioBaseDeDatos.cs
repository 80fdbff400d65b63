/*
 * Asset holding the item list; an item's id is its index in baseDatos.
 */
using UnityEngine;

[CreateAssetMenu(fileName ="Data",menuName ="Inventory/list",order =1)]
public class InventarioBaseDeDatos : ScriptableObject
{
   public ObjetoInventario[] baseDatos;
   
}
