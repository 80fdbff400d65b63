using UnityEngine;

public class TiempoPuntoController : MonoBehaviour
{
    public GameObject Destruido;

    /// <summary>
    /// Read from the saved state at Start, so a later change to RecargadoresTiempo affects only
    /// pickups started afterwards.
    /// </summary>
    public float variableTiempo;
    // Start is called before the first frame update
    void Start()
    {
        //Damos la cantidad de aumento de tiempo que tenemos guardado del guardado de datos
        variableTiempo = SaveManager.instance.state.RecargadoresTiempo;
    }
    //Detectamos con quien se esta intentando hacer contacto
    private void OnTriggerEnter2D(Collider2D col)
    {
        // Dead players cannot collect time. The parent is destroyed, so this collider must sit on
        // a child of the pickup.
        if (col.gameObject.tag == "Player")
            if (!PlayerController.instance.PioneroMuerto)
            {
                //Creamos el efecto de destruccion
                Instantiate(Destruido, transform.position, Quaternion.identity);
                //Activamos la animacion del tiempo
                Canvas.instance.ActivadordeAnimacionTiempo();
                //Aumentamos el tiempo
                Canvas.instance.tiempo += variableTiempo;
                //Destruimos el recargador
                Destroy(transform.parent.gameObject);
            }
    }
}
