namespace SPED.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Número (1 = REG) dos campos do registro C100 que a geração consulta no dado pai.
    /// </summary>
    public enum EAtributosRegistroC100
    {
        C100_IND_OPER = 2,
        C100_IND_EMIT = 3,
        C100_COD_PART = 4,
        C100_COD_MOD = 5,
        C100_COD_SIT = 6
    }

    /// <summary>
    /// Número (1 = REG) dos campos do registro C460 que a geração consulta no dado pai.
    /// </summary>
    public enum EAtributosRegistroC460
    {
        C460_COD_MOD = 2,
        C460_COD_SIT = 3,
        C460_NUM_DOC = 4
    }
}
