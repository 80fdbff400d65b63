using UnityEngine;

/// <summary>
/// Level exit: touching it plays the win animation, and the victory screen appears 4 s later.
/// </summary>
public class PasadordeNiveles : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D _Collision)
    {
        if (_Collision.transform.tag == "Player")
        {
            PlayerController.instance.FuncionAnimarGanar();
            // Every contact schedules another Victoria call.
            Invoke("Victoria", 4f);
        }
    }

    public void Victoria()
    {
        Canvas.instance.FuncionVictoria();
    }
}
