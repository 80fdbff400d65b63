using UnityEngine;

/// <summary>
/// Trap sprung by ActivadorTrampa: it hurts the hero as an enemy contact does, with the knock-back
/// away from the trap and Daño taken from the health bar.
/// </summary>
public class NuevoDaño : MonoBehaviour
{
    public float Daño = 15f;

    public void Funcion()
    {
        // Like the enemies, a dead or still blinking hero is not hurt again.
        if (PlayerController.instance.PioneroMuerto == false && PlayerController.instance.Recuperandose == false)
        {
            PlayerController.instance.EnemyKnockBack(transform.position.x);
            PlayerController.instance.DañoRecibido(Daño);
        }
    }
}
