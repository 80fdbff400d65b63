/*
 * Patrols an enemy left and right by pushing its rigidbody horizontally every physics step and
 * turning around when it stalls. Player contact is settled as either a stomp that kills the enemy
 * or a knockback.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
    private Rigidbody2D rb2d2;
    public float maxSpeed2 = 1f;
    public float speed2 = 1f;

    void Start()
    {
        rb2d2 = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        rb2d2.AddForce(Vector2.right * speed2);

        float limitspeed2 = Mathf.Clamp(rb2d2.velocity.x, -maxSpeed2, maxSpeed2);
        rb2d2.velocity = new Vector2(limitspeed2, rb2d2.velocity.y);

        // Horizontal speed near zero, as when blocked, flips the push and sets the body moving the
        // other way at speed2 units per second.
        if (rb2d2.velocity.x > -0.01f && rb2d2.velocity.x < 0.01f)
        {
            speed2 = -speed2;
            rb2d2.velocity = new Vector2(speed2, rb2d2.velocity.y);
        }

        // Moving right mirrors the sprite on x, and a speed2 of zero keeps whatever scale was last
        // set.
        if (speed2 < 0)
        {
            transform.localScale = new Vector3(1f, 1f, 1f);
        }

        else if (speed2 > 0)
        {
            transform.localScale = new Vector3(-1f, 1f, 1f);
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag== "Player")
        {
            float OffsetEnemy = -1f;
            // Stomp test: with the enemy at y 2, a player above y 1 gets the jump message and the
            // enemy is destroyed. Lower contact sends the enemy's x to the player's knockback
            // handler.
            if (transform.position.y + OffsetEnemy < col.transform.position.y)
            {
                col.SendMessage("EnemyJump");
                Destroy(gameObject);
            }
            else
            {
                col.SendMessage("EnemyKnockBack", transform.position.x);
            }
        }
    }

}
