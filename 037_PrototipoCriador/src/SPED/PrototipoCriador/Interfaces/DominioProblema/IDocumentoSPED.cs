/*
 * Contract for a SPED document that is started from a layout name, filled, and reports processed
 * and total record counts.
 */
using BRIREVAN.InterfacesNegocio;

namespace SPED.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IDocumentoSPED : IDocumento, IInformacaoDigital
    {
        void Iniciar(string layout);
        void Preencher();
        long RegistrosProcessados { get; }
        long NumeroRegistrosProcessar { get; }
    }
}
