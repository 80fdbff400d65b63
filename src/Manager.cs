/*
 * Keeps a single Manager across scene loads, reachable through Instance, and any later copy
 * destroys its own object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Manager : MonoBehaviour
{
    public static Manager Instance { get; set; }
    public int currentLevel;
    public string IndicadorLevel;

    public int NivelACargar = 1;
    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(this);
    }
}
