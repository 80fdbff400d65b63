/*
 * Runs a cinematic scene's start and exit: Start resets time, covers the screen and starts scene
 * music. Update watches SuicheDeNegro, and once activadorPantallaNegra sets it to 2 or 3, it hides
 * Panel, stops music, writes the next destination into SaveManager.ADondeDeboir and activates
 * Cargador.
 */
using UnityEngine;
using EasyGoogleMobileAds.Api;

public class CanvasCinematografia : MonoBehaviour
{
    public CanvasGroup fadeGroup;
    private float fadeInSpeed = 1.0f;
    public GameObject Cargador;
    public int SuicheDeNegro;
    public GameObject Panel;

    void Start()
    {
        Time.timeScale = 1;
        fadeGroup.alpha = 1;
        System.GC.Collect();

        AudioManager.instance.SeleccionDeMusica();
        // Invoke finds musica by name, so renaming that method breaks playback; it runs 0.2 s
        // after SeleccionDeMusica has set the clip.
        Invoke("musica", 0.2f);
    }


    void Update()
    {
        //Funciones de pantalla Negra
        if (SuicheDeNegro == 0)
        {
            if (fadeGroup.alpha == 0) { SuicheDeNegro = 1; }
        }
        else if (SuicheDeNegro > 1)
        {
            Panel.SetActive(false);
            AudioManager.instance.DetenerMusica();
            if (SuicheDeNegro == 2)
            {
                SaveManager.instance.ADondeDeboir = 4;
                Cargador.SetActive(true);
            }
            if (SuicheDeNegro == 3)
            {
                SaveManager.instance.ADondeDeboir = 5;
                Cargador.SetActive(true);
            }
        }
    }
    public void activadorPantallaNegra()
    {

        if (SaveManager.instance.state.PrimeraVez)
        {
            SuicheDeNegro = 2;
        }
        else
        {
            SuicheDeNegro = 3;
        }
    }
    public void musica()
    {
        if (AudioManager.instance.MusicaActiva = true)
        {
            AudioManager.instance.MusicaActiva = false;
        }
        // MusicaActiva is false at this point, so the toggle ends in Play.
        AudioManager.instance.SuicheMusica();
    }


    public void MostrarIntersticial()
    {
        // Only an exact count of 20 shows the ad and resets the counter; at 19, for example,
        // FuncionIntentosIntercencial is called instead.
        if(SaveManager.instance.state.IntentoIntercencial == 20){
            EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
            SaveManager.instance.FuncionResetearIntentosIntercencial();
        }
        else{
            SaveManager.instance.FuncionIntentosIntercencial();
        }
    }
}
