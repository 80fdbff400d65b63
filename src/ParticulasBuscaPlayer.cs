/*
 * Energy particle that homes in on the player. Start tints it by the chosen character and caches
 * the player; each frame it moves toward the player's current position at velocidad units per
 * second. Reaching the player sends "Imbestida" with EnergiaGanable and plays the recharge sound.
 * It destroys itself without giving anything when the player's Impulso already equals MaxImpulso
 * or when it leaves the screen.
 */
using UnityEngine;

public class ParticulasBuscaPlayer : MonoBehaviour
{
    public bool Variable;

    private GameObject player;
    public float velocidad = 8f;
    public float EnergiaGanable = 100f;
    private Vector3 objetivo;
    // Start is called before the first frame update
    void Start()
    {
        ConfiguradorInterfaz();
        player = GameObject.FindWithTag("Player");
        objetivo = player.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Re-read every frame so the particle follows a moving player.
        objetivo = player.transform.position;

        if(PlayerController.instance.Impulso == PlayerController.instance.MaxImpulso)
        {
            Destroy(gameObject);
        }
        else
        {
            float step = velocidad * Time.deltaTime;
            // MoveTowards lands exactly on the target once within one step, so the equality check
            // below can succeed; at 8 units per second, a particle 2 units from a still player
            // arrives in about a quarter second.
            transform.position = Vector3.MoveTowards(transform.position, objetivo, step);
            if (transform.position == player.transform.position)
            {
                player.SendMessage("Imbestida", EnergiaGanable);
                if(Variable == false)
                {
                    Canvas.instance.SonidoRegarga();
                    Variable = true;
                }
                Destroy(gameObject);
            }
        }
    }
    public void ConfiguradorInterfaz()
    {
        // PersonajeElegido values 0 to 3 each get a color; any other value keeps the prefab's
        // start color.
        if (SaveManager.instance.state.PersonajeElegido == 0) //AZUUUUL
        {
            GetComponent<ParticleSystem>().startColor = new Vector4(0, (float)(55.0 / 255.0), 1, 1);
        }
        else
        {
            if (SaveManager.instance.state.PersonajeElegido == 1) // ROOOOJO
            {
                GetComponent<ParticleSystem>().startColor = Color.red;
            }
            else
            {
                if (SaveManager.instance.state.PersonajeElegido == 2) //VEEEEEERDE
                {
                    GetComponent<ParticleSystem>().startColor = Color.green;
                }
                else
                {
                    if (SaveManager.instance.state.PersonajeElegido == 3) //ROOOOOOOOOSA CAMELO
                    {
                        GetComponent<ParticleSystem>().startColor = Color.magenta;

                    }
                }
            }
        }
    }
    /// <summary>
    /// Leaving every camera view discards the particle, so off-screen energy is lost.
    /// </summary>
    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
    
    void Destructor()
    {
        Destroy(gameObject);
    }

}
