/*
 * A persistent singleton that starts Google Play Games, the mobile ads SDK and, where supported,
 * Unity Ads. It logs an analytics event on start and loads scenes either by name or by the
 * nivelCargar build index.
 */
using GooglePlayGames;
using GoogleMobileAds.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {

    public int index;
    public int nivelCargar;
    public int escena;


    CanvasMenu canvasmenu;
    public String gameID = "YOUR_UNITY_ADS_GAME_ID";
    public String appId = "YOUR_ADMOB_APP_ID";
    public string VideoRecompensado = "rewardedVideo";
    public static GameManager instance = null;
    void Awake() {


        // The first instance survives scene loads; any later copy destroys its own object and
        // returns before initialising the services a second time.
        if (instance == null) {
            instance = this;
        } else if (instance != this) {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(this);


        PlayGamesPlatform.Activate();
        MobileAds.Initialize(appId);
        if (Advertisement.isSupported) {
            Advertisement.Initialize(gameID, false);
           
        }
        Debug.Log("Desde el inicio ya me dice que  unity ads sera : " + Advertisement.isInitialized);
        StartCoroutine(RevisadorAds());

    }
    void Start() {
        string customEventName = "AplicacionIniciada";
        var options = new Dictionary<string, object> { { "IniciarAplicacion", 1 } };
        // Sends the AplicacionIniciada event with IniciarAplicacion set to 1.
        Analytics.CustomEvent(customEventName, options);

    }
    public void LoadScene(string name) {
        SceneManager.LoadScene(name);
    }
    public void CargarPantalla() {
        // Loads by build index rather than by name.
        SceneManager.LoadScene(nivelCargar);
    }




    /// <summary>
    /// Polls every half second, logging each wait, until Unity Ads is both initialised and has an
    /// ad ready; the coroutine then ends without further action.
    /// </summary>
    public IEnumerator RevisadorAds() {
        while (!Advertisement.isInitialized || !Advertisement.IsReady()) {
            Debug.Log("Tuvo que enntrar en el contrador para decirme que unity ads sera : " + Advertisement.isInitialized);
                yield return new WaitForSeconds(.5f);
        }


    }
}
