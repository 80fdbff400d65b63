/*
 * Picks the ammo-refill sprite from the saved RecargadoresMuniciones: 3, 4, 5 and 6 map to
 * variables[0] through [3], so 5 shows variables[2]. Any other value leaves the renderer's current
 * sprite.
 */
using UnityEngine;

public class ConfiguradorRecardorPelota : MonoBehaviour {
    public Sprite[] variables;
    public int Pelotas;

    private void Start()
    {
        Pelotas = SaveManager.instance.state.RecargadoresMuniciones;
        if (Pelotas == 3) {
            GetComponent<SpriteRenderer>().sprite = variables[0];
        } else if(Pelotas == 4){
            GetComponent<SpriteRenderer>().sprite = variables[1];
        } else if(Pelotas == 5){
            GetComponent<SpriteRenderer>().sprite = variables[2];
        } else if(Pelotas == 6){
            GetComponent<SpriteRenderer>().sprite = variables[3];
        }
    }
}
