using UnityEngine;

public class SuicheCamara : MonoBehaviour
{

    private CamaraPionero camara;

    public GameObject objetocamara;
    public bool activo;

    // Start is called before the first frame update
    void Start()
    {
        // Found once at Start. The triggers below assume a CamaraPionero exists in the scene.
        camara = FindObjectOfType<CamaraPionero>();
    }

    //Mientras este en contacto activamos o desactivamos la camara
    private void OnTriggerStay2D(Collider2D col)
    {

        if (col.gameObject.tag == "Player")
        {
            // OnTriggerStay2D repeats while the player stays inside, which keeps the camera
            // disabled until exit re-enables it.
            camara.GetComponent<CamaraPionero>().enabled = false;

        }
    }
    //si este objeto sale, se reactiva la camara
    private void OnTriggerExit2D(Collider2D col)
    {

        if (col.gameObject.tag == "Player")
        {
            camara.GetComponent<CamaraPionero>().enabled = true;

        }
    }
}
