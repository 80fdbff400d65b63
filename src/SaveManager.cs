using System;
using UnityEngine;

/// <summary>
/// Singleton kept across scene loads that holds the saved game. A later copy destroys its own
/// GameObject and the first instance stays. The state is read in Awake from one PlayerPrefs string
/// and every method below saves it after its change.
/// </summary>
public class SaveManager : MonoBehaviour
{
    public static SaveManager instance;
    public SaveState state;
    // Scene index the loader opens next. It is not saved.
    public int ADondeDeboir;

    private const string Clave = "save";

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(this);

        Load();
    }

    /// <summary>
    /// No save (an empty string), or one that can't be read, starts a new game.
    /// </summary>
    private void Load()
    {
        try
        {
            state = PlayerPrefs.GetString(Clave).Deserialize<SaveState>();
        }
        catch (Exception)
        {
            state = new SaveState();
        }
    }

    public void Save()
    {
        PlayerPrefs.SetString(Clave, state.Serialize());
    }

    public void SeleccionadorDePersonaje(int personaje)
    {
        state.PersonajeElegido = personaje;
        Save();
    }

    // The menu has already taken the 500 gold, so these only record the purchase.
    public void CompradorCatira(bool comprado)
    {
        state.CatiraComprado = comprado;
        Save();
    }

    public void CompradorNegrito(bool comprado)
    {
        state.NegritoComprado = comprado;
        Save();
    }

    public void CompradorMorena(bool comprado)
    {
        state.MorenaComprado = comprado;
        Save();
    }

    public void ComprarPaqueteEstrellas(int costo, int estrellas)
    {
        state.gold -= costo;
        state.TotalEstrellas += estrellas;
        Save();
    }

    // The Aumentar* upgrades take the gold and set the new value; the menu checked the gold.
    public void AumentarTiempoInicial(int costo, float tiempo)
    {
        state.gold -= costo;
        state.Tiempo = tiempo;
        Save();
    }

    public void AumentarMunicionesIniciales(int costo, int municiones)
    {
        state.gold -= costo;
        state.MunicionesIniciales = municiones;
        Save();
    }

    public void AumentarRecargadorMuniciones(int costo, int municiones)
    {
        state.gold -= costo;
        state.RecargadoresMuniciones = municiones;
        Save();
    }

    public void AumentarRecargadorTiempo(int costo, int tiempo)
    {
        state.gold -= costo;
        state.RecargadoresTiempo = tiempo;
        Save();
    }

    public void AumentarRecargadorVida(int costo, int vida)
    {
        state.gold -= costo;
        state.RecargadoresVida = vida;
        Save();
    }

    public void AumentarNivelPersonaje(int personaje, int nivel, int costoEstrellas)
    {
        state.PersonajesYsuNiveles[personaje] = nivel;
        state.TotalEstrellas -= costoEstrellas;
        Save();
    }

    public void ActualizarVida(int personaje, int vida)
    {
        state.Vida[personaje] = vida;
        Save();
    }

    public void ActualizarRango(int personaje, float rango)
    {
        state.DuracionPoder[personaje] = rango;
        Save();
    }

    public void AumentadorDeAcciones(int accion)
    {
        state.CantidadDeAccionesRealizadas[accion]++;
        Save();
    }

    public void AumentadorDePuntosIndividuales(int accion)
    {
        state.PuntosIndividuales[accion]++;
        Save();
    }

    public void AumentadorDeEstrellasPorPublicidad(int estrellas)
    {
        state.TotalEstrellas += estrellas;
        Save();
    }

    // Bibles are the gold.
    public void AumentadorDeBiblias(int biblias)
    {
        state.gold += biblias;
        Save();
    }

    public void funcionMusica()
    {
        state.SinMusica = !state.SinMusica;
        Save();
    }

    public void funcionSonido()
    {
        state.SinSonido = !state.SinSonido;
        Save();
    }

    public void funcionVibracion()
    {
        state.SinVibracion = !state.SinVibracion;
        Save();
    }

    public void FuncionPrimeraVez(bool primeraVez)
    {
        state.PrimeraVez = primeraVez;
        Save();
    }

    public void FuncionPaginaInstrucciones(int pagina)
    {
        state.PosicionDeLaPaginaDeInstrucciones = pagina;
        Save();
    }

    public void FuncionIntentosIntercencial()
    {
        state.IntentoIntercencial++;
        Save();
    }

    public void FuncionResetearIntentosIntercencial()
    {
        state.IntentoIntercencial = 0;
        Save();
    }

    /// <summary>
    /// Reports the saved progress to the leaderboards, so the one opened next shows current scores.
    /// </summary>
    public void FuncionVerificadorDeDatos()
    {
        Social.ReportScore(state.completedLevel, GPGSIds.leaderboard_niveles_alcanzados, (bool exito) => { });
        Social.ReportScore(state.EstrellasObtenidas, GPGSIds.leaderboard_estrellas_encontradas, (bool exito) => { });
    }
}
