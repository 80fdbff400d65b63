/*
 * A simpler interactive object. While the player stands in the trigger with ManoClickbool set,
 * SoloSeAccionara allows one interaction per visit, which sets the Animator's Activo bool when
 * AnimaraAlObjeto is set. Intento1 is cleared on each enter and exit until SeActivo becomes true.
 * AccionesDeseadas spawns the offset reward, activates or destroys the linked objects and sets
 * SeActivo. activacionSonido plays ToqueCosa unless SinSonido is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Accionador2 : MonoBehaviour {

    //coso que hace animaciones 
    Animator anim;

    [Header("Lo que hara el offset del premio")]
    public float offsetX;
    public float offsetY;
    [Header("Interactivo pero de un solo uso")]
    public bool Intento1;

    [Header("SoloSeAccionara si cumple las funciones de verificador")]
    public bool SoloSeAccionara;
    
    //-----------------------------COSAS-------------------------------
    [Header("¿Dara algo?")]
    public GameObject Premio;
    [Header("¿Destruira algo?")]
    public GameObject ObjetoPrevio;
    [Header("¿Activara algo?")]
    public GameObject ObjetoActivar;


    //-----------------------------Booleanos------------------------------
    [Header("¿Le dara un premio cuando este accionado?")]
    public bool DaraPremio;
    [Header("¿Destruira cuando este accionado?")]
    public bool DestruiraUnObjeto;
    [Header("¿Activara cuando este accionado?")]
    public bool ActivaraUnObjeto;

    [Header("¿Animara al objeto cuando este accionado?")]
    public bool AnimaraAlObjeto;
   

    [Header("¿Sigue Activo?")]
    public bool SeActivo;

    //-----------Configuraciones Para Efectos y sonidos-------------

    public AudioSource AudioPlayer;
    public AudioClip ToqueCosa;

    // Use this for initialization
    void Start () {
        anim = GetComponent<Animator>();
        // Replaces any AudioSource assigned in the Inspector with the one on this GameObject.
        AudioPlayer = GetComponent<AudioSource>();
	}

        /// <summary>
        /// There is no inventory check here: apart from the prompt, the only conditions are
        /// SoloSeAccionara and Intento1 being false.
        /// </summary>
        void OnTriggerStay2D(Collider2D other) {

        if (other.gameObject.tag == "Player") {
            if (Canvas.instance.ManoClickbool) {

                PlayerController.instance.SonidoDeInteractuar();

                    if (SoloSeAccionara) {
                    if (!Intento1) {
                              QueSeAnimara();
                        Intento1 = true;

                    }
                }

            }
        }
    }


    void OnTriggerEnter2D(Collider2D other) {

        if (other.gameObject.tag == "Player" && SeActivo == false) {
            Canvas.instance.ManoClick.SetActive(true);
            Intento1 = false;
        }
    }

    void OnTriggerExit2D(Collider2D other) {
        if (other.gameObject.tag == "Player" && SeActivo == false) {
            Canvas.instance.ManoClick.SetActive(false);
            Intento1 = false;
        }
    }

    void QueSeAnimara() {

            if (AnimaraAlObjeto) {

                anim.SetBool("Activo", true);

        }
    }

    void AccionesDeseadas() {

        if (DaraPremio) {

            GameObject nuevoPremio = Instantiate(Premio, transform.position, Quaternion.identity);
            nuevoPremio.transform.position = nuevoPremio.transform.position + new Vector3(offsetX, offsetY, 0);

        }

        if (ActivaraUnObjeto) {

            ObjetoActivar.SetActive(true);

        }

        if (DestruiraUnObjeto) {

            Destroy(ObjetoPrevio);

        }

        // SeActivo stops the enter and exit handlers from showing the prompt again or resetting
        // Intento1, so the object cannot be used again.
        Intento1 = true;
        Canvas.instance.ManoClick.SetActive(false);
        SeActivo = true;   
    }

    public void activacionSonido() {

        if (!SaveManager.instance.state.SinSonido) {
            AudioPlayer.clip = ToqueCosa;
            AudioPlayer.Play();
        }

        
    }

}
