/*
 * Pickup that destroys itself when a Player-tagged collider enters its trigger.
 */
using UnityEngine;

public class Biblia : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Player")
        {
            Destroy(gameObject);           
        }
    }
}
