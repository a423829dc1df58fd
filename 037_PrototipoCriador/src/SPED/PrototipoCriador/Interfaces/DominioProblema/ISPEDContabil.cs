/*
 * Accounting-document contract with the same layout, fill and record-count members as
 * IDocumentoSPED, declared separately rather than inherited.
 */
using BRIREVAN.InterfacesNegocio;

namespace SPED.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ISPEDContabil : IDocumento, IInformacaoDigital
    {
        void Iniciar(string layout);
        void Preencher();
        long RegistrosProcessados { get; }
        long NumeroRegistrosProcessar { get; }
    }
}
