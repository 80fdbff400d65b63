/*
 * On each enable, spawns the player prefab that matches the saved PersonajeElegido, then a canvas
 * and an event system. All are loaded by name from Resources and placed at this object's position.
 */
using UnityEngine;

public class InstanciadorNiveles : MonoBehaviour {


    private void OnEnable() {
        intanciadorDeNiveles();
    }

    public void intanciadorDeNiveles() {

        // Choices 0 to 3 map to Jugador, JugadorMoreno, JugadorCatira and JugadorMorena. Any other
        // value spawns no player, yet the canvas and event system are still created.
        if (SaveManager.instance.state.PersonajeElegido == 0) {
            GameObject gb = Instantiate(Resources.Load("Jugador"), transform.position, Quaternion.identity) as GameObject;
            gb.transform.position += new Vector3(0f, 0f, 0f);
        } else if (SaveManager.instance.state.PersonajeElegido == 1) {
            GameObject gb = Instantiate(Resources.Load("JugadorMoreno"), transform.position, Quaternion.identity) as GameObject;
            gb.transform.position += new Vector3(0f, 0f, 0f);
        } else if (SaveManager.instance.state.PersonajeElegido == 2) {
            GameObject gb = Instantiate(Resources.Load("JugadorCatira"), transform.position, Quaternion.identity) as GameObject;
            gb.transform.position += new Vector3(0f, 0f, 0f);
        } else if (SaveManager.instance.state.PersonajeElegido == 3) {
            GameObject gb = Instantiate(Resources.Load("JugadorMorena"), transform.position, Quaternion.identity) as GameObject;
            gb.transform.position += new Vector3(0f, 0f, 0f);
        }
        // These run on every enable, so enabling the object again creates another canvas and event
        // system.
        Instantiate(Resources.Load("Canvas"), transform.position, Quaternion.identity);
       Instantiate(Resources.Load("EventSystem"), transform.position, Quaternion.identity);


    }
}
