namespace BRIREVAN.Utilidades.DocumentoFiscalEletronico.Enumeradores
{
    /// <summary>
    /// Event types of an NF-e, valued by the event code the tax authority defines.
    /// </summary>
    public enum TipoEventoNFe
    {
        CartaCorrecao = 110110,
        Cancelamento = 110111,
        ConfirmacaoOperacao = 210200,
        CienciaOperacao = 210210,
        DesconhecimentoOperacao = 210220,
        OperacaoNaoRealizada = 210240
    }
}
