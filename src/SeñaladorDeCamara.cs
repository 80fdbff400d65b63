using UnityEngine;

public class SeñaladorDeCamara : MonoBehaviour
{

    public float X;
    public float Y;

    void OnTriggerEnter2D(Collider2D obj)
    {
        //Si el jugador pasa se mostrara la posición de la camara donde le habremos colocado elprefab de este objeto
        if (obj.transform.tag == "Player")
        {
            // X and Y are set per instance, and each pass moves the camera there.
            CamaraPionero.instance.PosicionarCamara(X, Y);
        }
    }
}
