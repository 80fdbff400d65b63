/*
 * Starts from the logo scene with no saved prefs, skips the intro, and checks one frame reaches
 * the loading scene, the next the menu, which after 1.1 s shows zero gold.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ArranquePruebas
{
    [Fact]
    public void ElLogoPasaPorLaCargaAlMenu()
    {
        PlayerPrefs.DeleteAll();
        Escenas.Iniciar(Escenas.Logo);
        Object.FindObjectOfType<LogoIntro>().PasarALaSiguienteScena();
        Motor.Cuadro();
        Assert.Equal(Escenas.Carga, SceneManager.GetActiveScene().buildIndex);
        Motor.Cuadro();
        Assert.Equal(Escenas.Menu, SceneManager.GetActiveScene().buildIndex);
        Motor.Segundos(1.1f);
        CanvasMenu menu = Object.FindObjectOfType<CanvasMenu>();
        Assert.Equal(1, menu.SuicheDeNegro);
        Assert.Equal("0", menu.goldText.text);
    }
}
