/*
 * Runs the level-select screen. Start fades a CanvasGroup in, shows the saved star count and
 * starts music after a delay. The button handlers only set SuicheDeNegro, and Update acts on it
 * every frame: 0 means fading in and 1 means idle. Each of 2 to 5 hides Panel, writes a
 * destination code to SaveManager.instance.ADondeDeboir and activates Cargador.
 * MostrarIntersticial shows an ad once its saved counter reaches 20.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class CanvasNiveles : MonoBehaviour {
    private CanvasGroup fadeGroup;
    public int variable;
    public Text EstrellasObtenidas;
    public GameObject Cargador;
    public int SuicheDeNegro;
    public GameObject Panel;
    private float fadeInSpeed = 1f;
    
    void Start()
    {
        SaveManager.instance.FuncionPrimeraVez (false);
        // Time.timeSinceLevelLoad, which drives the fade, is scaled time, so a time scale left at
        // 0 would keep the screen black.
        Time.timeScale = 1;
        fadeGroup = FindObjectOfType<CanvasGroup> ();
        fadeGroup.alpha = 1f;
        EstrellasObtenidas.text = SaveManager.instance.state.EstrellasObtenidas.ToString () + " / " + "43";
        System.GC.Collect ();
        Invoke ("Musica", 0.5f);
    }
    void Update () {
        if (SuicheDeNegro == 0) {
            // With fadeInSpeed 1 the fade lasts about one second; for example, alpha is 0.5 at 0.5
            // s after load.
            fadeGroup.alpha = 1f - Time.timeSinceLevelLoad * fadeInSpeed;
            if (fadeGroup.alpha == 0f) {
                SuicheDeNegro = 1;
            }
        } else if (SuicheDeNegro > 1 ) {
            Panel.SetActive (false);
            if(SuicheDeNegro == 2){
                AudioManager.instance.DetenerMusica();
                SaveManager.instance.ADondeDeboir = 2;
                Cargador.SetActive(true);
            }else if(SuicheDeNegro == 3){
                SaveManager.instance.ADondeDeboir = 4;
                Cargador.SetActive(true);
            }else if (SuicheDeNegro == 4) {
                SaveManager.instance.ADondeDeboir = variable;
                Cargador.SetActive(true);
            }else if (SuicheDeNegro == 5) {
                SaveManager.instance.ADondeDeboir = 3;
                Cargador.SetActive(true);
            }
        }
    }

    public void OnLevelSelect(int currentIndex)
    {
        Manager.Instance.currentLevel = currentIndex;
        AudioManager.instance.FuncionBotonBurbuja ();
        if (currentIndex <= 9) {
            Manager.Instance.IndicadorLevel = currentIndex.ToString("0");
        } else {
            Manager.Instance.IndicadorLevel = currentIndex.ToString("00");
        }
        // The destination code is the level index plus 6, so level 3 gives 9, which state 4 writes
        // to ADondeDeboir.
        variable = currentIndex + 6;
        SuicheDeNegro = 4;
    }

    public void RegresarMenu(){
        SuicheDeNegro = 2;
    }

    public void IrAIntrucciones(){
        SuicheDeNegro = 3;
    }

    public void Cinematografia(){
        SuicheDeNegro = 5;
    }

    public void MovimientodeFlechas(){
        AudioManager.instance.FuncionBotonBurbuja ();
    }

    public void Musica() {
        if (AudioManager.instance.MusicaActiva == false) {
            AudioManager.instance.SeleccionDeMusica ();
            AudioManager.instance.SuicheMusica ();
        }
    }

    public void MostrarIntersticial() {
        // At exactly 20 the interstitial is shown and the counter is reset; any other value goes
        // to FuncionIntentosIntercencial instead.
        if (SaveManager.instance.state.IntentoIntercencial == 20) {
            EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
            SaveManager.instance.FuncionResetearIntentosIntercencial ();
        } else {
            SaveManager.instance.FuncionIntentosIntercencial ();
        }
    }
}
