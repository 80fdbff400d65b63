/*
 * Drives an interactive world object that the player uses from inside its trigger while
 * Canvas.instance.ManoClickbool is set. Flags pick one of three modes. SoloSeAnimara starts a
 * player animation and checks later whether it finished. SoloSeAccionara and SeAnimaraYSeAccionara
 * run Verificar, which either takes the required item from InventarioManager or opens the mission
 * panel. QueSeAnimara and the delayed checkers poll the shared
 * PlayerController.instance.TerminoLaAnimacion flag 4.1 seconds after an animation starts, swap
 * MostradorPrevio for MostradorDespues and hand off to AccionesDeseadas. AccionesDeseadas applies
 * the reward, activation and destruction flags and sets SeActivo, after which the enter and exit
 * handlers leave the prompt and Intento1 alone.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Accionador : MonoBehaviour {

    //coso que hace animaciones 
    Animator anim;

    /// <summary>
    /// Index into InventarioManager.instance.baseDatos.baseDatos. Verificar removes the item with
    /// that entry's name, and the same id is passed to the mission panel.
    /// </summary>
    [Header("ID Para la busqueda del objeto necesario")]
    public int id;
    /// <summary>
    /// Minimum count the matching inventory slot must hold. Exactly this many are removed when
    /// Verificar succeeds, and the same number is shown through the mission panel when it fails.
    /// </summary>
    [Header("Cantidad de ese objeto necesario")]
    public int cantidad;
    [Header("El texto para la misión")]
    public string texto;


    /// <summary>
    /// Compared by name against the inventory slots in Verificar. Slots are checked in order and
    /// the first whose name matches decides the outcome, even if a later slot also matches.
    /// </summary>
    [Header("El objeto que debespedirle al inventario")]
    public string variableString;


    /// <summary>
    /// Added to the object's own position when the reward is spawned, so (0, 1.5) puts the reward
    /// 1.5 units above the object.
    /// </summary>
    [Header("Lo que hara el offset del premio")]
    public float offsetX;
    public float offsetY;
    /// <summary>
    /// Keeps an interaction from repeating while the player stays in the trigger. It is set true
    /// after an attempt and reset to false on every enter and exit while SeActivo is false.
    /// </summary>
    [Header("Interactivo pero de un solo uso")]
    public bool Intento1;
    /// <summary>
    /// Set once the player animation has started so that neither QueSeAnimara nor the SoloSeAnimara
    /// branch starts it a second time. Nothing in this class sets it back to false.
    /// </summary>
    [Header("Animado con sus elementos funcionales")]
    public bool Animado;


    /// <summary>
    /// OnTriggerStay2D checks the three mode flags in this order with else-if, so when several are
    /// set only the first one takes effect.
    /// </summary>
    [Header("SoloSeAnimara pero sin verificador")]
    public bool SoloSeAnimara;
    [Header("SoloSeAccionara si cumple las funciones de verificador")]
    public bool SoloSeAccionara;
    [Header("Se animara y se accionara, funcionara con verificador")]
    public bool SeAnimaraYSeAccionara;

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

    /// <summary>
    /// AnimaraAlJugador and AnimaraAlObjeto together choose the QueSeAnimara branch: both, player
    /// only or object only. With both false, QueSeAnimara does nothing.
    /// </summary>
    [Header("¿Animara al jugador cuando este accionado?")]
    public bool AnimaraAlJugador;
    [Header("¿Animara al objeto cuando este accionado?")]
    public bool AnimaraAlObjeto;

    //Configurador 1
    [Header("Sprites previos al objeto")]
    public Sprite[] spritePrevio;
    /// <summary>
    /// Configurador indexes both arrays with the same random value from 0 to 9. Each array
    /// therefore needs at least ten sprites when SeConfigurara is set, and entry n of one array
    /// pairs with entry n of the other.
    /// </summary>
    [Header("Sprites despues del objeto")]
    public Sprite[] spriteDespues;
    /// <summary>
    /// The animation paths hide MostradorPrevio and show MostradorDespues at the moment the object
    /// finishes.
    /// </summary>
    [Header("Mostrador Sprite donde queda el objeto")]
    public GameObject MostradorPrevio;
    [Header("Mostrador Sprite donde quedara el objeto")]
    public GameObject MostradorDespues;
    //no tocar
    public float rango;
    public int rangoInt;


    /// <summary>
    /// Set true by AccionesDeseadas. From then on, entering or leaving the trigger no longer shows
    /// the hand prompt or resets Intento1.
    /// </summary>
    [Header("¿Sigue Activo?")]
    public bool SeActivo;

    //------------------Configurador 2::----------------------
    [Header("Se configurara como un objeto interactivo")]
    public bool SeConfigurara;
    /// <summary>
    /// Passed to PlayerController.instance.AccionadorInteractividad to choose which player
    /// animation is started.
    /// </summary>
    [Header("Indica que objeto animara")]
    public string CualAnimara;
    [Header("Orienta al jugador, cuando se interactue con el objeto")]
    public bool SeOrientaraAlJugador;

    /// <summary>
    /// In the player-only branch of QueSeAnimara this forces a positive x scale and overrides the
    /// orientation step just before it.
    /// </summary>
    [Header("¿Es semaforo?")]
    public bool EsSemaforo;

    //-----------Configuraciones Para Efectos y sonidos-------------

    [Header("Numero para enviar a Accionar personaje")]
    public int Accion;
    /// <summary>
    /// Found by tag in Start and used only to flip the player's scale so the player faces the
    /// object.
    /// </summary>
    GameObject player;
    AudioSource audio;
    /// <summary>
    /// Plays only when TendraSonido is set, SinSonido is false and Accion matches the branch. The
    /// match is 0 for SoloSeAnimara, 2 when both are animated, 6 or 8 for player only, and 4 or 5
    /// for object only.
    /// </summary>
    public AudioClip sonido;
    public bool TendraSonido;

    /// <summary>
    /// Sound pitch depends on the chosen character: 0 or 1 gives 1.1, any other value gives 1.4.
    /// The audio source is only fetched when TendraSonido is set, and every sound branch below
    /// plays only then.
    /// </summary>
    void Start () {
        anim = GetComponent<Animator>();
        player = GameObject.FindWithTag("Player");

        if (TendraSonido) {
            audio = GetComponent<AudioSource>();

            if (SaveManager.instance.state.PersonajeElegido == 0 || SaveManager.instance.state.PersonajeElegido == 1) {
                audio.pitch = 1.1f;
            } else {
                audio.pitch = 1.4f;
            }

        }

        // Picks the paired before and after sprites once, when the object starts.
        if (SeConfigurara) {
            Configurador();
        }
	}

    /// <summary>
    /// Runs on every physics step while the player overlaps the trigger. Only the Intento1 and
    /// Animado guards stop an interaction from repeating each step. SonidoDeInteractuar still runs
    /// on every step while ManoClickbool is set.
    /// </summary>
    void OnTriggerStay2D(Collider2D other) {

        if (other.gameObject.tag == "Player") {
           if(Canvas.instance.ManoClickbool) {

               PlayerController.instance.SonidoDeInteractuar();

                // The animation starts only once, guarded by Animado. The sound plays here only
                // when the object has one, Accion is 0 and the game is not muted.
                if (SoloSeAnimara) {
                        if (!Animado) {

                        if (TendraSonido && !SaveManager.instance.state.SinSonido) {
                            if (Accion == 0) {
                                audio.clip = sonido;
                                audio.Play();
                            }

                        }
                       
                        PlayerController.instance.AccionadorInteractividad(CualAnimara);
                            Animado = true;
                        }
                        // Queues the completion check while Intento1 is false. AccionesDeseadas
                        // sets Intento1 once a check succeeds, which stops further checks from
                        // being queued.
                        if (!Intento1) {

                        Invoke("AccionesDeseadasPorAnimacion", 4.1f);

                        }
                   }

                   else if (SoloSeAccionara) {
                        // Allows one attempt per entry into the trigger, because Intento1 stays
                        // true until the player leaves and comes back.
                        if (!Intento1) {
                            Verificar();
                            Intento1 = true;
                        }
                   }

                   else if (SeAnimaraYSeAccionara) {
                        // Verificar sets Intento1 itself on every path it takes when the inventory
                        // holds three or fewer entries.
                        if (!Intento1) {
                            Verificar();
                        }
                   }
               

           }
        }
    }

    /// <summary>
    /// Clearing Intento1 on both enter and exit gives the player a fresh attempt on each visit,
    /// until SeActivo is set.
    /// </summary>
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

    /// <summary>
    /// Looks at up to the first three inventory slots and acts on the first slot whose name equals
    /// variableString. Example: with cantidad 3 and a matching slot holding 5, it removes 3 of
    /// baseDatos[id], runs funcionBolsito, then runs QueSeAnimara if SeAnimaraYSeAccionara is set
    /// and AccionesDeseadas otherwise. If that slot holds only 2, the mission panel opens instead.
    /// An empty inventory or no match also opens the panel. With more than three entries, nothing
    /// happens.
    /// </summary>
    public void Verificar() {

        if (InventarioManager.instance.inventario.Count == 0) {
             Canvas.instance.AbrirMisiones(id, cantidad, texto);
             Intento1 = true;
        }

        else
        if (InventarioManager.instance.inventario.Count == 1) {

            if (InventarioManager.instance.inventario[0].name == variableString) {

                if (InventarioManager.instance.inventario[0].cantidad >= cantidad) {
                    // Removal goes by id and the database entry's name, not by the slot that
                    // matched, so id has to refer to the same item as variableString.
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                    if (SeAnimaraYSeAccionara) {
                        QueSeAnimara();
                        Intento1 = true;

                    } else

                        AccionesDeseadas();


                } else if (InventarioManager.instance.inventario[0].cantidad < cantidad) {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                    Intento1 = true;
                }


            } else if (InventarioManager.instance.inventario[0].name != variableString) {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
                Intento1 = true;
            }

            else {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
                Intento1 = true;
            }


        } else if (InventarioManager.instance.inventario.Count == 2) {
            if (InventarioManager.instance.inventario[0].name == variableString) {

                if (InventarioManager.instance.inventario[0].cantidad >= cantidad) {
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                    if (SeAnimaraYSeAccionara) {
                        QueSeAnimara();
                        Intento1 = true;

                    } else
                    
                        AccionesDeseadas();
               


                } else if (InventarioManager.instance.inventario[0].cantidad < cantidad) {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                    Intento1 = true;
                }

            } else if (InventarioManager.instance.inventario[1].name == variableString) {

                if (InventarioManager.instance.inventario[1].cantidad >= cantidad) {
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                    if (SeAnimaraYSeAccionara) {
                        QueSeAnimara();
                        Intento1 = true;

                    } else

                        AccionesDeseadas();


                } else if (InventarioManager.instance.inventario[1].cantidad < cantidad) {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                    Intento1 = true;
                }

            } else if (InventarioManager.instance.inventario[0].name != variableString && InventarioManager.instance.inventario[1].name != variableString) {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
                Intento1 = true;
            }

            else {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
                Intento1 = true;
            }
        }

        else
        if (InventarioManager.instance.inventario.Count == 3) {
            if (InventarioManager.instance.inventario[0].name == variableString) {

                if (InventarioManager.instance.inventario[0].cantidad >= cantidad) {
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();

                    if (SeAnimaraYSeAccionara) {
                        QueSeAnimara();
                        Intento1 = true;

                    } else

                        AccionesDeseadas();
                   

                } else if (InventarioManager.instance.inventario[0].cantidad < cantidad) {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                    Intento1 = true;
                }

            } else if (InventarioManager.instance.inventario[1].name == variableString) {

                if (InventarioManager.instance.inventario[1].cantidad >= cantidad) {
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                    if (SeAnimaraYSeAccionara) {
                        QueSeAnimara();
                        Intento1 = true;

                    } else

                        AccionesDeseadas();
                   
                } else if (InventarioManager.instance.inventario[1].cantidad < cantidad) {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                    Intento1 = true;
                }

            } else if (InventarioManager.instance.inventario[2].name == variableString) {

                if (InventarioManager.instance.inventario[2].cantidad >= cantidad) {
                    InventarioManager.instance.EleminarAlgoDelInventario(id, cantidad, InventarioManager.instance.baseDatos.baseDatos[id].name);
                    PlayerController.instance.funcionBolsito();
                    if (SeAnimaraYSeAccionara) {
                        QueSeAnimara();
                        Intento1 = true;

                    } else

                        AccionesDeseadas();


                } else if (InventarioManager.instance.inventario[2].cantidad < cantidad) {
                    Canvas.instance.AbrirMisiones(id, cantidad, texto);
                    Intento1 = true;
                }

            } else if (InventarioManager.instance.inventario[0].name != variableString && InventarioManager.instance.inventario[1].name != variableString && InventarioManager.instance.inventario[2].name != variableString) {
                Canvas.instance.AbrirMisiones(id, cantidad, texto);
                Intento1 = true;
            }

        }

    }

    /// <summary>
    /// Invoked 4.1 seconds after a SoloSeAnimara start. If TerminoLaAnimacion is still false it
    /// does nothing and does not reschedule itself. Clearing the shared flag on success makes later
    /// checks, from this or another Accionador, wait for a new completion.
    /// </summary>
    public void AccionesDeseadasPorAnimacion() {

        if (PlayerController.instance.TerminoLaAnimacion) {
            MostradorDespues.SetActive(true);
            MostradorPrevio.SetActive(false);
            anim.SetBool("Activo", true);


            PlayerController.instance.TerminoLaAnimacion = false;
            AccionesDeseadas();
        }
    }

    /// <summary>
    /// Reached from Verificar after the item has been taken. With both animate flags set, it starts
    /// the player animation and RevisadorSiTerminoLaAnimacion later swaps the displays and
    /// finishes. With the player flag only, RevisadorSiTerminoLaAnimacion2 finishes without
    /// swapping. With the object flag only, it swaps and finishes at once without waiting.
    /// </summary>
    void QueSeAnimara() {



        if (AnimaraAlJugador && AnimaraAlObjeto) {

            if (!Animado) {

                if (TendraSonido && !SaveManager.instance.state.SinSonido) {

                    if (Accion == 2) {
                        audio.clip = sonido;
                        audio.Play();
                    }
                }

                PlayerController.instance.AccionadorInteractividad(CualAnimara);
                Invoke("RevisadorSiTerminoLaAnimacion", 4.1f);

                // Example: with Escala 2, a player at x 3 and the object at x 5 gives scale (2, 2,
                // 2), while a player at x 7 gives (-2, 2, 2). The sign of x decides which way the
                // player faces.
                if (SeOrientaraAlJugador) {
                    if (player.transform.position.x < transform.position.x) {
                        player.transform.localScale = new Vector3(PlayerController.instance.Escala, PlayerController.instance.Escala, PlayerController.instance.Escala);
                    } else {
                        player.transform.localScale = new Vector3(-PlayerController.instance.Escala, PlayerController.instance.Escala, PlayerController.instance.Escala);
                    }
                }
                Animado = true;
            }

        }

        else
        if (!AnimaraAlObjeto && AnimaraAlJugador) {

            if (!Animado) {

                if (TendraSonido && !SaveManager.instance.state.SinSonido) {
                    if (Accion == 6 || Accion == 8) { 
                        audio.clip = sonido;
                        audio.Play();
                    }


                }

                PlayerController.instance.AccionadorInteractividad(CualAnimara);
                Invoke("RevisadorSiTerminoLaAnimacion2", 4.1f);

                // The comparison is reversed here compared with the branch above, but it gives the
                // same facing except when both x positions are exactly equal.
                if (SeOrientaraAlJugador) {


                    if (player.transform.position.x > transform.position.x) {
                        player.transform.localScale = new Vector3(-PlayerController.instance.Escala, PlayerController.instance.Escala, PlayerController.instance.Escala);
                    } else {
                        player.transform.localScale = new Vector3(PlayerController.instance.Escala, PlayerController.instance.Escala, PlayerController.instance.Escala);
                    }
                }


                if (EsSemaforo) {
                   
                    player.transform.localScale = new Vector3(PlayerController.instance.Escala, PlayerController.instance.Escala, PlayerController.instance.Escala);

                }

                Animado = true;
            }
        }

        else
            if (AnimaraAlObjeto && !AnimaraAlJugador) {

            // Accion 4 and 5 play the same clip, and any other Accion stays silent in this branch.
            if (TendraSonido && !SaveManager.instance.state.SinSonido) {

                if (Accion == 5) {
                    audio.clip = sonido;
                    audio.Play();
                }


                if (Accion == 4) {
                    audio.clip = sonido;
                    audio.Play();
                }


            }

            MostradorDespues.SetActive(true);
            MostradorPrevio.SetActive(false);
            anim.SetBool("Activo", true);

            AccionesDeseadas();

        }
    }

    /// <summary>
    /// Does the same steps as AccionesDeseadasPorAnimacion. This is a single check, and nothing on
    /// this path schedules it again.
    /// </summary>
    void RevisadorSiTerminoLaAnimacion() {

        if (PlayerController.instance.TerminoLaAnimacion) {
            MostradorDespues.SetActive(true);
            MostradorPrevio.SetActive(false);
            anim.SetBool("Activo", true);

            PlayerController.instance.TerminoLaAnimacion = false;
            AccionesDeseadas();
        }
    }

    /// <summary>
    /// Finishes without swapping the displays and without clearing TerminoLaAnimacion, unlike
    /// RevisadorSiTerminoLaAnimacion.
    /// </summary>
    void RevisadorSiTerminoLaAnimacion2() {

        if (PlayerController.instance.TerminoLaAnimacion) {
            AccionesDeseadas();
        }
    }

    /// <summary>
    /// The reward appears at the object plus the offset. For example, an offset of (0, 1.5) places
    /// it 1.5 units above. The prompt is hidden, and setting SeActivo stops the enter and exit
    /// handlers from showing it again. The save counters then grow by Accion.
    /// </summary>
    void AccionesDeseadas() {

        // Premio, ObjetoActivar and ObjetoPrevio are only used when their own flag is set, so each
        // may stay unassigned when its flag is off.
        if (DaraPremio) {

           GameObject nuevoPremio =  Instantiate(Premio, transform.position, Quaternion.identity);
            nuevoPremio.transform.position = nuevoPremio.transform.position + new Vector3(offsetX, offsetY, 0);

        }

        if (ActivaraUnObjeto) {

            ObjetoActivar.SetActive(true);

        }

        if (DestruiraUnObjeto) {

            Destroy(ObjetoPrevio);

        }

        Intento1 = true;
        Canvas.instance.ManoClick.SetActive(false);
        SeActivo = true;

        SaveManager.instance.AumentadorDeAcciones(Accion);

        aumentadorVariablesIndividuales();

    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so rango is a whole number from 0
    /// to 9 stored as a float, and the chain below turns it back into rangoInt. Example: a draw of
    /// 7 gives rangoInt 7 and the eighth sprite of each array.
    /// </summary>
    void Configurador() {
        rango = Random.Range(0, 10);
        if (rango == 0) {
            rangoInt = 0;
        } else
        if (rango == 1) {
            rangoInt = 1;
        } else
        if (rango == 2) {
            rangoInt = 2;
        } else
        if (rango == 3) {
            rangoInt = 3;
        } else
        if (rango == 4) {
            rangoInt = 4;
        } else
        if (rango == 5) {
            rangoInt = 5;
        } else
        if (rango == 6) {
            rangoInt = 6;
        } else
        if (rango == 7) {
            rangoInt = 7;
        } else
        if (rango == 8) {
            rangoInt = 8;
        } else
        if (rango == 9) {
            rangoInt = 9;
        }


        MostradorPrevio.GetComponent<SpriteRenderer>().sprite = spritePrevio[rangoInt];
        MostradorDespues.GetComponent<SpriteRenderer>().sprite = spriteDespues[rangoInt];
    }

    /// <summary>
    /// Called last by AccionesDeseadas and passes the same Accion value that picks the sound
    /// branch.
    /// </summary>
    public void aumentadorVariablesIndividuales() {
        SaveManager.instance.AumentadorDePuntosIndividuales(Accion);
    }

}
