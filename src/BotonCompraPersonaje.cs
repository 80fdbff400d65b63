/*
 * Every frame, reads the purchase flag that ValorNumerico selects: 0 Normal, 1 Negrito, 2 Catira,
 * 3 Morena. Any other value leaves the button untouched. When the flag equals valor, which
 * defaults to true, Levellocked makes the button non-interactive, whitens Image, shows texto and
 * hides Image2, texto2 and texto3. Otherwise Levelunlocked does the reverse and darkens Image to
 * black. Because this runs in Update, a change to the save state appears on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

public class BotonCompraPersonaje : MonoBehaviour {

    public int ValorNumerico;
    public Image Image;
    public Image Image2;

    public GameObject texto;
    public GameObject texto2;
    public GameObject texto3;

    public bool valor = true;

    // Update is called once per frame
    void Update() {

        if (ValorNumerico == 0) {
            if (SaveManager.instance.state.NormalComprado == valor) {
                Levellocked();
            } else {
                Levelunlocked();
            }
        } else if (ValorNumerico==1) { 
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

    }

    void Levellocked() {
        GetComponent<Button>().interactable = false;
        Image.color = Color.white;
        texto.SetActive(true);
        Image2.enabled = false;
        texto2.SetActive(false);
        texto3.SetActive(false);
    }

    void Levelunlocked() {

        Image.color = Color.black;
        texto.SetActive(false);
        Image2.enabled = true;
        texto2.SetActive(true);
        texto3.SetActive(true);
        GetComponent<Button>().interactable = true;
    }

}
