/*
 * Drives the instructions screen: Start starts music on a first visit, then clears the first-visit
 * flag and resets the saved page. Update fades the first CanvasGroup found from opaque to clear,
 * and after IrANiveles it hides Panel, sets ADondeDeboir to 5 and activates Cargador.
 */
using UnityEngine;
using EasyGoogleMobileAds.Api;

public class CanvasInstrucciones : MonoBehaviour
{
    CanvasGroup fadeGroup;
    private float fadeInSpeed = 1.0f;
    public int variable;
    public GameObject Cargador;
    public int SuicheDeNegro;
    public GameObject Panel;

    void Start()
    {
        Time.timeScale = 1;
        fadeGroup = FindObjectOfType<CanvasGroup>();
        fadeGroup.alpha = 1;
        // PrimeraVez is read before FuncionPrimeraVez(false) clears it; swapping these steps would
        // stop the music from ever starting here.
        if (SaveManager.instance.state.PrimeraVez)
        {
            AudioManager.instance.SeleccionDeMusica();
            AudioManager.instance.SuicheMusica();
        }
        SaveManager.instance.FuncionPrimeraVez(false);
        SaveManager.instance.FuncionPaginaInstrucciones(0);
        System.GC.Collect();
    }


    void Update()
    {
        if (SuicheDeNegro == 0)
        {
            // Fades over 1/fadeInSpeed seconds: at 0.25 s after load the alpha is 0.75.
            fadeGroup.alpha = 1 - Time.timeSinceLevelLoad * fadeInSpeed;
            if (fadeGroup.alpha == 0) { SuicheDeNegro = 1; }
        }
        else if (SuicheDeNegro > 1)
        {
            Panel.SetActive(false);
            if (SuicheDeNegro == 2)
            {
                SaveManager.instance.ADondeDeboir = 5;
                Cargador.SetActive(true);
            }


        }
    }

    public void IrANiveles()
    {
        SuicheDeNegro = 2;
    }

    public void MovimientodeFlechas()
    {
        AudioManager.instance.FuncionBotonBurbuja();
    }

    public void MostrarIntersticial()
    {
        if (SaveManager.instance.state.IntentoIntercencial == 20)
        {
            EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial();
            SaveManager.instance.FuncionResetearIntentosIntercencial();
        }
        else
        {
            SaveManager.instance.FuncionIntentosIntercencial();
        }
    }
}
