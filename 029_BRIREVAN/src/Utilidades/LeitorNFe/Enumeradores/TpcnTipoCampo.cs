namespace BRIREVAN.Utilidades.LeitorNFe.Enumeradores
{
    /// <summary>
    /// Form in which EscritaXML.wCampo writes a field: text, integer, date, date and time, or a
    /// number with a fixed count of decimals.
    /// </summary>
    public enum TpcnTipoCampo
    {
        tcStr,
        tcInt,
        tcStrInt,
        tcDat,
        tcData,
        tcDatHor,
        tcDatahora,
        tcStrDate,
        tcDec2,
        tcDec3,
        tcDec4,
        tcDec10
    }

    /// <summary>
    /// Whether a field is required (always written, even empty) or optional (left out when empty
    /// or zero).
    /// </summary>
    public enum ObOp
    {
        Obrigatorio,
        Opcional
    }

    public enum TpcnTipoAmbiente
    {
        taProducao = 1,
        taHomologacao = 2
    }

    /// <summary>
    /// Indicador da IE do destinatário.
    /// </summary>
    public enum TpcnindIEDest
    {
        inContribuinte = 1,
        inIsento = 2,
        inNaoContribuinte = 9
    }

    /// <summary>
    /// Via de transporte internacional da DI.
    /// </summary>
    public enum TpcnTipoViaTransp
    {
        tvtMaritima = 1
    }
}
