/*
 * References to the amount text and icon image of one inventory entry's UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventarioObjetoInterface : MonoBehaviour
{
    public Text Cantidad;
    public Image sprite;   
}
