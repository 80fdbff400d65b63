using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BotonCompraUniformeSemiGala : MonoBehaviour
{
    //Insertamos los objetos que cambiaran, ya que se movera y mostrara segun lo guardado
    public Image Image; //enabled
    public Image Image2; //enabled
    public GameObject texto; //setActive(false);
    public GameObject texto2; //setActive(false);
    public GameObject texto3; //setActive(true);

    public bool valor = true;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {   
        //Creamos un mensaje booleano que verifica si se compro la markita o no
        if (SaveManager.instance.state.NegritoComprado == valor) //Si no se pagó...
        {
            // With valor left at true, a saved NegritoComprado of true disables the button and any
            // other value enables it. This check runs every frame, so a change to the saved state
            // shows on the next frame.
            Levellocked();//Llamamos la funcion de que esta no pagada, variando la imagen y no permitiendo comprar
        }
        else //De lo contrario...
        {
            Levelunlocked();//Llamamos la funcion de pagada, variando la imagen y permitiendo comprar
        }
        
    }

    void Levellocked()
    {
        // Levellocked and Levelunlocked set the same objects to opposite states, so both must
        // touch every one of them or stale visuals remain.
        GetComponent<Button>().interactable = false;

        Image.enabled = true;
        texto.SetActive(true);

        Image2.enabled= false;
        texto2.SetActive(false);
        texto3.SetActive(false);
    }

    void Levelunlocked()
    {

        Image.enabled = false;
        texto.SetActive(false);

        Image2.enabled = true;
        texto2.SetActive(true);
        texto3.SetActive(true);

        GetComponent<Button>().interactable = true;
    }
}
