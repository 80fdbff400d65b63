/// <summary>
/// Groups string constants that name achievements and leaderboards, with the achievement_ or
/// leaderboard_ prefix telling the two kinds apart, so callers use these members instead of
/// repeating the identifier text.
/// </summary>
public static class GPGSIds //GPG IDs to access games achievements and leaderboards
{
    public const string achievement_comunicador = "ACHIEVEMENT_ID_COMUNICADOR";
    public const string achievement_seguidor_de_la_cruz = "ACHIEVEMENT_ID_SEGUIDOR_DE_LA_CRUZ";
    public const string achievement_nacionalista = "ACHIEVEMENT_ID_NACIONALISTA";
    public const string achievement_imparable = "ACHIEVEMENT_ID_IMPARABLE";
    /// <summary>
    /// Because these are const, their values are copied into consuming code at compile time, so
    /// changing one means rebuilding the assemblies that use it.
    /// </summary>
    public const string leaderboard_niveles_alcanzados = "LEADERBOARD_ID_NIVELES_ALCANZADOS";
    public const string achievement_acutico = "ACHIEVEMENT_ID_ACUATICO";
    public const string achievement_ecolgico = "ACHIEVEMENT_ID_ECOLOGICO";
    public const string achievement_buen_samaritano = "ACHIEVEMENT_ID_BUEN_SAMARITANO";
    public const string leaderboard_estrellas_encontradas = "LEADERBOARD_ID_ESTRELLAS_ENCONTRADAS";
    public const string achievement_vencedor_del_mal = "ACHIEVEMENT_ID_VENCEDOR_DEL_MAL";
    public const string achievement_guarda_bosque = "ACHIEVEMENT_ID_GUARDA_BOSQUE";
    public const string achievement_experto_en_cuerdas = "ACHIEVEMENT_ID_EXPERTO_EN_CUERDAS";
    public const string achievement_enciende_llamas = "ACHIEVEMENT_ID_ENCIENDE_LLAMAS";
    public const string achievement_predicador = "ACHIEVEMENT_ID_PREDICADOR";
    public const string leaderboard_medallas_de_oro = "LEADERBOARD_ID_MEDALLAS_DE_ORO";
}
