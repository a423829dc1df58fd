using JalteTia.Anotadores.Distribuicao;
using JalteTia.Fachadas.Interfaces;

namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    /// <summary>
    /// Fachada de pesquisa do SPED, com a pesquisa genérica do framework.
    /// </summary>
    [ObjetoRemoto]
    public interface IFachadaPesquisaSPED : IFachadaPesquisa
    {
    }
}
