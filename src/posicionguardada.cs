using UnityEngine;

public class posicionguardada : MonoBehaviour
{

    public Sprite[] MostradorIcono;
    public int Variable;
    public GameObject Icono;
    private Animator anim;
    private AudioSource audio;
    public AudioClip sonido;
    /// <summary>
    /// True means the next player contact saves the position. It is cleared on activation and
    /// restored by DesactivadorAnimacion.
    /// </summary>
    public bool variable = true;

    // Start is called before the first frame update
    void Start()
    {
        // ConfiguradorVisualizacion uses neither anim nor audio, so calling it before they are
        // fetched is fine.
        ConfiguradorVisualizacion();
        anim = GetComponent<Animator>();
        audio = GetComponent<AudioSource>();

		//También verificamos si el sonido y la musica estan activados o desactivados. Esto por el caso de activarlo en el tiempo de juego
		AudioManager.instance.VerificarMusica();
        // Checked on every checkpoint's Start so settings changed during play take effect.
        AudioManager.instance.VerificarSonido();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        //Si el personaje es el que pasa por encima de esta marca y ademas es la primera vez que se pasa, se verifica.
        if (other.gameObject.tag == "Player" && variable && Canvas.instance.IntentoDeReanimacion)
        {
            //Damos la posibilidad de poder usar El boton de reanimacion en caso de tener la posibilidad de hacerlo con anuncios
            Canvas.instance.BotonDeReanimacion.SetActive(true);
            // Entry also requires Canvas.IntentoDeReanimacion, so no revive button appears while
            // revive attempts are off.
            Canvas.instance.BotonDeRevivirPorBiblia.SetActive(true);
            Canvas.instance.PublicidadNegativa.SetActive(false);
            //Damos animacion de que la marca esta activada y lansamos el sonido activo
            anim.SetBool("Activo", true);
            if (!SaveManager.instance.state.SinSonido)
            {
                audio.clip = sonido;
                audio.Play();
            }
            //Llamamos la funcion de guardado de posición
            PlayerController.instance.FuncionDeGuardadoDePosicion(other.transform.position);
            //Activamos la variable booleana para prevenir una segunda verificación que permita reactivar el movimiento del jugador 
            //hasta momentos despues.
            variable = false;
        }
    }

    public void ConfiguradorVisualizacion()
    {
        // PersonajeElegido 0 to 3 picks the MostradorIcono entry at that index and stores the
        // index in Variable. Other values leave both unchanged.
        if (SaveManager.instance.state.PersonajeElegido == 0)
        {
            Icono.GetComponent<SpriteRenderer>().sprite = MostradorIcono[0];
            Variable = 0;
        }
        else if (SaveManager.instance.state.PersonajeElegido == 1)
        {
            Icono.GetComponent<SpriteRenderer>().sprite = MostradorIcono[1];
            Variable = 1;
        }
        else if (SaveManager.instance.state.PersonajeElegido == 2)
        {
            Icono.GetComponent<SpriteRenderer>().sprite = MostradorIcono[2];
            Variable = 2;
        }
        else if (SaveManager.instance.state.PersonajeElegido == 3)
        {
            Icono.GetComponent<SpriteRenderer>().sprite = MostradorIcono[3];
            Variable = 3;
        }
    }

    //Se verifica cuando termina la animación de que ya ha termiando. Para que el objeto se pueda repetir la animación
    public void DesactivadorAnimacion()
    {
        anim.SetBool("Activo", false);
        // Re-arms the checkpoint. Until this runs, passing again does nothing, so the animation
        // has to reach this call.
        variable = true;
    }
}
