/*
 * Loads a scene asynchronously behind a loading screen, showing progress as a slider and as
 * percentage text. The target index comes from SaveManager when a GameManager-tagged object
 * exists, and is scene 2 otherwise. Once the percentage reaches 100, the text is hidden a second
 * later and Preparandonos is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelLoander : MonoBehaviour
{

    public GameObject loadingScreen;
    public Slider slider;
    public Text text;
    public float progreso;

    public GameObject manager;
    public GameObject Preparandonos;
    public int variable;

    public void Start()
    {
        // Sets normal time so that the one-second Invoke delay below runs even if time was stopped
        // earlier.
        Time.timeScale = 1;

        manager = GameObject.FindWithTag("GameManager");


        if (manager == null)
        {
            variable = 2;

        }
        else
        {
            variable = SaveManager.instance.ADondeDeboir;
        }

        StartCoroutine(LoadAsynchronously(variable));

    }
    IEnumerator LoadAsynchronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);
        loadingScreen.SetActive(true);
        while (!operation.isDone)
        {
            // Async load progress holds at 0.9 until activation, so dividing by 0.9 fills 0 to 1.
            // For example, 0.45 becomes 0.5, shown as 50%.
            float progress = Mathf.Clamp01(operation.progress / .9f);
            slider.value = progress;
            progreso = progress * 100f;

            // Splits the percentage into hundreds and remainder: 57 gives 0 and 57, shown as two
            // digits, and 100 gives 1 and 0, printed as 1 followed by 00.
            int centenas = (int)progreso / 100;
            int resto = (int)progreso % 100;

            if (centenas < 1 && resto < 10)
            {
                text.text = resto.ToString("0") + "%";
            }
            else if (centenas < 1 && resto > 9)
            {
                text.text = resto.ToString("00") + "%";
            }
            else
            {
                text.text = centenas.ToString(string.Empty) + string.Empty + resto.ToString("00") + "%";
                // This Invoke is scheduled again on every frame spent at 100% until the load
                // finishes.
                Invoke("funcionDisimular", 1);
            }
            yield return null;
        }

    }
    void funcionDisimular()
    {
        text.enabled = false;
        Preparandonos.SetActive(true);

    }

}
