using UnityEngine;

public class VenenoController : MonoBehaviour
{
    private Vector3 objetivo;
    public float velocidad = 1.0f;
    public float Daño = 15f;

    Animator anim;

    GameObject player;
    
    // Start is called before the first frame update
    void Start()
    {

        player = GameObject.FindWithTag("Player");// defnimos al objeto jugador
        //inicializamos la posición del objeto enviado y guardamos la variable
        objetivo = player.transform.position;
        anim = GetComponent<Animator>();

        AudioManager.instance.FuncionVeneno();
    }

    // Update is called once per frame
    void Update()
    {
        //Asi setteamos 
        float velocidadx = velocidad * Time.deltaTime;
        //la velocidad del veneno
        transform.position = Vector3.MoveTowards(transform.position, objetivo, velocidadx);
            
        // MoveTowards lands exactly on the target, so this check does become true. From then on
        // Destruido is set every frame.
        if (transform.position == objetivo)
        {
            anim.SetBool("Destruido", true);
            
        }
    }
    private void OnBecameInvisible()
    {
        // Leaving the camera view removes the shot even if it never reached its target.
        Destroy(gameObject);// Si este objeto sale de la zona visible de la camara, se destruira.
    }

    public void Destructor()
    {
        Destroy(gameObject);
    }

    //Verficamos los objetos que tienen contacto con este objeto veneno
    private void OnTriggerEnter2D(Collider2D col)
    {

        // Damage applies only when the player is neither in AtaqueEspecial nor Recuperandose. In
        // both branches the shot stops and breaks.
        if (col.gameObject.tag == "Player" && !PlayerController.instance.anim.GetBool("AtaqueEspecial") && !PlayerController.instance.Recuperandose)
        {
            //Si detecta al jugador, verificamos si no esta utilizando el ataque especial y no se esta recuperando.

            col.SendMessage("Envenenado");
            col.SendMessage("DañoRecibido", Daño);
            // Setting the target to the current position stops further movement while the break
            // animation plays.
            objetivo = transform.position;
            anim.SetBool("Destruido", true);

        }
        else if (col.gameObject.tag == "Player" && (PlayerController.instance.anim.GetBool("AtaqueEspecial") || PlayerController.instance.Recuperandose))
        {   //En caso que si este utilizando el ataque especial o se este recuperando, este objeto se destruye.
            objetivo = transform.position;
            anim.SetBool("Destruido", true);
        }
    }
}
