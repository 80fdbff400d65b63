using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Items the hero carries in a level. It lives on the level HUD, so each level starts empty.
/// One entry per item name; the slots of the HUD's Inventario panel show the entries in order.
/// </summary>
public class InventarioManager : MonoBehaviour
{
    public static InventarioManager instance;

    public InventarioBaseDeDatos baseDatos;
    public List<InventarioObjeto> inventario = new List<InventarioObjeto>();
    public InventarioObjetoInterface[] casillas;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Adds cantidad to the entry with this name, or appends a new entry.
    /// </summary>
    public void AgregarAlgoAlInventario(int id, int cantidad, string name)
    {
        InventarioObjeto objeto = inventario.Find(x => x.name == name);
        if (objeto == null)
        {
            inventario.Add(new InventarioObjeto { id = id, name = name, cantidad = cantidad });
        }
        else
        {
            objeto.cantidad += cantidad;
        }
        ActualizarCasillas();
    }

    /// <summary>
    /// Takes cantidad from the entry with this name and drops the entry at 0; the callers have
    /// already checked that it holds enough.
    /// </summary>
    public void EleminarAlgoDelInventario(int id, int cantidad, string name)
    {
        InventarioObjeto objeto = inventario.Find(x => x.name == name);
        objeto.cantidad -= cantidad;
        if (objeto.cantidad <= 0)
        {
            inventario.Remove(objeto);
        }
        ActualizarCasillas();
    }

    /// <summary>
    /// Slot i shows entry i (its amount and sprite); slots past the last entry are hidden.
    /// </summary>
    void ActualizarCasillas()
    {
        for (int i = 0; i < casillas.Length; i++)
        {
            casillas[i].gameObject.SetActive(i < inventario.Count);
            if (i < inventario.Count)
            {
                casillas[i].Cantidad.text = "x" + inventario[i].cantidad;
                casillas[i].sprite.sprite = baseDatos.baseDatos[inventario[i].id].sprite;
            }
        }
    }
}
