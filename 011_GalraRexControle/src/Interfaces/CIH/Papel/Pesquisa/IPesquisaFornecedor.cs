/*
 * Declares a supplier search screen contract, combining IPesquisa and ITela, that reports the
 * filter value string and EFiltrosPesquisa kind, takes results through a write-only object
 * FonteDados and returns one IFornecedor.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa 
{
    public interface IPesquisaFornecedor : IPesquisa, ITela 
    {
        IFornecedor ObtemResultado();
        string ValorFiltro();
        EFiltrosPesquisa TipoFiltro();
        object FonteDados { set; }
    }
}
