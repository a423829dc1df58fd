/*
 * Declares a payment-form search screen contract, combining IPesquisa and ITela, that reports the
 * filter value string and EFiltrosPesquisa kind, takes results through write-only FonteDados and
 * returns one IFormaPagamento.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Tesouraria 
{
    public interface IPesquisaFormaPagamento : IPesquisa, ITela 
    {
        IFormaPagamento ObtemResultado();
        string ValorFiltro();
        EFiltrosPesquisa TipoFiltro();
        object FonteDados { set; }
    }
}
