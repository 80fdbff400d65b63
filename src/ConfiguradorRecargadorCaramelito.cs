/*
 * Picks the health-pickup sprite from the saved RecargadoresVida: 50, 100, 150 and 200 map to
 * variables[0] through [3], so 150 shows variables[2]. Other values keep the current sprite.
 */
using UnityEngine;

public class ConfiguradorRecargadorCaramelito : MonoBehaviour {
    public Sprite[] variables;
    public float Vida;

    void Start()
    {
        Vida = SaveManager.instance.state.RecargadoresVida;
        if (Vida == 50f) {
            GetComponent<SpriteRenderer>().sprite = variables[0];
        } else if(Vida == 100f){
            GetComponent<SpriteRenderer>().sprite = variables[1];
        } else if(Vida == 150f){
            GetComponent<SpriteRenderer>().sprite = variables[2];
        } else if(Vida == 200f){
            GetComponent<SpriteRenderer>().sprite = variables[3];
        }
    }
}
