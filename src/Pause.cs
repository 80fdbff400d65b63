/*
 * Toggles a pause overlay with the P key, freezing time while it shows and restoring normal speed
 * when hidden.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    private bool active;
    public GameObject Pausa;
     void Start()
    {
        Pausa.SetActive(false);
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.P))
        {
            
            active = !active;

            Pausa.SetActive(active);

            Time.timeScale = (active) ? 0 : 1;
           
        }
    }
}
