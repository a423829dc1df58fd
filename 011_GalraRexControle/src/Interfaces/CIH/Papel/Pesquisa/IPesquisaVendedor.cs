/*
 * Declares a vendedor search screen contract, combining IPesquisa and ITela, that returns one
 * IVendedor and takes results through write-only FonteDados.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa
{
    public interface IPesquisaVendedor : IPesquisa, ITela 
    {
        IVendedor ObtemResultado();

        /// <summary>
        /// Here the filter kind and value are read-only properties, not the ValorFiltro and
        /// TipoFiltro methods of the sibling search screens.
        /// </summary>
        EFiltrosPesquisa FiltroPesquisa { get; }
        string ValorPesquisa { get; }
        object FonteDados { set; }
    }
}
