/*
 * Picks the time-refill sprite from the saved RecargadoresTiempo: 15, 30, 45 and 60 map to
 * variables[0] through [3], so 45 shows variables[2]. Other values, including near misses, keep
 * the current sprite.
 */
using UnityEngine;

public class ConfiguradorRecardorTiempo : MonoBehaviour {

    public Sprite[] variables;
    public float tiempo;

    void Start()
    {
        tiempo = SaveManager.instance.state.RecargadoresTiempo;
        if (tiempo == 15f) {
            GetComponent<SpriteRenderer>().sprite = variables[0];
        } else if(tiempo ==30f){
            GetComponent<SpriteRenderer>().sprite = variables[1];
        } else if(tiempo == 45f){
            GetComponent<SpriteRenderer>().sprite = variables[2];
        } else if(tiempo == 60f){
            GetComponent<SpriteRenderer>().sprite = variables[3];
        }
    }
}
