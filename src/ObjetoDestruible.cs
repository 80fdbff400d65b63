/*
 * Turns a pushable block's contact with the player into the player's "Empujando" animation and a
 * push sound. While the player touches it from the side and holds full left or right, the
 * animation stays on and the sound is started once. In every other case, and when contact ends,
 * both are switched off.
 */
using UnityEngine;

public class ObjetoDestruible : MonoBehaviour
{
    /// <summary>
    /// Latch so FuncionUnoDos(true) is called once per push rather than every physics step.
    /// </summary>
    public bool variableBoleana;
    void OnCollisionStay2D(Collision2D _Collision)
    {
        // Example: a block at y 0 gives a cutoff of 1.3; a player at 1.0 counts as beside it, one
        // at 1.5 as standing on top.
        float offsetY = 1.3f;
        if (_Collision.transform.tag == "Player")
        {
           if (transform.position.y + offsetY > _Collision.transform.position.y)
            {
                // Only an exact value of -1 or 1 counts, so a partly tilted stick reads as not
                // pushing.
                if (CnControls.CnInputManager.GetAxis("Horizontal") == -1 || CnControls.CnInputManager.GetAxis("Horizontal") == 1)
                { 
                    PlayerController.instance.anim.SetBool("Empujando", true);
                    if (variableBoleana == false)
                    {
                        variableBoleana = true;
                        AudioManager.instance.FuncionUnoDos(true);
                    }
                }
                else
                {
                    variableBoleana = false;
                    PlayerController.instance.anim.SetBool("Empujando", false);
                    AudioManager.instance.FuncionUnoDos(false);
                }
            }
            else
            {
                variableBoleana = false;
                PlayerController.instance.anim.SetBool("Empujando", false);
                AudioManager.instance.FuncionUnoDos(false);
            }
        }
    }
     void OnCollisionExit2D(Collision2D _Collision)
    {
        if (_Collision.transform.tag == "Player")
        {
            variableBoleana = false;
            PlayerController.instance.anim.SetBool("Empujando", false);
            AudioManager.instance.FuncionUnoDos(false);
        }
    }
}
