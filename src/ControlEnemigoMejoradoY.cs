/*
 * Drives a one-hit enemy that patrols up and down instead of sideways. posicionInicial holds the
 * starting y, and while the camera sees the enemy, FixedUpdate moves the body between that y plus
 * and minus movimiento. Stomps, special attacks, estados 2 contact and Pelota hits all kill it
 * through the same sequence: variablemuerto set, drop at 0.19 s, fall through Caida at 0.2 s and
 * destruction at 1 s. A side hit from below hurts the player instead.
 */
using UnityEngine;

public class ControlEnemigoMejoradoY : MonoBehaviour{
	public float velocidad = 1;
	public float posicionInicial;
	public float movimiento = 2f;
	/// <summary>
	/// Despite the name, true means moving up; the x scale still flips at each turn.
	/// </summary>
	public bool mirandoDerecha = true;
	private Rigidbody2D rb2d;
	public float Daño = 15;
	private Animator anim;
	public GameObject Biblia;
	public GameObject particulas;
	public float Escala = 0.5f;
	public bool EstaInvisible=true;
	public float YOffset=0.3f;
	public GameObject EfectoAtacado;
	public int Accion;
	private CircleCollider2D collider;
	public bool variablemuerto;

	void Start () {
		// Vertical patrol centre: with movimiento 2, a start at y = 4 bounds the patrol between 2
		// and 6.
		posicionInicial = transform.position.y;
		collider = GetComponent<CircleCollider2D> ();
		rb2d = GetComponent<Rigidbody2D> ();
		anim = GetComponent<Animator> ();
		EstaInvisible = true;

		rb2d.velocity = (new Vector3(0,0,0));

	}

	void FixedUpdate () {

		if (EstaInvisible == false && variablemuerto == false) {
			if (mirandoDerecha == true) {
				// The turning step sets no velocity, so the last one carries into the next step.
				if (transform.position.y > posicionInicial + movimiento) {
					mirandoDerecha = false;
					transform.localScale = new Vector3 (-Escala, Escala, 0);

				} else {
					// Only y is driven; x keeps whatever the physics gave it.
					rb2d.velocity = (new Vector3 (rb2d.velocity.x, velocidad, 0));
				}
			} else {

				if (transform.position.y < posicionInicial - movimiento) {
					mirandoDerecha = true;
					transform.localScale = new Vector3 (Escala, Escala, 0);

				} else {
					rb2d.velocity = (new Vector3 (rb2d.velocity.x, -velocidad, 0));
				}
			}
		} else {
			if (variablemuerto == false) {

				rb2d.velocity = (new Vector3 (0, 0, 0));
			}
		}
	}
	void OnCollisionEnter2D(Collision2D obj){
		if (obj.transform.tag == "Pelota" && variablemuerto == false) {
			obj.gameObject.SendMessage ("EnemyJump");
			Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
			variablemuerto = true;
			// The ball is removed 0.02 s after it receives EnemyJump.
			Destroy (obj.gameObject, 0.02f);
			Invoke ("Invocador", 0.19f);
			anim.SetBool ("Muerto", true);
			Invoke ("Caida", 0.2f);
			Destroy (this.gameObject, 1f);


		}
	}

	void OnTriggerEnter2D (Collider2D col){

		if (col.gameObject.tag == "Player" && variablemuerto == false) {
			
			// The stomp threshold moves with the patrol: with the enemy at y = 2 and YOffset 0.3,
			// the player must be above 2.3.
			if (transform.position.y + YOffset < col.transform.position.y
				&& PlayerController.instance.anim.GetBool ("AtaqueEspecial") == false
				&& PlayerController.instance.PioneroMuerto == false
				&& PlayerController.instance.Recuperandose == false
				&& PlayerController.instance.movement == true
				&& PlayerController.instance.estados == 1) {

				col.SendMessage ("EnemyJump");
				Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
				variablemuerto = true;
				Invoke ("Invocador", 0.19f);
				anim.SetBool ("Muerto", true);
				Invoke ("Caida", 0.2f);
				Destroy (this.gameObject, 1f);

			} else if (PlayerController.instance.estados == 2) {
				Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
				variablemuerto = true;
				Invoke ("Invocador", 0.19f);
				anim.SetBool ("Muerto", true);
				Invoke ("Caida", 0.2f);
				Destroy (this.gameObject, 1f);

			} else if (PlayerController.instance.anim.GetBool ("AtaqueEspecial") == true) {
				Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
				col.SendMessage ("EnemyJump");
				variablemuerto = true;
				Invoke ("Invocador", 0.19f);
				anim.SetBool ("Muerto", true);
				Invoke ("Caida", 0.2f);
				Destroy (this.gameObject, 1f);
			} else if (PlayerController.instance.anim.GetBool ("LeyendoBiblia") == true) {
				
			} else {
				// Reading the Biblia makes contact harmless. Otherwise, a hit from below the
				// threshold pushes the player away from this x and deals Daño.
				if (transform.position.y + YOffset > col.transform.position.y
					&& PlayerController.instance.anim.GetBool ("AtaqueEspecial") == false
					&& PlayerController.instance.anim.GetBool ("LeyendoBiblia") == false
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

	/// <summary>
	/// Turns the corpse into a falling trigger: no solid contacts, a dynamic body and gravity 25.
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
	/// Zeroes velocity so a live enemy stops drifting once FixedUpdate no longer drives it off
	/// screen.
	/// </summary>
	void OnBecameInvisible() {
		
		EstaInvisible = true;

		rb2d.velocity = (new Vector3(0,0,0));

	}
}
