using UnityEngine;

/// <summary>
/// Level exit: touching it plays the win animation, and the victory screen appears 4 s later.
/// </summary>
public class PasadordeNiveles : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D _Collision)
    {
        // Only the first contact wins; a bounce back onto the exit does nothing.
        if (_Collision.transform.tag == "Player" && PlayerController.instance.PioneroGanaste == false)
        {
            PlayerController.instance.FuncionAnimarGanar();
            Invoke("Victoria", 4f);
        }
    }

    public void Victoria()
    {
        Canvas.instance.FuncionVictoria();
    }
}
