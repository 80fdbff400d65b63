/*
 * Drives the player character of a 2D platformer: Update reads the CnControls virtual input and
 * turns it into request flags and Animator parameters, and FixedUpdate applies them to the
 * Rigidbody2D as walking force, a speed clamp and jump impulses. Public methods handle hits,
 * poison, trampolines, ladders, interactions, checkpoints, winning and dying, and all of them work
 * on the same shared state: the movement lock, the body's kinematic flag, Animator bools and the
 * Canvas and AudioManager singletons. The dash charge Impulso is filled by Imbestida, spent by
 * AtaqueEspecial and emptied by Disminuidor, and the range arrows and glow effects follow it.
 * Coroutines time the blinking, the power-up, the camera zoom, the death fall and the victory.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PlayerController : MonoBehaviour
{

    /// <summary>
    /// Static handle to the current player. Awake sets it, and when a second controller wakes, the
    /// newer one replaces the older one.
    /// </summary>
    public static PlayerController instance { get; set; }

    /// <summary>
    /// Cap on horizontal speed. FixedUpdate clamps velocity.x to the range -maxSpeed to +maxSpeed
    /// after adding the walking force.
    /// </summary>
    public float maxSpeed = 10f;
    /// <summary>
    /// Walking force per unit of horizontal input. SuperPionero raises it to 200 and then sets it
    /// back to 100.
    /// </summary>
    public float speed = 100f;
    /// <summary>
    /// Impulse used for normal jumps, double jumps, enemy bounces and the sideways knock-back.
    /// </summary>
    public float jumpPower = 17f;
    public float jumpTrampolin = 25f;
    /// <summary>
    /// Constant horizontal velocity used while climbing a ladder with DerechaEscalar or
    /// IzquierdaEscalar.
    /// </summary>
    public float velocidadY = 1f;
    public float movimiento = 2;
    /// <summary>
    /// Current dash charge. It runs from 0 up to MaxImpulso, and AtaqueEspecial only fires when it
    /// has reached MaxImpulso.
    /// </summary>
    public float Impulso;
    public float MaxImpulso;
    /// <summary>
    /// Seconds the dash lasts before Disminuidor ends it. AcomodadordeFlechas also uses the exact
    /// value to pick which pair of range arrows to show.
    /// </summary>
    public float DuracionDeImpulso;
    /// <summary>
    /// Movement lock. When false, FixedUpdate treats the horizontal input as zero, so the body only
    /// keeps its current momentum.
    /// </summary>
    public bool movement = true;
    /// <summary>
    /// Read every frame. While true, it restores the double jump and lets FixedUpdate damp
    /// horizontal sliding.
    /// </summary>
    public bool grounded;
    public Rigidbody2D rb2d;
    public Animator anim;
    /// <summary>
    /// Jump request set in Update or by EnemyJump and EnemyKnockBack, then consumed once in the
    /// next FixedUpdate.
    /// </summary>
    private bool jump;
    private bool doubleJump;
    private SpriteRenderer spr;
    private Image spr2;
    private Image spr3;
    public GameObject PelotaFutbol;
    public GameObject PelotaFutbol2;
    /// <summary>
    /// Offset added to the spawn position of both ball prefabs. The same offset is used whichever
    /// way the player faces.
    /// </summary>
    public float offsetX;
    public float offsetY;
    public GameObject Particulas;
    /// <summary>
    /// Minimum seconds between Fire1 shots, measured against the time accumulator below.
    /// </summary>
    public float shootRatio;
    public int Municiones;
    public int MunicionMaxima;
    /// <summary>
    /// Seconds since the last Fire1 check that passed. Update adds deltaTime and resets it to 0 on
    /// each shot attempt, even when there is no ammo.
    /// </summary>
    float time;
    public float DañoSalto = 50f;
    public float DañoImbestida = 100f;
    public float DañoPelota = 100f;
    public GameObject Bolsito;
    public float Almacen = 0f;
    public float Especial = 0f;
    /// <summary>
    /// Set back to 1 when the SuperPionero power-up ends.
    /// </summary>
    public int estados = 1;
    public bool PioneroMuerto;
    public bool PioneroGanaste;
    public CircleCollider2D circleColliderMuerto;
    public CapsuleCollider2D CapsuleColliderMuerto;
    GameObject camara;
    /// <summary>
    /// Offset from the player at which the preaching dialogue is spawned.
    /// </summary>
    public float SeñaladorX = -1.4f;
    public float SeñaladorY = 4.5f;
    public bool Derechar;
    public bool Izquierdar;
    public bool Ahogado;
    /// <summary>
    /// Absolute x, y and z scale of the sprite. The sign of localScale.x stores the facing, with
    /// +Escala for right and -Escala for left.
    /// </summary>
    public float Escala = 0.75f;
    public GameObject Linterna;
    public GameObject LuzLinterna;
    public bool LinternaEncendida;
    public bool Recuperandose;
    Color alpha;
    Color PioneroAlpha;
    /// <summary>
    /// Keeps a dash request alive after Fire2 is released. Update keeps entering the dash branch
    /// until Disminuidor clears it.
    /// </summary>
    public bool BotonDeAtaqueEspecialPresionado;
    public GameObject FlechasGlobales;
    public GameObject FlechaDeAlcance;
    public GameObject FlechaDeAlcance2;
    public GameObject FlechaDeAlcance3;
    public GameObject FlechaDeAlcance4;
    public GameObject FlechaDeAlcance5;
    public GameObject FlechaDeAlcance6;
    public GameObject FlechaDeAlcance7;
    public GameObject FlechaDeAlcance8;
    public GameObject FlechaDeAlcance9;
    public GameObject FlechaDeAlcance10;
    public GameObject FlechaDeAlcance11;
    public GameObject FlechaDeAlcance12;
    public bool Rebotando;
    public Camera camara2;
    /// <summary>
    /// The rotation last written by RotarPersonaje.
    /// </summary>
    private Quaternion m_OriginalRotation;
    private Vector3 m_FollowAngles;
    public int acercamientoDeseado;
    public int alejamientoDeseado;
    public bool variableBoleana;
    public GameObject LuzDeColor;
    public bool TerminoLaAnimacion;
    public GameObject DialogoPredica;
    /// <summary>
    /// Latches to true the first time the body falls faster than 15 units per second.
    /// </summary>
    public bool SeEstanApretandoLosBotonesDeMovimientos;
    public bool ActivadorDePasos;
    /// <summary>
    /// Checkpoint that FuncionRevivir teleports to. Start sets it to the spawn point, and
    /// FuncionDeGuardadoDePosicion overwrites it.
    /// </summary>
    public Vector2 posicionGuardado;
    public bool DuplicadorDePuntos;
    /// <summary>
    /// Call counter for FuncionDialogos, cycling from 0 to 50.
    /// </summary>
    public int variabledeDialogos;
    public bool HabraSonidoAlCaer;
    public GameObject gotaSplash;
    /// <summary>
    /// The newest controller wins: an older instance's whole GameObject is destroyed, rather than
    /// this one.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(instance.gameObject);
            instance = this;
        }

        // Must come before the next line, because MaxImpulso is only loaded from the save state
        // here. Without it the charge would be filled to a stale value.
        SeleccionadorDeDatos();
        // The player starts each level with a full dash charge.
        Impulso = MaxImpulso;
        Municiones = SaveManager.instance.state.MunicionesIniciales;





    }

    void Start()
    {
        // The spawn point is the first checkpoint, so dying before reaching any checkpoint revives
        // the player here.
        posicionGuardado = transform.position;
        DuplicadorDePuntos = false;
        // These assignments replace any damage values set in the Inspector.
        DañoSalto = 50f;
        DañoImbestida = 100f;
        DañoPelota = 100f;
        time = 0;
        rb2d = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        spr = GetComponent<SpriteRenderer>();
        camara = GameObject.FindWithTag("MainCamera");
        // Both Izquierdar and Derechar start false, so this call hides both ladder buttons.
        ActivadorYDesactivadorDeBotonesDeEscalar();
        funcionBolsito();

        FuncionesMuniciones();
        Canvas.instance.BotonAtaque2.GetComponent<Image>().enabled = true;
        camara2 = camara.GetComponent<Camera>();
        m_OriginalRotation = transform.localRotation;
        AudioManager.instance.FuncionLecturaBiblia(false);
    }
    void Update()
    {
        // Only latches the fall flag on the first fast fall, when downward speed reaches 15 units
        // per second or more.
        if (rb2d.velocity.y <= -15f)
        {
            if (HabraSonidoAlCaer == false)
            {
                HabraSonidoAlCaer = true;
            }
        }
        // A full-strength horizontal press, exactly -1 or +1, cancels Bible reading and gives
        // control back.
        if (CnControls.CnInputManager.GetAxis("Horizontal") == -1 || CnControls.CnInputManager.GetAxis("Horizontal") == 1)
        {


            if (anim.GetBool("LeyendoBiblia"))
            {
                anim.SetBool("LeyendoBiblia", false);
                AudioManager.instance.FuncionLecturaBiblia(false);
                movement = true;
            }
        }
        time += Time.deltaTime;
        anim.SetFloat("Speed", Mathf.Abs(rb2d.velocity.x));
        anim.SetBool("Grounded", grounded);

        if (grounded)
        {
            // Landing restores the air jump, so one double jump is available per airborne period.
            doubleJump = true;

        }


        if (CnControls.CnInputManager.GetButtonDown("Jump"))
        {
            
            // A jump from the ground also breaks out of reading and unlocks movement. The physics
            // impulse itself waits for FixedUpdate.
            if (grounded)
            {
                movement = true;
                jump = true;
                doubleJump = true;
                anim.SetBool("LeyendoBiblia", false);
                AudioManager.instance.FuncionLecturaBiblia(false);
                AudioManager.instance.FuncionSalto();
            }
            else if (doubleJump)
            {
                anim.SetBool("LeyendoBiblia", false);
                AudioManager.instance.FuncionLecturaBiblia(false);
                jump = true;
                doubleJump = false;
                anim.SetBool("DobleSalto", true);
                AudioManager.instance.FuncionSalto();
            }
        }
        // The dash needs a full charge, no dash already running and no ladder, preaching, water or
        // traffic-light animation.
        if (CnControls.CnInputManager.GetButton("Fire2") || BotonDeAtaqueEspecialPresionado) {

            // Once AtaqueEspecial sets the AtaqueEspecial bool, this check fails, so holding the
            // button does not restart the dash every frame.
            if (Impulso >= MaxImpulso && anim.GetBool("AtaqueEspecial") == false && anim.GetBool("Escalera") == false && anim.GetBool("Predicar") == false && anim.GetBool("Agua") == false && anim.GetBool("Semaforo") == false) {
                anim.SetBool("LeyendoBiblia", false);
                AudioManager.instance.FuncionLecturaBiblia(false);
                anim.SetBool("Empujando", false);
                movement = true;
                AtaqueEspecial();

            }
        }
        // Fire1 only sets the throwing animation for the facing direction. In this class the ammo
        // is spent in TirarPelotaDeFutbol and TirarPelotaDeFutbol2.
        if (CnControls.CnInputManager.GetButton("Fire1") && time > shootRatio)
        {
            time = 0;
            if (Municiones > 0)
            {
                // A scale strictly between -Escala and +Escala matches neither facing check, so no
                // throw animation starts.
                if (transform.localScale.x >= Escala)
                {
                    anim.SetBool("Pelota", true);
                    anim.SetBool("Pelota2", false);
                    if (Municiones == 0)
                    {
                        anim.SetBool("Pelota", false);
                        anim.SetBool("Pelota2", false);
                        Canvas.instance.BotonAtaque.GetComponent<Image>().enabled = false;
                    }
                }
            }
            if (Municiones > 0)
            {
                if (transform.localScale.x <= -Escala)
                {
                    anim.SetBool("Pelota2", true);
                    anim.SetBool("Pelota", false);
                    if (Municiones == 0)
                    {
                        anim.SetBool("Pelota", false);
                        anim.SetBool("Pelota2", false);
                        Canvas.instance.BotonAtaque.GetComponent<Image>().enabled = false;
                    }
                }
            }
            if (Municiones == 0)
            {
                anim.SetBool("Pelota", false);
                anim.SetBool("Pelota2", false);
                Canvas.instance.BotonAtaque.GetComponent<Image>().enabled = false;
            }

        }
        // Releasing Fire1 stops both throw animations, whichever one was playing.
        if (CnControls.CnInputManager.GetButtonUp("Fire1"))
        {
            anim.SetBool("Pelota", false);
            anim.SetBool("Pelota2", false);
        }

        // Fire3 toggles reading. Leaving reading forces Grounded on in the Animator so the idle or
        // run state takes over.
        if (CnControls.CnInputManager.GetButtonDown("Fire3") && anim.GetBool("LeyendoBiblia"))
        {
            anim.SetBool("LeyendoBiblia", false);
            anim.SetBool("Grounded", true);
            AudioManager.instance.FuncionLecturaBiblia(false);
            movement = true;

            Canvas.instance.FuncionBotonBiblia();

        }
        else if (CnControls.CnInputManager.GetButtonDown("Fire3") && anim.GetBool("Escalera") == false)
        {
            Canvas.instance.puntajeGanado--;
            Canvas.instance.FuncionEscribir();
            anim.SetBool("LeyendoBiblia", true);
            anim.SetBool("Grounded", false);
            AudioManager.instance.FuncionLecturaBiblia(true);
            movement = false;
            Canvas.instance.FuncionBotonBiblia();
        }



    }
    void FixedUpdate()
    {

        // Walking and facing are skipped while the body is kinematic, as on ladders, during
        // interactions, at death and at victory.
        if (!rb2d.isKinematic)
        {
            anim.SetFloat("vSpeed", rb2d.velocity.y);
            if (anim.GetBool("Grounded"))
            {
                anim.SetBool("DobleSalto", false);
            }

            Vector3 fixedVelocity = rb2d.velocity;
            // Ground friction: while grounded, each physics step keeps 75% of the horizontal
            // speed, so 8 units per second becomes 6 before the new force is added.
            fixedVelocity.x *= 0.75f;
            if (grounded)
            {

                rb2d.velocity = fixedVelocity;
            }

            float h = CnControls.CnInputManager.GetAxis("Horizontal");
            if (movement == false)
            {
                h = 0;
            }
            rb2d.AddForce(Vector2.right * speed * h);
            // With maxSpeed 10, a velocity.x of 12.3 is cut to 10, and vertical velocity is left
            // alone.
            float limitedSpeed = Mathf.Clamp(rb2d.velocity.x, -maxSpeed, maxSpeed);
            rb2d.velocity = new Vector2(limitedSpeed, rb2d.velocity.y);
            // The 0.1 dead zone keeps the current facing when the stick is near the center.
            if (h > 0.1f)
            {
                transform.localScale = new Vector3(Escala, Escala, Escala);
            }
            if (h < -0.1f)
            {
                transform.localScale = new Vector3(-Escala, Escala, Escala);

            }

        }
        // The jump is outside the kinematic check, so a pending request is consumed even while
        // kinematic.
        if (jump)
        {
            // Vertical velocity is zeroed first, so every jump reaches the same height whether the
            // body was rising or falling.
            rb2d.velocity = new Vector2(rb2d.velocity.x, 0f);
            rb2d.AddForce(Vector2.up * jumpPower, ForceMode2D.Impulse);
            jump = false;

        }



    }
    /// <summary>
    /// If both flags are set, the victory branch wins. Drowning also hides the player sprite and
    /// all its attached sprites.
    /// </summary>
    public void FuncionGanadorOPerdedor()
    {
        AudioManager.instance.DetenerMusica();
        AudioManager.instance.FuncionLecturaBiblia(false);
        if (PioneroGanaste)
        {
            StartCoroutine(GanasteContador());
        }
        else if (PioneroMuerto)
        {
            // The device only vibrates when the save state does not turn vibration off.
            if (SaveManager.instance.state.SinVibracion == false) {
                Handheld.Vibrate();
            }
           
            StartCoroutine(Muerte());
            if (Ahogado)
            {
                Bolsito.GetComponent<SpriteRenderer>().enabled = false;
                LuzLinterna.GetComponent<SpriteRenderer>().enabled = false;
                Linterna.GetComponent<SpriteRenderer>().enabled = false;
                GetComponent<SpriteRenderer>().enabled = false;
                LuzDeColor.GetComponent<SpriteRenderer>().enabled = false;

            }


        }
    }
    /// <summary>
    /// The body is frozen and PioneroGanaste is set before FuncionGanadorOPerdedor runs, because
    /// that method chooses the victory branch from the flag.
    /// </summary>
    public void FuncionAnimarGanar()
    {
        rb2d.velocity = Vector2.zero;
        rb2d.isKinematic = true;
        anim.SetBool("Ganaste", true);
        PioneroGanaste = true;
        FuncionGanadorOPerdedor();
    }
    /// <summary>
    /// Spends one ball, spawns the right-facing prefab and refreshes the counter. At zero it also
    /// stops the throw animation and hides the attack button.
    /// </summary>
    void TirarPelotaDeFutbol()
    {
        if (Municiones > 0)
        {
            Municiones--;
            GameObject bullet = Instantiate(PelotaFutbol, transform.position, Quaternion.identity);
            bullet.transform.position += new Vector3(offsetX, offsetY, 0);
            FuncionesMuniciones();
            if (Municiones == 0)
            {
                anim.SetBool("Pelota", false);
                anim.SetBool("Pelota2", false);
                Canvas.instance.BotonAtaque.GetComponent<Image>().enabled = false;
            }
        }

    }
    void TirarPelotaDeFutbol2()
    {
        if (Municiones > 0)
        {
            Municiones--;
            GameObject bullet = Instantiate(PelotaFutbol2, transform.position, Quaternion.identity);
            bullet.transform.position += new Vector3(offsetX, offsetY, 0);
            FuncionesMuniciones();
            if (Municiones == 0)
            {
                anim.SetBool("Pelota", false);
                anim.SetBool("Pelota2", false);
                Canvas.instance.BotonAtaque.GetComponent<Image>().enabled = false;
            }
        }

    }
    /// <summary>
    /// Builds the quaternion directly from z and w, so the caller must pass a unit pair: z = 0 with
    /// w = 1 is upright, and sin(θ/2) with cos(θ/2) turns by θ about the z axis.
    /// </summary>
    public void RotarPersonaje(float z, float w)
    {

        m_OriginalRotation = new Quaternion(0, 0, z, w);



        // Set the local rotation of this transform based on the offset rotation
        transform.localRotation = m_OriginalRotation;
    }
    void sonidoparaataque()
    {
        AudioManager.instance.FuncionAtaquePelota();
    }
    /// <summary>
    /// The bounce is applied on the next FixedUpdate with jumpPower, like a normal jump.
    /// </summary>
    public void EnemyJump()
    {
        jump = true;
        AudioManager.instance.FuncionDañoAEnemigo(0);
    }
    /// <summary>
    /// Applied immediately rather than waiting for FixedUpdate. It also restores the double jump,
    /// so the player can jump again at the top of the launch.
    /// </summary>
    public void JumpTrampolin()
    {
        rb2d.velocity = new Vector2(rb2d.velocity.x, 0f);
        rb2d.AddForce(Vector2.up * jumpTrampolin, ForceMode2D.Impulse);
        doubleJump = true;
    }
    /// <summary>
    /// Pushes toward the facing side with a one-step force of size Impulso, then schedules
    /// Disminuidor to end the dash after DuracionDeImpulso seconds.
    /// </summary>
    public void AtaqueEspecial()
    {


        if (transform.localScale.x >= Escala && Impulso >= MaxImpulso)
        {
            BotonDeAtaqueEspecialPresionado = true;
            rb2d.AddForce(Vector2.right * Impulso, ForceMode2D.Force);
            anim.SetBool("AtaqueEspecial", true);
            AudioManager.instance.FuncionAtaqueEspecial();
            Invoke("Disminuidor", DuracionDeImpulso);
        }
        if (transform.localScale.x <= -Escala && Impulso >= MaxImpulso)
        {
            BotonDeAtaqueEspecialPresionado = true;
            rb2d.AddForce(Vector2.left * Impulso, ForceMode2D.Force);
            anim.SetBool("AtaqueEspecial", true);
            AudioManager.instance.FuncionAtaqueEspecial();
            Invoke("Disminuidor", DuracionDeImpulso);
        }
    }
    /// <summary>
    /// The hero is pushed away from the enemy's side, given by the enemy's x.
    /// </summary>
    public void EnemyKnockBack(float enemyPosX)
    {
        jump = true;
        // Mathf.Sign returns 1 for zero. An enemy at x = 5 with the player at x = 3 gives side =
        // 1, so the force is (-jumpPower, 0) and the player is thrown left. The pending jump adds
        // the upward part.
        float side = Mathf.Sign(enemyPosX - transform.position.x);
        rb2d.AddForce(Vector2.left * side * jumpPower, ForceMode2D.Impulse);
        // The red tint stays until EnableMovement, but Golpeado starts writing white colors after
        // 0.1 seconds.
        spr.color = new Color(1f, 0f, 0f);
        AudioManager.instance.FuncionDañoAPersonaje();
        movement = false;
        // Control returns after 0.7 seconds, while the blinking in Golpeado lasts about 2 seconds.
        Invoke("EnableMovement", 0.7f);
        Recuperandose = true;

        StartCoroutine(Golpeado());
    }
    public void DañoRecibido(float DañoCausado)
    {

        // The damage amount is passed on through Unity's SendMessage to a TakeDamage method on the
        // Canvas object.
        Canvas.instance.SendMessage("TakeDamage", DañoCausado);
    }
    public void Envenenado()
    {


        spr.color = new Color(0.0588235f, 1f, 0.0f);
        AudioManager.instance.FuncionDañoAPersonaje();


        // Movement is not locked here, but EnableMovement still runs after 0.4 seconds and resets
        // the tint to white.
        Invoke("EnableMovement", 0.4f);
        Recuperandose = true;

        StartCoroutine(Golpeado());
    }

    public void EnableMovement()
    {
        movement = true;
        spr.color = Color.white;
    }
    public void UpdateMunicionesText()
    {
        // Shown as, for example, "x3" for three balls.
        Canvas.instance.textoMuniciones.text = "x" + Municiones;
    }
    public void Muerto()
    {
        anim.SetBool("Muerto", true);
        movement = false;
    }
    /// <summary>
    /// Ends a dash. The spent charge goes back to the Canvas through TakeEnergia, with a positive
    /// sign, before Impulso is zeroed. Because Impulso is then below MaxImpulso,
    /// AcomodadordeFlechas hides every arrow.
    /// </summary>
    public void Disminuidor()
    {
        Canvas.instance.BotonAtaque2.GetComponent<Image>().enabled = false;
        Canvas.instance.TakeEnergia(Impulso);
        Impulso = 0;
        anim.SetBool("AtaqueEspecial", false);
        Particulas.SetActive(false);
        LuzDeColor.SetActive(false);
        BotonDeAtaqueEspecialPresionado = false;
        AcomodadordeFlechas();
    }
    /// <summary>
    /// Adds energy to the charge. The Canvas gets the same amount with a negative sign. Example:
    /// MaxImpulso 100, Impulso 80, energia 30 gives 110, which is clamped to 100, and the ready
    /// effects turn on.
    /// </summary>
    public void Imbestida(float energia)
    {
        if (Impulso < MaxImpulso)
        {

            Impulso += energia;

            Canvas.instance.TakeEnergia(-energia);
            Canvas.instance.BotonAtaque2.GetComponent<Image>().enabled = false;
            // Clears the arrows first. They come back below only if this gain fills the charge.
            AcomodadordeFlechas();
            Particulas.SetActive(false);
            LuzDeColor.SetActive(false);
            if (Impulso >= MaxImpulso)
            {
                Impulso = MaxImpulso;
                Canvas.instance.BotonAtaque2.GetComponent<Image>().enabled = true;
                Particulas.SetActive(true);
                LuzDeColor.SetActive(true);
                AcomodadordeFlechas();
            }


        }
        else
        {
            // Already full: the charge is not raised further, and only the ready state is shown
            // again.
            Impulso = MaxImpulso;
            Canvas.instance.BotonAtaque2.GetComponent<Image>().enabled = true;
            Particulas.SetActive(true);
            LuzDeColor.SetActive(true);
            AcomodadordeFlechas();
        }
    }
    public void DesactivadorAnimacion()
    {
        anim.SetBool("DobleSalto", false);
    }
    public void agarrar()
    {
        Bolsito.SetActive(true);
        Canvas.instance.Inventario.SetActive(true);
        AudioManager.instance.FuncionAgarrar();
    }
    /// <summary>
    /// Only hides the bag and inventory when the inventory is empty. Showing them is left to
    /// agarrar.
    /// </summary>
    public void funcionBolsito()
    {
        if (InventarioManager.instance.inventario.Count == 0)
        {
            Bolsito.SetActive(false);
            Canvas.instance.Inventario.SetActive(false);
        }

    }
    public void ActivadorDeCoroutine(bool acercar, int grados)
    { 
       


     if (acercar)
        {
            
            StartCoroutine(AcercamientoCamara(grados));
        }
        else
        {
            StartCoroutine(AlejamientoCamara(grados));
        }

    }


    /// <summary>
    /// Narrows fieldOfView by one degree per step, waiting at least 0.01 seconds between steps. For
    /// example, 20 steps take a perspective camera from 60 to 40 degrees.
    /// </summary>
    public IEnumerator AcercamientoCamara(int grados)
    {
        StopCoroutine(AlejamientoCamara(0));
        for (int i = 0; i < grados; i++)
        {
            yield return new WaitForSeconds(0.01f);
            camara2.fieldOfView--;

        }


    }
    /// <summary>
    /// The mirror of AcercamientoCamara: it widens fieldOfView by one degree per step.
    /// </summary>
    public IEnumerator AlejamientoCamara(int grados)
    {
        StopCoroutine(AcercamientoCamara(0));
        for (int i = 0; i < grados; i++)
        {
            yield return new WaitForSeconds(0.01f);
            camara2.fieldOfView++;

        }


    }

    /// <summary>
    /// Power-up lasting 50 cycles of two 0.1-second waits, about 10 seconds. During it the
    /// animation speed and walking force are doubled and the special music plays.
    /// </summary>
    public IEnumerator SuperPionero()
    {
        AudioManager.instance.MusicaEspecial = true;
        AudioManager.instance.SeleccionDeMusica();
        AudioManager.instance.SuicheMusica();
        AudioManager.instance.SuicheMusica();
        anim.speed = 2;
        speed = 200f;
        int i = 0;
        while (i < 50)
        {
            yield return new WaitForSeconds(0.1f);
            // The flash color depends on the chosen character, 0 to 3. Any other index reuses
            // whatever alpha held before.
            if (SaveManager.instance.state.PersonajeElegido == 0)
            {
                alpha = new Color((109.0f / 255.0f), (132.0f / 255.0f), (255.0f / 255.0f), 1f);
            }
            else if (SaveManager.instance.state.PersonajeElegido == 1)
            {
                alpha = new Color((255.0f / 255.0f), (135.0f / 255.0f), (135.0f / 255.0f), 1f);
            }
            else if (SaveManager.instance.state.PersonajeElegido == 2)
            {
                alpha = new Color((151.0f / 255.0f), (255.0f / 255.0f), (158.0f / 255.0f), 1f);
            }
            else if (SaveManager.instance.state.PersonajeElegido == 3)
            {
                alpha = new Color((244.0f / 255.0f), (144.0f / 255.0f), (255.0f / 255.0f), 1f);
            }

            GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            Bolsito.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            Linterna.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            LuzLinterna.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;



            yield return new WaitForSeconds(0.1f);





            alpha = new Color(1f, 1f, 1f, 1f);
            GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            Bolsito.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            Linterna.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            LuzLinterna.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;







            i++;

        }
        StopCoroutine(SuperPionero());
        AudioManager.instance.MusicaEspecial = false;
        AudioManager.instance.SeleccionDeMusica();
        AudioManager.instance.SuicheMusica();
        AudioManager.instance.SuicheMusica();
        // Sets fixed values rather than saved ones, so any speed set in the Inspector is replaced
        // by 100.
        speed = 100f;
        anim.speed = 1;
        estados = 1;



    }
    /// <summary>
    /// Hit blinking: 10 cycles of 0.1 seconds transparent and 0.1 seconds opaque, about 2 seconds
    /// in all. Recuperandose clears only at the end.
    /// </summary>
    public IEnumerator Golpeado()
    {
        int i = 0;
        while (i < 10)
        {
            yield return new WaitForSeconds(0.1f);
            alpha = new Color(1f, 1f, 1f, 0f);
            GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            Bolsito.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            Linterna.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;


            yield return new WaitForSeconds(0.1f);





            alpha = new Color(1f, 1f, 1f, 1f);
            GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            Bolsito.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;
            Linterna.GetComponent<SpriteRenderer>().color = alpha;
            PioneroAlpha = alpha;



            i++;

        }
        StopCoroutine(Golpeado());
        Recuperandose = false;

    }
    /// <summary>
    /// Death sequence. It first freezes the body and turns both colliders into triggers, so the
    /// corpse no longer collides with the level.
    /// </summary>
    public IEnumerator Muerte()
    {
        AudioManager.instance.FuncionDañoAPersonaje();
        AudioManager.instance.SonidoDerrota();
        FlechasGlobales.SetActive(false);
        Canvas.instance.BotonAtaque.SetActive(false);
        Canvas.instance.BotonAtaque2.SetActive(false);
        Canvas.instance.BotonAtaque3.SetActive(false);
        Canvas.instance.Marcador.SetActive(false);
        anim.SetBool("Muerto", true);
        AudioManager.instance.DetenerMusica();
        circleColliderMuerto.isTrigger = true;
        CapsuleColliderMuerto.isTrigger = true;
        rb2d.isKinematic = true;
        anim.SetBool("Grounded", false);
        grounded = false;
        jump = false;
        doubleJump = false;
        movement = false;
        rb2d.velocity = Vector2.zero;

        yield return new WaitForSeconds(1f);

        movement = false;
        rb2d.isKinematic = false;
        // After one second the body becomes dynamic again and is launched upward. The camera's
        // CamaraPionero component is switched off so the view stays put while the body falls out
        // of the scene.
        rb2d.velocity = new Vector2(0, 20f);
        camara.GetComponent<CamaraPionero>().enabled = false;

        yield return new WaitForSeconds(0.5f);

        movement = false;
        rb2d.velocity = Vector2.zero;









    }
    /// <summary>
    /// Victory: hides the attack buttons and score marker, stores puntajeGanado under the key
    /// "Puntaje_Actual" and lets the Canvas compute the stars.
    /// </summary>
    public IEnumerator GanasteContador()
    {
        

            AudioManager.instance.SonidoVictoria();
            Canvas.instance.BotonAtaque.SetActive(false);
            Canvas.instance.BotonAtaque2.SetActive(false);
            Canvas.instance.BotonAtaque3.SetActive(false);
            Canvas.instance.Marcador.SetActive(false);

        AudioManager.instance.DetenerMusica();
        Canvas.instance.GuardarPuntaje("Puntaje_Actual", Canvas.instance.puntajeGanado);
        Canvas.instance.calcularestrellas();
        yield return new WaitForSeconds(1f);
    }


    public void SonidoDeInteractuar()
    {
        AudioManager.instance.FuncionAccionar();
    }
    /// <summary>
    /// The four setters below store the ladder side flags that
    /// ActivadorYDesactivadorDeBotonesDeEscalar reads.
    /// </summary>
    public void Derecha()
    {
        Derechar = true;
    }
    public void DerechaFalso()
    {
        Derechar = false;
    }
    public void Izquierda()
    {
        Izquierdar = true;
    }
    public void IzquierdaFalso()
    {
        Izquierdar = false;
    }
    /// <summary>
    /// Leaves the ladder: gravity and input come back, and the climbing sound is stopped.
    /// </summary>
    public void DesactivadorKinematic()
    {
        AudioManager.instance.FuncionUnoDos(false);
        rb2d.isKinematic = false;
        anim.SetBool("Escalera", false);
    }
    /// <summary>
    /// A kinematic body keeps this constant velocity without gravity. FixedUpdate skips input while
    /// kinematic, so only DesactivadorKinematic ends the climb.
    /// </summary>
    public void DerechaEscalar()
    {
        AudioManager.instance.FuncionUnoDos(true);
        anim.SetBool("LeyendoBiblia", false);
        AudioManager.instance.FuncionLecturaBiblia(false);
        movement = true;
        rb2d.isKinematic = true;
        rb2d.velocity = Vector2.right * velocidadY;
        anim.SetBool("Escalera", true);

    }
    public void IzquierdaEscalar()
    {
        AudioManager.instance.FuncionUnoDos(true);
        anim.SetBool("LeyendoBiblia", false);
        AudioManager.instance.FuncionLecturaBiblia(false);
        movement = true;
        rb2d.isKinematic = true;
        rb2d.velocity = Vector2.left * velocidadY;
        anim.SetBool("Escalera", true);

    }
    /// <summary>
    /// Each call flips the lantern, and its light, on or off. LinternaEncendida mirrors the shared
    /// toggle.
    /// </summary>
    public void ActivadorYDesactivadorLinterna()
    {
        variableBoleana = !variableBoleana;
        LinternaEncendida = variableBoleana;
        Linterna.SetActive(variableBoleana);
        LuzLinterna.SetActive(variableBoleana);
    }
    /// <summary>
    /// Izquierdar shows BotonArriba, and Derechar alone shows BotonAbajo. With both true, only
    /// BotonArriba is updated. With both false, the else branch hides both buttons.
    /// </summary>
    public void ActivadorYDesactivadorDeBotonesDeEscalar()
    {
        if (Izquierdar || Derechar)
        {
            if (Izquierdar)
            {
                Canvas.instance.BotonArriba.GetComponent<Image>().enabled = true;



            }
            else if (Derechar)
            {
                Canvas.instance.BotonAbajo.GetComponent<Image>().enabled = true;
            }
        }
        else if (Izquierdar == false || Derechar == false)
        {
            if (Izquierdar == false)

            {
                Canvas.instance.BotonArriba.GetComponent<Image>().enabled = false;

            }
            if (Derechar == false)
            {
                Canvas.instance.BotonAbajo.GetComponent<Image>().enabled = false;
            }
        }


    }
    /// <summary>
    /// The attack button and marker are shown only while there is ammo and the player has neither
    /// died nor won. Either way, the throw animations are reset.
    /// </summary>
    public void FuncionesMuniciones()
    {
        UpdateMunicionesText();
        if (Municiones > 0 && PioneroMuerto == false && PioneroGanaste == false)
        {
            Canvas.instance.BotonAtaque.GetComponent<Image>().enabled = true;
            Canvas.instance.Marcador.SetActive(true);
            anim.SetBool("Pelota", false);
            anim.SetBool("Pelota2", false);
        }
        else
        {
            Canvas.instance.BotonAtaque.GetComponent<Image>().enabled = false;
            Canvas.instance.Marcador.SetActive(false);
            anim.SetBool("Pelota", false);
            anim.SetBool("Pelota2", false);
        }
    }
    public void Rebote()
    {
        Rebotando = true;
    }

    public void ReboteDesactivado()
    {
        Rebotando = false;
    }

    /// <summary>
    /// Freezes the player for 4 seconds. "Predicar" also spawns the dialogue at the SeñaladorX and
    /// SeñaladorY offset. Any other string still freezes the player, but sets no animation.
    /// </summary>
    public void AccionadorInteractividad(string animacion)
    {

        rb2d.isKinematic = true;
        movement = false;
        rb2d.velocity = Vector2.zero;
        Canvas.instance.ManoClick.SetActive(false);
        if (animacion == "Predicar")
        {
            var dialogopredica = Instantiate(DialogoPredica, transform.position, Quaternion.identity);
            dialogopredica.transform.position += new Vector3(SeñaladorX, SeñaladorY, 0);
            anim.SetBool(animacion, true);
        }
        else if (animacion == "Semaforo")
        {
            anim.SetBool(animacion, true);
        }
        else if (animacion == "Agua")
        {
            anim.SetBool(animacion, true);
        }
        Invoke("FinAccionadorInteractividad", 4);
    }
    /// <summary>
    /// Clears all three interaction bools, whichever one was set, so the dash check in Update is
    /// allowed again.
    /// </summary>
    public void FinAccionadorInteractividad()
    {
        TerminoLaAnimacion = true;
        //apagar
        anim.SetBool("Predicar", false);
        anim.SetBool("Agua", false);
        anim.SetBool("Semaforo", false);
        rb2d.isKinematic = false;
        movement = true;
    }
    /// <summary>
    /// Reads this character's dash strength and duration from the per-character save arrays,
    /// indexed by PersonajeElegido.
    /// </summary>
    public void SeleccionadorDeDatos()
    {
        MaxImpulso = SaveManager.instance.state.Energia[SaveManager.instance.state.PersonajeElegido];
        DuracionDeImpulso = SaveManager.instance.state.DuracionPoder[SaveManager.instance.state.PersonajeElegido];
        AcomodadordeFlechas();

    }
    /// <summary>
    /// When the charge is full, it turns on the arrow pair chosen by exact equality with
    /// DuracionDeImpulso. A duration such as 0.25 matches no pair, so no arrows show. Pairs that
    /// are already on are not turned off in the full branch.
    /// </summary>
    public void AcomodadordeFlechas()
    {
        if (Impulso == MaxImpulso)
        {
            if (DuracionDeImpulso == 0.2f)
            {
                FlechaDeAlcance.SetActive(true);
                FlechaDeAlcance2.SetActive(true);
            }
            else if (DuracionDeImpulso == 0.3f)
            {
                FlechaDeAlcance3.SetActive(true);
                FlechaDeAlcance4.SetActive(true);
            }
            else if (DuracionDeImpulso == 0.4f)
            {
                FlechaDeAlcance5.SetActive(true);
                FlechaDeAlcance6.SetActive(true);
            }
            else if (DuracionDeImpulso == 0.5f)
            {

                FlechaDeAlcance7.SetActive(true);
                FlechaDeAlcance8.SetActive(true);
            }
            else if (DuracionDeImpulso == 0.6f)
            {
                FlechaDeAlcance9.SetActive(true);
                FlechaDeAlcance10.SetActive(true);
            }
            else if (DuracionDeImpulso == 0.7f)
            {
                FlechaDeAlcance11.SetActive(true);
                FlechaDeAlcance12.SetActive(true);
            }
        }
        else
        {
            //apagar
            FlechaDeAlcance.SetActive(false);
            FlechaDeAlcance2.SetActive(false);
            FlechaDeAlcance3.SetActive(false);
            FlechaDeAlcance4.SetActive(false);
            FlechaDeAlcance5.SetActive(false);
            FlechaDeAlcance6.SetActive(false);
            FlechaDeAlcance7.SetActive(false);
            FlechaDeAlcance8.SetActive(false);
            FlechaDeAlcance9.SetActive(false);
            FlechaDeAlcance10.SetActive(false);
            FlechaDeAlcance11.SetActive(false);
            FlechaDeAlcance12.SetActive(false);
        }
    }
    public void FuncionDeGuardadoDePosicion(Vector2 posicion)
    {

        posicionGuardado = posicion;

    }
    /// <summary>
    /// Reverses the death and drowning changes: the sprites return, the colliders become solid
    /// again and the body is teleported to posicionGuardado with zero velocity.
    /// </summary>
    public void FuncionRevivir()
    {

        Ahogado = false;
        Bolsito.GetComponent<SpriteRenderer>().enabled = true;
        LuzLinterna.GetComponent<SpriteRenderer>().enabled = true;
        Linterna.GetComponent<SpriteRenderer>().enabled = true;
        GetComponent<SpriteRenderer>().enabled = true;
        LuzDeColor.GetComponent<SpriteRenderer>().enabled = true;
        transform.position = posicionGuardado;
        PioneroMuerto = false;
        FlechasGlobales.SetActive(true);
        FuncionesMuniciones();
        anim.SetBool("Muerto", false);
        circleColliderMuerto.isTrigger = false;
        CapsuleColliderMuerto.isTrigger = false;
        rb2d.isKinematic = false;
        rb2d.velocity = Vector2.zero;
        movement = true;


    }
    /// <summary>
    /// When contact with a "move"-tagged object ends, the player is detached from any parent, so it
    /// stops being carried along.
    /// </summary>
    void OnCollisionExit2D(Collision2D obj)
    {
        if (obj.transform.tag == "move")
        {
            transform.parent = null;

        }
    }

    /// <summary>
    /// One voice line plays every ten calls. The first call plays nothing and the eleventh plays
    /// clip 0. At 50, clip 4 plays and the counter goes back to 0, so a full cycle is 51 calls.
    /// </summary>
    public void FuncionDialogos()
    {
        if(variabledeDialogos == 10)
        {
            AudioManager.instance.FuncionDialogos(0);
            variabledeDialogos++;
        }
        else if (variabledeDialogos == 20)
        {
            AudioManager.instance.FuncionDialogos(1);
            variabledeDialogos++;
        }
        else if (variabledeDialogos == 30)
        {
            AudioManager.instance.FuncionDialogos(2);
            variabledeDialogos++;
        }
        else if (variabledeDialogos == 40)
        {
            AudioManager.instance.FuncionDialogos(3);
            variabledeDialogos++;
        }
        else if (variabledeDialogos == 50)
        {
            AudioManager.instance.FuncionDialogos(4);
            variabledeDialogos = 0;
        }
        else
        {
            variabledeDialogos++;
        }
    }
}
