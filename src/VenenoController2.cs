using UnityEngine;

/// <summary>
/// Empty Unity callbacks, so attaching this component changes nothing at runtime.
/// </summary>
public class VenenoController2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
