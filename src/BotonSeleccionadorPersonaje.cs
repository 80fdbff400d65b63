/*
 * Every frame, makes the button interactive only when the purchase flag that ValorNumerico selects
 * (0 to 3) equals valor. This is the opposite of BotonCompraPersonaje, so a bought character can
 * be selected but not bought again. Independently, Image and Particula are shown only on the
 * button whose ValorNumerico equals PersonajeElegido, so exactly one button in a full set shows
 * the selection highlight.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

public class BotonSeleccionadorPersonaje : MonoBehaviour {

    public int ValorNumerico;
    public Image Image;
    public GameObject Particula;

    public bool valor = true;

	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

        if (ValorNumerico == 0) {
            if (SaveManager.instance.state.NormalComprado == valor) {
                Levellocked();
            } else {
                Levelunlocked();
            }
        } else if (ValorNumerico == 1) {
            if (SaveManager.instance.state.NegritoComprado == valor) {
                Levellocked();
            } else {
                Levelunlocked();
            }
        } else if (ValorNumerico == 2) {
            if (SaveManager.instance.state.CatiraComprado == valor) {
                Levellocked();
            } else {
                Levelunlocked();
            }
        } else if (ValorNumerico == 3) {
            if (SaveManager.instance.state.MorenaComprado == valor) {
                Levellocked();
            } else {
                Levelunlocked();
            }
        }


        if(SaveManager.instance.state.PersonajeElegido == ValorNumerico) {
            Image.enabled = true;
            Particula.SetActive(true);
        }else {
            Image.enabled = false;
            Particula.SetActive(false);
        }


    }

    void Levellocked() {
        GetComponent<Button>().interactable = true;
    }

    void Levelunlocked() {
        GetComponent<Button>().interactable = false;
    }

}
