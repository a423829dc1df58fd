/*
 * Declares a transportadora search screen contract, combining IPesquisa and ITela, that reports
 * the filter value string and EFiltrosPesquisa kind, takes results through write-only FonteDados
 * and returns one ITransportadora.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa 
{
    public interface IPesquisaTransportadora : IPesquisa, ITela 
    {
        ITransportadora ObtemResultado();
        string ValorFiltro();
        EFiltrosPesquisa TipoFiltro();
        object FonteDados { set; }
    }
}
