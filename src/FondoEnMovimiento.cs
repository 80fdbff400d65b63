/*
 * Keeps a static reference to the last started instance and advances a wrapping offset: pos 0.95
 * plus speed 0.1 gives 0.05.
 */
using UnityEngine;

public class FondoEnMovimiento : MonoBehaviour {


    public float speed;
    float pos;
    public static FondoEnMovimiento current;
    void Start() {
        current = this;
    }

    private void Update() {

    }

    public void Go() {
        pos += speed;
        if (pos > 1.0f) pos--;
    }
}
