/// <summary>
/// One entry of the level inventory: the item's id in the database, its name and how many are
/// carried. A class, so callers that read inventario[i] see the amount change in place.
/// </summary>
[System.Serializable]
public class InventarioObjeto
{
    public int id;
    public string name;
    public int cantidad;
}
