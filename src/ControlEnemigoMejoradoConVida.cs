/*
 * Drives a patrolling enemy with a health bar. It walks along x around its start, only while the
 * camera sees it. Stomps, special attacks and Pelota hits go through TakeDamage, which lowers hp,
 * rescales the bar and starts the death sequence once hp reaches zero. Contact while estados is 2
 * skips hp and kills at once. Death sets variablemuerto, spawns the drop at 0.19 s, lets the body
 * fall at 0.2 s and destroys it at 1 s.
 */
using UnityEngine;

public class ControlEnemigoMejoradoConVida : MonoBehaviour{
	public float velocidad = 1;
	public float posicionInicial;
	public float movimiento;
	public bool mirandoDerecha = true;
	private Rigidbody2D rb2d;
	public float Daño = 15;
	private Animator anim;
	/// <summary>
	/// Starts at MaxHp in Start and stays between 0 and MaxHp.
	/// </summary>
	public float hp;
	/// <summary>
	/// TakeDamage sets its x scale to hp / MaxHp, so the bar shrinks toward its pivot as damage
	/// builds up.
	/// </summary>
	public SpriteRenderer health;
	public float MaxHp = 100;   //Es usada por la barra de vida
	public float EnergiaGanable = 100;
	public GameObject Biblia;
	/// <summary>
	/// With the defaults, MaxHp 100 and DañoSalto 50 mean two stomps kill, while a special attack
	/// or a Pelota (100) kills in one hit.
	/// </summary>
	public float DañoSalto = 50;
	public float DañoImbestida = 100;
	public float DañoPelota = 100;
	private CircleCollider2D collider;
	public float Escala = 0.5f;
	public bool EstaInvisible = true;
	public GameObject particulas;
	public float YOffset = 0.3f;
	public GameObject EfectoAtacado;
	public int Accion;
	public bool variablemuerto;

	void Start () {
		hp = MaxHp;
		posicionInicial = transform.position.x;
		rb2d = GetComponent<Rigidbody2D> ();
		anim = GetComponent<Animator> ();
		EstaInvisible = true;
		rb2d.velocity = (new Vector3 (0, 0, 0));
		collider = GetComponent<CircleCollider2D> ();

	}

	void FixedUpdate () {

		// Only living enemies on screen patrol; the rest reach the else branch.
		if (EstaInvisible == false && variablemuerto == false) {
			if (mirandoDerecha == true) {



				if (transform.position.x > posicionInicial + movimiento) {
					mirandoDerecha = false;
					transform.localScale = new Vector3 (-Escala, Escala, Escala);
				} else {
					rb2d.velocity = (new Vector3 (velocidad, rb2d.velocity.y, 0));
				}
			} else {

				if (transform.position.x < posicionInicial - movimiento) {
					mirandoDerecha = true;
					transform.localScale = new Vector3 (Escala, Escala, Escala);
				} else {
					rb2d.velocity = (new Vector3 (-velocidad, rb2d.velocity.y, 0));
				}
			}
		} else {
			if (variablemuerto == false) {

				rb2d.velocity = (new Vector3 (0, 0, 0));
			}
		}
	}
	void OnCollisionEnter2D(Collision2D obj){
		if (obj.transform.tag == "Pelota" && variablemuerto==false) {
			
			obj.gameObject.SendMessage ("EnemyJump");
			Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
			// Sent to this object, so it reaches TakeDamage below; the Pelota is destroyed in the
			// same frame.
			SendMessage ("TakeDamage", DañoPelota);
			Destroy (obj.gameObject);

		}



	}

	void OnTriggerEnter2D (Collider2D col){

		if (col.gameObject.tag == "Player" && variablemuerto == false) {
			
			// A stomp damages rather than kills and leaves variablemuerto unset, so the enemy
			// keeps reacting to contacts until hp runs out.
			if (transform.position.y + YOffset < col.transform.position.y
				&& PlayerController.instance.anim.GetBool ("AtaqueEspecial") == false
				&& PlayerController.instance.PioneroMuerto == false
				&& PlayerController.instance.Recuperandose == false
				&& PlayerController.instance.movement == true
				&& PlayerController.instance.estados == 1) {

				col.SendMessage ("EnemyJump");
				Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
				gameObject.SendMessage ("TakeDamage", DañoSalto);
			

				

			} else if (PlayerController.instance.estados == 2) {
				// estados 2 bypasses hp and runs the full death sequence at once.
				Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);

				variablemuerto = true;
				Invoke ("Invocador", 0.19f);
				anim.SetBool ("Muerto", true);
				Invoke ("Caida", 0.2f);
				Destroy (this.gameObject, 1f);
					
			} else if (PlayerController.instance.anim.GetBool ("AtaqueEspecial") == true) {
				// A special attack bounces the player and deals DañoImbestida, which at the
				// defaults empties a full bar.
				col.SendMessage ("EnemyJump");
				Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
				SendMessage ("TakeDamage", DañoImbestida);


			} else if (PlayerController.instance.anim.GetBool ("LeyendoBiblia") == true) {
			

			} else if (PlayerController.instance.anim.GetBool ("AtaqueEspecial") == false && PlayerController.instance.anim.GetBool ("LeyendoBiblia") == false) {
				// Side hit, reached only when the player is neither attacking nor reading. The
				// player must be strictly below the enemy's y plus YOffset; they are then pushed
				// away from this x and take Daño.
				if (transform.position.y + YOffset > col.transform.position.y
					&& PlayerController.instance.PioneroMuerto == false
					&& PlayerController.instance.Recuperandose == false
					&& PlayerController.instance.movement == true
					&& PlayerController.instance.estados == 1) {

					col.SendMessage ("EnemyKnockBack", transform.position.x);
					col.SendMessage ("DañoRecibido", Daño);

				}
			}
		}
	}
	void Invocador(){

		Instantiate (Biblia, transform.position, Quaternion.identity);

		Instantiate (particulas, transform.position, Quaternion.identity);

		SaveManager.instance.AumentadorDeAcciones (Accion);
	}

	//Lo que aparece mas abajo es la vida
	public void TakeDamage(float amount){
		// Clamping keeps hp in range: 30 - 100 gives 0, not -70, so the exact hp == 0 check below
		// still catches overkill. A negative amount heals, but never past MaxHp.
		hp = Mathf.Clamp (hp - amount, 0, MaxHp);
		// Example: hp 50 of 100 sets the bar's x scale to 0.5.
		health.transform.localScale = new Vector2 (hp / MaxHp, 1);
		// Setting variablemuerto here makes the contact handlers ignore later hits.
		if (hp == 0) {
			variablemuerto = true;
			Invoke ("Invocador", 0.19f);
			anim.SetBool ("Muerto", true);
			Invoke ("Caida", 0.2f);
			Destroy (this.gameObject, 1f);

		}
	}

	/// <summary>
	/// Makes the collider a trigger and the body dynamic with gravity 25, so the corpse falls
	/// through solid colliders.
	/// </summary>
	void Caida(){
		
		collider.isTrigger = true;
		rb2d.isKinematic = false;
		rb2d.gravityScale = 25f;
	}
	void OnBecameVisible() {
		
		EstaInvisible =  false;
	}
	/// <summary>
	/// Zeroes velocity so a live enemy does not keep sliding once it is off screen.
	/// </summary>
	void OnBecameInvisible() {
		
		EstaInvisible = true;

		rb2d.velocity = (new Vector3(0,0,0));

	}
}
