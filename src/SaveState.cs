/// <summary>
/// The saved game. SaveManager stores it as XML through Helper.Serialize, so it keeps a public
/// parameterless constructor and public fields. A new state holds the values of a first run.
/// Character arrays are indexed by PersonajeElegido: 0 Maxi, 1 Daniel, 2 Auri, 3 Esther.
/// </summary>
public class SaveState
{
    // Bibles gathered are the gold: they buy upgrades, characters and stars.
    public int gold = 0;
    // Stars to spend on character levels.
    public int TotalEstrellas = 0;
    // Stars found in levels, shown as "N / 43" on the level screen.
    public int EstrellasObtenidas = 0;
    // Stars (0 to 3) per map Level. The screen counts 43 stars at up to 3 a level, so there are
    // 15 levels, Level 0 to 14 (Level 0 is scene 6, the first after the level screen).
    public int[] EstrellasPorNiveles = new int[15];
    // Furthest level unlocked. It starts on the first map Level, 0.
    public int completedLevel = 0;

    public int PersonajeElegido = 0;
    public bool NormalComprado = true;
    public bool NegritoComprado = false;
    public bool CatiraComprado = false;
    public bool MorenaComprado = false;

    // Character level 1 to 7.
    public int[] PersonajesYsuNiveles = new int[] { 1, 1, 1, 1 };
    // Star cost to leave levels 1 to 6, indexed by level - 1. The code gives no values, so each
    // level costs its own number of stars.
    public int[] CostoDeNivelDePersonajes = new int[] { 1, 2, 3, 4, 5, 6 };
    public int[] Vida = new int[] { 100, 100, 100, 100 };
    // Dash length ("range"); PlayerController compares it with 0.2f exactly.
    public float[] DuracionPoder = new float[] { 0.2f, 0.2f, 0.2f, 0.2f };
    // Dash charge. The code gives no value; 100 is what one enemy grants (EnergiaGanable), so a
    // single kill fills it.
    public float[] Energia = new float[] { 100f, 100f, 100f, 100f };

    // Level start time in seconds.
    public float Tiempo = 120;
    public int MunicionesIniciales = 0;
    public int RecargadoresMuniciones = 3;
    public int RecargadoresTiempo = 15;
    public int RecargadoresVida = 50;

    // Count per Accion, read by the medals. GPGSIds names 12 achievements, one per action, so
    // there are 12 actions (the code uses Accion 0 to 8).
    public int[] CantidadDeAccionesRealizadas = new int[12];
    // Second count per Accion, kept by AumentadorDePuntosIndividuales; same 12 actions.
    public int[] PuntosIndividuales = new int[12];

    public bool SinMusica = false;
    public bool SinSonido = false;
    public bool SinVibracion = false;
    public bool PrimeraVez = true;
    // Interstitial ads are shown when this reaches 20.
    public int IntentoIntercencial = 0;
    public int PosicionDeLaPaginaDeInstrucciones = 0;
}
