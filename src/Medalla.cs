/*
 * Shows a bronze, silver or gold medal with its frame for one tracked action, based on the saved
 * count at index Accion. The tiers are decided once, in Start, by comparing that count against
 * three thresholds. Below bronze, the image is tinted black and every medal and frame is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class Medalla : MonoBehaviour
{
    public GameObject MedallaBronce;
    public GameObject MedallaPlata;
    public GameObject MedallaOro;

    public GameObject MarcoBronce;
    public GameObject MarcoPlata;
    public GameObject MarcoOro;

    public Image image;

    /// <summary>
    /// Index into SaveManager's CantidadDeAccionesRealizadas array, which must have an entry at
    /// this position.
    /// </summary>
    public int Accion;
    /// <summary>
    /// Minimum counts per tier, compared in the order bronze, silver, gold.
    /// </summary>
    public int ParaBronce;
    public int ParaPlata;
    public int ParaOro;

    void Start()
    {
        configuracion();
    }

    private void configuracion()
    {
        int CantidadDeAccionesRealizadas = SaveManager.instance.state.CantidadDeAccionesRealizadas[Accion];

        // Each branch sets all six objects, so the result does not depend on their starting state
        // in the scene.
        if (CantidadDeAccionesRealizadas < ParaBronce)
        {
            
            image.color = Color.black;

            MedallaBronce.SetActive(false);
            MarcoBronce.SetActive(false);

            MedallaPlata.SetActive(false);
            MarcoPlata.SetActive(false);

            MedallaOro.SetActive(false);
            MarcoOro.SetActive(false);

        }
        else if (CantidadDeAccionesRealizadas >= ParaBronce && CantidadDeAccionesRealizadas < ParaPlata)
        {
            image.color = Color.white;

            MedallaBronce.SetActive(true);
            MarcoBronce.SetActive(true);

            MedallaPlata.SetActive(false);
            MarcoPlata.SetActive(false);

            MedallaOro.SetActive(false);
            MarcoOro.SetActive(false);
        }

        else if (CantidadDeAccionesRealizadas >= ParaPlata && CantidadDeAccionesRealizadas < ParaOro)
        {
            image.color = Color.white;

            MedallaPlata.SetActive(true);
            MarcoPlata.SetActive(true);

            MedallaBronce.SetActive(false);
            MarcoBronce.SetActive(false);

            MedallaOro.SetActive(false);
            MarcoOro.SetActive(false);
        }

        else if (CantidadDeAccionesRealizadas >= ParaOro)
        {
            image.color = Color.white;


            MedallaOro.SetActive(true);
            MarcoOro.SetActive(true);

            MedallaBronce.SetActive(false);
            MarcoBronce.SetActive(false);

            MedallaPlata.SetActive(false);
            MarcoPlata.SetActive(false);
        }

    }



}
