/*
 * Forwards calls to the scene's CanvasCinematografia, found once in Start, and to AudioManager
 * sound and music methods; PasarALaOtraPantalla needs Start to have run first.
 */
using UnityEngine;


public class ConectorCinematografia : MonoBehaviour
{

    public CanvasCinematografia canvas;
    void Start()
    {
        canvas = FindObjectOfType<CanvasCinematografia>();
    }

    void PasarALaOtraPantalla()
    {
        canvas.activadorPantallaNegra();
    }
    void Sonido()
    {
        AudioManager.instance.FuncionBotonBurbuja();
    }
    void risaMalvada()
    {
        AudioManager.instance.RisaMalvada();
    }
    void risaMalvada2()
    {
        AudioManager.instance.RisaMalvada2();
    }
    void DetenerMusica()
    {
        AudioManager.instance.DetenerMusica();
    }
}
