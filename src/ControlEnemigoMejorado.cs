/*
 * Drives a patrolling enemy that dies in one hit. While the camera sees it, FixedUpdate walks it
 * left and right around the x where it started. The OnBecameVisible and OnBecameInvisible
 * callbacks set EstaInvisible, which turns that walk on and off. On contact with the player or a
 * Pelota, the state of PlayerController.instance and the relative height decide whether the enemy
 * dies or hurts the player. Every death sets variablemuerto, schedules Invocador at 0.19 s and a
 * collider change at 0.2 s, and destroys the object at 1 s, so the drop spawns before the enemy is
 * gone.
 */
using UnityEngine;

public class ControlEnemigoMejorado : MonoBehaviour{
	public float velocidad = 1;
	public float posicionInicial;
	public float movimiento = 2f;
	/// <summary>
	/// True means the next patrol step moves right (+x), and the sign of the x scale flips with it
	/// at each turn.
	/// </summary>
	public bool mirandoDerecha = true;
	private Rigidbody2D rb2d;
	public float Daño = 15;
	private Animator anim;
	public GameObject Biblia;
	private CircleCollider2D collider;
	public float Escala = 0.5f;
	public bool EstaInvisible = true;
	public GameObject particulas;
	public float YOffset=0.3f;
	/// <summary>
	/// Set in Start when the body begins kinematic; the stomp kill then switches the body to
	/// dynamic at once instead of waiting for Caida.
	/// </summary>
	public bool variable;

	public GameObject EfectoAtacado;
	/// <summary>
	/// Passed to SaveManager when the enemy's drop spawns.
	/// </summary>
	public int Accion;
	/// <summary>
	/// Set on death; it blocks any further hit and stops FixedUpdate from driving the body.
	/// </summary>
	public bool variablemuerto;

	void Start () {
		posicionInicial = transform.position.x;
		rb2d = GetComponent<Rigidbody2D> ();
		anim = GetComponent<Animator> ();
		collider = GetComponent<CircleCollider2D> ();

		// Records the kinematic setting before any death code can change it.
		if (rb2d.isKinematic == true) {
			variable = true;
		}

		EstaInvisible = true;
		rb2d.velocity = (new Vector3 (0, 0, 0));

	}

	void FixedUpdate () {

		// The patrol runs only while on screen and alive; off screen a live enemy is stopped, and a
		// dead one keeps its velocity for the fall.
		if (EstaInvisible == false && variablemuerto == false) {
			if (mirandoDerecha == true) {
				// Example: a start at x = 3 with movimiento 2 turns at x > 5 and again at x < 1.
				// The turning step sets no velocity, so the previous velocity carries over until
				// the next step.
				if (transform.position.x > posicionInicial + movimiento) {
					mirandoDerecha = false;
					transform.localScale = new Vector3 (-Escala, Escala, 0);
				} else {
					rb2d.velocity = (new Vector3 (velocidad, rb2d.velocity.y, 0));
				}
			} else {

				if (transform.position.x < posicionInicial - movimiento) {
					mirandoDerecha = true;
					transform.localScale = new Vector3 (Escala, Escala, 0);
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

	void OnTriggerEnter2D (Collider2D col){

		if (col.gameObject.tag == "Player" && variablemuerto == false) {
			
			// Stomp: the player's position must be above the enemy's y plus YOffset. With y = 1
			// and YOffset 0.3 the player needs y > 1.3; at exactly 1.3 neither this test nor the
			// side test at the end passes.
			if (transform.position.y + YOffset < col.transform.position.y
				&& PlayerController.instance.anim.GetBool ("AtaqueEspecial") == false
				&& PlayerController.instance.PioneroMuerto == false
				&& PlayerController.instance.Recuperandose == false
				&& PlayerController.instance.movement == true
				&& PlayerController.instance.estados == 1) {

				col.SendMessage ("EnemyJump");
				Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
				Invoke ("Invocador", 0.19f);
				anim.SetBool ("Muerto", true);
				if (variable == true) {
					rb2d.isKinematic = false;
					Invoke ("Caida", 0.2f);
					Destroy (this.gameObject, 1f);
				} else {
					Invoke ("Caida", 0.2f);
					Destroy (this.gameObject, 1f);
				}
				variablemuerto = true;

			} else if (PlayerController.instance.estados == 2) {
				Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
				variablemuerto = true;
				Invoke ("Invocador", 0.19f);
				anim.SetBool ("Muerto", true);
				Invoke ("Caida2", 0.2f);
				Destroy (this.gameObject, 1f);
			} else if (PlayerController.instance.anim.GetBool ("AtaqueEspecial") == true) {
				variablemuerto = true;
				col.SendMessage ("EnemyJump");
				Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);

				Invoke ("Invocador", 0.19f);
				anim.SetBool ("Muerto", true);
				Invoke ("Caida2", 0.2f);
				Destroy (this.gameObject, 1f);
			} else if (PlayerController.instance.anim.GetBool ("LeyendoBiblia") == true) {

			} else {
				// While the player reads the Biblia, no branch runs and contact does nothing.
				// Otherwise, a hit from below the y plus YOffset threshold pushes the player away
				// from this x and deals Daño.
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

	void OnCollisionEnter2D(Collision2D obj){
		if (obj.transform.tag == "Pelota" && variablemuerto == false) {
			variablemuerto = true;
			Instantiate (EfectoAtacado, this.gameObject.transform.position, Quaternion.identity);
			obj.gameObject.SendMessage ("EnemyJump");
			Destroy (obj.gameObject, 0.02f);
			Invoke ("Invocador", 0.19f);
			anim.SetBool ("Muerto", true);
			Invoke ("Caida2", 0.2f);

			Destroy (this.gameObject, 1f);


		}



	}



	/// <summary>
	/// Runs 0.19 s after death: spawns the Biblia drop and particulas at the current spot and
	/// reports Accion to SaveManager.
	/// </summary>
	void Invocador(){
		
		Instantiate (Biblia, transform.position, Quaternion.identity);
		Instantiate (particulas, transform.position, Quaternion.identity);
		SaveManager.instance.AumentadorDeAcciones (Accion);
	}
	/// <summary>
	/// Makes the collider a trigger so the corpse no longer blocks bodies. Caida2 also turns on
	/// dynamic physics with gravity 25 so the corpse drops fast.
	/// </summary>
	void Caida(){
		
		collider.isTrigger = true;
	}
	void Caida2(){
		
		collider.isTrigger = true;
		rb2d.isKinematic = false;
		rb2d.gravityScale = 25f;

	}

	void OnBecameVisible() {
		
		EstaInvisible =  false;
	}
	/// <summary>
	/// Stopping the body here keeps an off-screen enemy from drifting once FixedUpdate no longer
	/// patrols it.
	/// </summary>
	void OnBecameInvisible() {
		
		EstaInvisible = true;

		rb2d.velocity = (new Vector3(0,0,0));

	}


}
