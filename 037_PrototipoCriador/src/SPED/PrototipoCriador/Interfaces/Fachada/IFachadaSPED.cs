/*
 * Facade contract that loads a layout into a document, populates the document's data and exposes
 * two record counters.
 */
using BRIREVAN.InterfacesNegocio;
using JalteTia.Distribuicao.Interfaces;

namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    public interface IFachadaSPED: IObjetoRemoto
    {
        void CarregarLayout(string layout, IDocumento documento);

        void PopularDados(IDocumento documento);

        long RegistrosProcessados { get; }

        long NumeroRegistrosProcessados { get; }
    }
}
