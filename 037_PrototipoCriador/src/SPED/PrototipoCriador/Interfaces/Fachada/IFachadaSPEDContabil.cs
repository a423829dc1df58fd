/*
 * Remote accounting facade with the same layout-loading and data-population pair as IFachadaSPED,
 * but with no record counters.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using BRIREVAN.InterfacesNegocio;

namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaSPEDContabil : IObjetoRemoto
    {
        void CarregarLayout(string layout, IDocumento documento);

        void PopularDados(IDocumento documento);
    }
}
