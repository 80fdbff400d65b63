using UnityEngine;

/// <summary>
/// Serializable so Unity shows these fields in the Inspector and stores them with the object
/// holding them.
/// </summary>
[System.Serializable]
public struct ObjetoInventario
{
    public Sprite sprite;
    public string name;
    public string caracteristicas;
    //Damos de alta varios pririedades por cada objeto
    public enum uso
    {
        usable,
        equipable,
        consumible
    }
}
