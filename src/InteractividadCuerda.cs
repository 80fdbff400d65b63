/*
 * A rope interaction point: entering its trigger shows the canvas hand button, and pressing it
 * while inside runs Verificar once per visit. Verificar looks through up to three inventory
 * entries for one named variableString that holds at least cantidad. On success it swaps the fake
 * ropes for the real ones, enables the PlataformaMovil on Maquinaria, removes the items and calls
 * funcionBolsito. Otherwise it opens the mission panel with id, cantidad and texto.
 */
using UnityEngine;

public class InteractividadCuerda : MonoBehaviour {

    private Animator anim;
    public int id;
    public int cantidad;
    /// <summary>
    /// Ensures Verificar runs only once per press while inside; it is reset on entry and exit only
    /// while SeActivo is false.
    /// </summary>
    public bool variable;
    public string texto;
    public string variableString;
    public GameObject Estrella;
    public float offsetX;
    public float offsetY;
    /// <summary>
    /// Set after a successful hand-in; from then on entry and exit no longer show the hand or reset
    /// variable.
    /// </summary>
    public bool SeActivo;
    public GameObject CuerdasFalsas;
    public GameObject CuerdasBuenas;
    public GameObject Maquinaria;

    void OnTriggerStay2D(Collider2D other) {
        if (other.gameObject.tag == "Player") {

            // Checked on every frame of overlap: the interaction sound plays on each frame the
            // flag is set, but Verificar runs only on the first.
            if (Canvas.instance.ManoClickbool == true)
            {
                PlayerController.instance.SonidoDeInteractuar();
                if (variable == false) {
                    Verificar();
                    // After a success, SeActivo blocks the resets, so variable stays true and
                    // Verificar never runs again.
                    variable = true;
                }
            }

        }
    }
    void OnTriggerEnter2D(Collider2D other) {

        if (other.gameObject.tag == "Player")
        {
            if (SeActivo == false)
            {
                Canvas.instance.ManoClick.SetActive(true);
                variable = false;
            }
        }
    }
     void OnTriggerExit2D(Collider2D other) {

        if (other.gameObject.tag == "Player")
        {
            if (SeActivo == false)
            {
                Canvas.instance.ManoClick.SetActive(false);
                variable = false;
            }
            }
        }

    public void Verificar() {
        // With an empty inventory the required item cannot be held, so the mission panel opens.
        if (InventarioManager.instance.inventario.Count == 0) {
            Canvas.instance.AbrirMisiones(id , cantidad , texto);

        } else if (InventarioManager.instance.inventario.Count == 1) {
            // With one entry, a match holding at least cantidad completes the task (need 3, have
            // 5); holding 2 opens the panel instead.
            if (InventarioManager.instance.inventario[0].name == variableString) {
                if (InventarioManager.instance.inventario[0].cantidad >= cantidad) {
                    activadorObjetos();
                    // Removal passes id and the name stored at baseDatos[id], not variableString,
                    // so the item removed is the one id selects.
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                } else {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            } else if (InventarioManager.instance.inventario[0].name != variableString) {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
            } else {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
            }
        } else if (InventarioManager.instance.inventario.Count == 2) {
            // Slots are checked in order and the first name match decides. If that slot holds too
            // few, the panel opens without looking at later slots.
            if (InventarioManager.instance.inventario[0].name == variableString) {
                if (InventarioManager.instance.inventario[0].cantidad >= cantidad) {
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                } else {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            } else if (InventarioManager.instance.inventario[1].name == variableString) {
                if (InventarioManager.instance.inventario[1].cantidad >= cantidad) {
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                } else {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            } else if (InventarioManager.instance.inventario[0].name != variableString && InventarioManager.instance.inventario[1].name != variableString) {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
            }
        } else if (InventarioManager.instance.inventario.Count == 3) {
            if (InventarioManager.instance.inventario[0].name == variableString) {
                if (InventarioManager.instance.inventario[0].cantidad >= cantidad) {
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                } else {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            } else if (InventarioManager.instance.inventario[1].name == variableString) {
                if (InventarioManager.instance.inventario[1].cantidad >= cantidad) {
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                } else {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            } else if (InventarioManager.instance.inventario[2].name == variableString) {
                if (InventarioManager.instance.inventario[2].cantidad >= cantidad) {
                    activadorObjetos();
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                } else {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                }
            } else if (InventarioManager.instance.inventario[0].name != variableString && InventarioManager.instance.inventario[1].name != variableString && InventarioManager.instance.inventario[2].name != variableString) {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
            }
        }
    }

    /// <summary>
    /// Shows the working ropes, hides the fake ones, starts the moving platform, hides the hand and
    /// marks the point as used.
    /// </summary>
    private void activadorObjetos() {
        CuerdasBuenas.SetActive(true);
        CuerdasFalsas.SetActive(false);
        Maquinaria.GetComponent<PlataformaMovil>().enabled=true;
        Canvas.instance.ManoClick.SetActive(false);
        SeActivo = true;
    }
}
