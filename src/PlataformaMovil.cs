using UnityEngine;

/// <summary>
/// Machine platform that InteractividadCuerda enables when its rope puzzle is solved. While
/// enabled it moves back and forth between where it started and the world point destino.
/// </summary>
public class PlataformaMovil : MonoBehaviour
{
    public Vector3 destino;
    public float velocidad = 2f;
    Vector3 inicio;
    bool regresando;

    void Start()
    {
        inicio = transform.position;
    }

    void FixedUpdate()
    {
        Vector3 objetivo = regresando ? inicio : destino;
        transform.position = Vector3.MoveTowards(transform.position, objetivo, velocidad * Time.deltaTime);
        // MoveTowards lands exactly on the target, so the turn happens on arrival.
        if (transform.position == objetivo)
        {
            regresando = !regresando;
        }
    }
}
