/*
 * Declares a legacy-client search screen contract, combining IPesquisa and ITela, that reports the
 * filter value string, filter kind and selected ETipoCliente, takes results through a write-only
 * object FonteDados and returns the chosen IClienteLegado.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa
{
    public interface IPesquisaClienteLegado : IPesquisa, ITela
    {
        IClienteLegado ObtemResultado();
        string ValorFiltro();
        EFiltrosPesquisa TipoFiltro();
        ETipoCliente TipoClienteSelecionado();
        object FonteDados { set; }
    }
}
