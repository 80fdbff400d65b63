/*
 * On any 3D trigger contact, adds one gold, saves, then destroys itself.
 */
using UnityEngine;

public class Token : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        SaveManager.instance.state.gold++;
        SaveManager.instance.Save();
        Destroy(gameObject);
    }
}
