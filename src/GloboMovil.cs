/*
 * A platform that stays still until the player lands on top of it, then moves toward target each
 * physics step and stops there.
 */
using UnityEngine;

public class GloboMovil : MonoBehaviour {

    public Transform target;
    public float speed;
    Vector3 start , end;
    public bool SeActivo;

    // Use this for initialization
    void Start() {
        if (target != null) {
            // Detaching target keeps the destination fixed in the world instead of letting it
            // travel with the platform.
            this.target.parent = null;
            start = this.transform.position;
            end = target.position;
        }

    }

    // Update is called once per frame
    void FixedUpdate() {
        if (target != null && SeActivo) {
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so speed is in units per
            // second.
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, target.position, step);
        }
        // Once at target, speed is zeroed so later steps move nothing.
        if (target != null && transform.position == target.position) {
            speed = 0;
        }
    }
   
       void  OnCollisionEnter2D(Collision2D obj){
         if (obj.transform.tag == "Player"){
            float offset = .9f;
                // Only a player more than 0.9 above the platform counts: with the platform at y 2,
                // the player must be above 2.9.
                if (transform.position.y + offset < obj.transform.position.y) {
                    SeActivo = true;
                }

         }
     }
}
