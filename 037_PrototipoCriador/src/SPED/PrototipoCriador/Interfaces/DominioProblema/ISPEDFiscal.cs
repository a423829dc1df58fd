namespace SPED.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// Documento SPED Fiscal e seus dois tipos: ICMS/IPI e PIS/COFINS.
    /// </summary>
    public interface ISPEDFiscal : IDocumentoSPED
    {
    }

    public interface ISPED_ICMS : ISPEDFiscal
    {
    }

    public interface ISPED_PISCOFINS : ISPEDFiscal
    {
    }
}
