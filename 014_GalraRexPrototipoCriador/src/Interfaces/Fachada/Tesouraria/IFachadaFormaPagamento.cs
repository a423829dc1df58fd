/*
 * Declares payment-method lookup in the same two shapes as the carrier contract. It returns one
 * IFormaPagamento by a long code, or a list matched by a string value and a fully qualified
 * DradaRix EFiltrosPesquisa filter.
 */
using System.Collections.Generic;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Tesouraria
{
    [ObjetoRemoto]
    public interface IFachadaFormaPagamento : IObjetoRemoto 
    {
        IFormaPagamento ObtenhaFormaPagamento(long codigo);

        IList<IFormaPagamento> ObtenhaFormasPagamento(string valor, DradaRix.PrototipoCriador.Uteis.Enumeradores.EFiltrosPesquisa filtro);
    }
}
