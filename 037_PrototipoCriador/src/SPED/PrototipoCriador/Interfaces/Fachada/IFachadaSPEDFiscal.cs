namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    /// <summary>
    /// Fachadas do SPED Fiscal: ICMS/IPI e PIS/COFINS.
    /// </summary>
    public interface IFachadaSPEDFiscal : IFachadaSPED
    {
    }

    public interface IFachadaSPEDFiscalPisCofins : IFachadaSPED
    {
    }
}
