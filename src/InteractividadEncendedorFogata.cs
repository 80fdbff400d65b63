/*
 * Lets the player unlock an object by handing over an inventory item. While the player stands in
 * the trigger and the shared Canvas reports a click, Verificar runs once. It either consumes the
 * item and swaps the scene objects, or opens the missions panel with this object's id, amount and
 * text. Entering and leaving show and hide the hand prompt and rearm the one-shot latch, so
 * stepping out and back in allows another try. The inventory, player and canvas are all reached
 * through their static instance fields.
 */
using UnityEngine;

public class InteractividadEncendedorFogata : MonoBehaviour
{
    Animator anim;
    /// <summary>
    /// Index into the item database, passed to the missions and removal calls and used to look up
    /// the item name that is removed.
    /// </summary>
    public int id;
    /// <summary>
    /// Minimum amount the matching inventory entry must hold; this same amount is removed on
    /// success.
    /// </summary>
    public int cantidad;
    /// <summary>
    /// One-shot latch that is true once Verificar has run during the current stay in the trigger.
    /// </summary>
    public bool variable;
    public string texto;
    /// <summary>
    /// Name compared against inventory entry names to find the required item.
    /// </summary>
    public string variableString;

    public GameObject Estrella;
    public float offsetX;
    public float offsetY;

    /// <summary>
    /// Once true, enter and exit stop showing the prompt and stop rearming the latch, so Verificar
    /// cannot run again after activation.
    /// </summary>
    public bool SeActivo;

    /// <summary>
    /// Both objects must be assigned, since activation sets one active and the other inactive
    /// without checks.
    /// </summary>
    public GameObject ObjetoPrevio;
    public GameObject FogataHecha;
    public bool DaEstrella;


    /// <summary>
    /// Runs every physics step while a collider overlaps the trigger, and only Player-tagged ones
    /// count.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if(other.gameObject.tag == "Player")
        {
            // The interaction sound plays on every step the click flag is true, while Verificar
            // only runs on the first of those steps.
            if (Canvas.instance.ManoClickbool == true)
            {
                PlayerController.instance.SonidoDeInteractuar();

                if (variable == false)
                {
                    // Verificar runs before the latch is set, so the latch ends up true even when
                    // activation succeeds and SeActivo blocks any later rearm.
                    Verificar();
                    variable = true;
                }
            }
           
        }
    }
    /// <summary>
    /// Shows the prompt and rearms the latch, but only before activation.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player" && SeActivo == false)
        {
            Canvas.instance.ManoClick.SetActive(true);
            variable = false;
        }
    }
    /// <summary>
    /// Hides the prompt and rearms the latch on leaving, again only before activation.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player" && SeActivo == false)
        {
            Canvas.instance.ManoClick.SetActive(false);
            variable = false;
        }
    }

    /// <summary>
    /// Handles inventories of one to three entries, and with four or more entries nothing happens.
    /// The first entry whose name equals variableString decides the result. Example: cantidad 3 and
    /// a matching entry holding 5 activates and removes 3, while a matching entry holding 2 opens
    /// the missions panel.
    /// </summary>
    public void Verificar()
    {
        // An empty inventory cannot hold the item, so the missions panel opens.
        if (InventarioManager.instance.inventario.Count == 0)
        {           
            Canvas.instance.AbrirMisiones(id, cantidad, texto);            
        }
        else if (InventarioManager.instance.inventario.Count == 1)
        {          
            if (InventarioManager.instance.inventario[0].name == variableString)
            {                
                if (InventarioManager.instance.inventario[0].cantidad >= cantidad)
                {                    
                    // Activation happens before removal, and the player's funcionBolsito call
                    // comes last.
                    activadorObjetos();
                    // Removal uses the database name at id rather than variableString.
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                }
                else
                {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            }
            else if (InventarioManager.instance.inventario[0].name != variableString)
            {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
            }
            else
            {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
            }
        }
        else if (InventarioManager.instance.inventario.Count == 2)
        {          
            // Entries are checked in index order, so a match at index 0 wins even if index 1 also
            // matches.
            if (InventarioManager.instance.inventario[0].name == variableString)
            {
               
                if (InventarioManager.instance.inventario[0].cantidad >= cantidad)
                {                    
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                }
                else
                {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            }
            else if (InventarioManager.instance.inventario[1].name == variableString)
            {                
                if (InventarioManager.instance.inventario[1].cantidad >= cantidad)
                {                    
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                }
                else
                {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            }
            else if (InventarioManager.instance.inventario[0].name != variableString || InventarioManager.instance.inventario[1].name != variableString)
            {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
            }
        }
        else if (InventarioManager.instance.inventario.Count == 3)
        { 
            if (InventarioManager.instance.inventario[0].name == variableString)
            {               
                if (InventarioManager.instance.inventario[0].cantidad >= cantidad)
                {                    
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                }
                else
                {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            }
            else if (InventarioManager.instance.inventario[1].name == variableString)
            {               
                if (InventarioManager.instance.inventario[1].cantidad >= cantidad)
                {                   
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                }
                else
                {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            }
            else if (InventarioManager.instance.inventario[2].name == variableString)
            {               
                if (InventarioManager.instance.inventario[2].cantidad >= cantidad)
                {                   
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                }
                else
                {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            }
            else if (InventarioManager.instance.inventario[0].name != variableString || InventarioManager.instance.inventario[1].name != variableString || InventarioManager.instance.inventario[2].name != variableString)
            {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
            }
        }
    }
    /// <summary>
    /// Swaps the unlit fire for the lit one, hides the prompt and sets SeActivo so it stops
    /// appearing. The star spawns at the fire shifted by the offsets, e.g. offsetX 0 and offsetY
    /// 1.5 place it 1.5 units above.
    /// </summary>
    void activadorObjetos()
    {
        FogataHecha.SetActive(true);
        ObjetoPrevio.SetActive(false);
        Canvas.instance.ManoClick.SetActive(false);
        SeActivo = true;

        // Estrella must be assigned whenever DaEstrella is true, since it is passed straight to
        // Instantiate.
        if (DaEstrella == true)
        {
            GameObject EstrellaInstantiate = Instantiate(Estrella, transform.position, Quaternion.identity);
            EstrellaInstantiate.transform.position += new Vector3(offsetX, offsetY, 0);
        }
      
    }

}
