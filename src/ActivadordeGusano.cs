using UnityEngine;


/// <summary>
/// Switches the linked EnemigoHueco's activo flag on while the player is inside this trigger and
/// off when the player leaves.
/// </summary>
public class ActivadordeGusano : MonoBehaviour {

	//callamos el script que posee los huecos
	EnemigoHueco enemigoHueco_script;

	//callamos a el GameObject que tiene el Script de Huecos
	public GameObject enemigoHueco;
	//revisa si esta destruido este gameObject
	bool destruido;

    public AudioClip efecto;
    AudioSource sonidos;
    

    void Start () {

        sonidos = GetComponent<AudioSource>();
		enemigoHueco_script = enemigoHueco.gameObject.GetComponent<EnemigoHueco>();

	}

	/// <summary>
	/// Unity reports a destroyed object as null. Destroy takes effect at the end of the frame, so
	/// destruido blocks trigger callbacks that arrive before then.
	/// </summary>
	void Update () {
		//el destruido este gameObject si el GameObject al que se refiere esta destruido
		//tambien lo destruye
		if (enemigoHueco == null) {
			Destroy(gameObject);
			destruido = true;
		}
	}

	//si es tocado este gameObjetc ejecutara este codigo o funcion
	void OnTriggerEnter2D (Collider2D other) {
		// si esta destruido este gameObject no ejecutara ninguna funcion/ para no causar errores
		if (destruido == false && other.gameObject.tag == "Player") {

            enemigoHueco_script.activo = true;

            // The same clip plays on both enter and exit.
            if (!SaveManager.instance.state.SinSonido) {
                sonidos.clip = efecto;
                sonidos.Play();
            }
            
        }

	}

	//si este gameObject deja de ser tocado ejecutara este codigo o funcion
	void OnTriggerExit2D (Collider2D other) {
		// si esta destruido este gameObject no ejecutara ninguna funcion/ para no causar errores
		if (destruido == false && other.gameObject.tag == "Player") {

			enemigoHueco_script.activo = false;

            if (!SaveManager.instance.state.SinSonido) {
                sonidos.clip = efecto;
                sonidos.Play();
            }

        }

	}

}
