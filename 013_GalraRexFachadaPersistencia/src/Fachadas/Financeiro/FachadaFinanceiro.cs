/*
 * Financial facade for orders and the financial average simulator, exposed as a remote object.
 * Each method gets a mapper from CriadorMapeadorFinanceiro.Crie and forwards to it. Only
 * ObtenhaTitulosPedido adds logic: it reuses the batch lookup for a single order and picks that
 * order's entry out of the result.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro;
using JalteTia.Anotadores.Criacao;
using JalteTia.Distribuicao;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Fachadas.Financeiro
{
    [InterfaceReferencia(typeof(IFachadaFinanceiro))]
    public class FachadaFinanceiro : ObjetoRemotoAbstrato, IFachadaFinanceiro
    {
        /// <summary>
        /// Nothing is cached: Crie is called on every public method, so no mapper state carries
        /// over between calls.
        /// </summary>
        private IMapeadorFinanceiro GetMapeadorFinanceiro()
        {
            return CriadorMapeadorFinanceiro.Crie();
        }

        /// <summary>
        /// Wraps the order in a one-element list and reads the batch result by its Identificador;
        /// for an order with Identificador 42 it returns retorno[42]. It returns null when the
        /// mapper returns null or has no key 42, so callers must handle null rather than an empty
        /// list. pedido must not be null, because Identificador is read from it.
        /// </summary>
        public IList<IConta> ObtenhaTitulosPedido(IPedido pedido)
        {
            var retorno = GetMapeadorFinanceiro().ObtenhaTitulosPedidos(new List<IPedido>() { pedido });
            return retorno != null && retorno.ContainsKey(pedido.Identificador) ? retorno[pedido.Identificador] : null; 
        }

        public IList<IConta> ObtenhaTitulosNaoAssociados(IPedido pedido)
        {
            return GetMapeadorFinanceiro().ObtenhaTitulosNaoAssociados(pedido);
        }

        /// <summary>
        /// The result maps each order Identificador to that order's titles.
        /// </summary>
        public IDictionary<long, IList<IConta>> ObtenhaTitulosPedidos(IList<IPedido> pedidos)
        {
            return GetMapeadorFinanceiro().ObtenhaTitulosPedidos(pedidos);
        }

        public bool EstornarTitulos(IList<dtoPedidoEstorno> pedidos, IList<IConta> titulos)
        {
            return GetMapeadorFinanceiro().EstornarTitulos(pedidos, titulos);
        }

        public IList<IContaReceber> ObtenhaDocumentosSimuladorMediaFinanceira(string valor, EFiltrosPesquisa filtro)
        {
            return GetMapeadorFinanceiro().ObtenhaDocumentosSimuladorMediaFinanceira(valor, filtro);
        }

        public long SalveSimucaoMediaFinanceira(IMediaFinanceira mediaFinanceira)
        {
            return GetMapeadorFinanceiro().SalveSimucaoMediaFinanceira(mediaFinanceira);
        }

        public IList<IMediaFinanceira> ObtenhaSimuladorMediaFinanceira(string valor, EFiltrosPesquisa filtro)
        {
            return GetMapeadorFinanceiro().ObtenhaSimuladorMediaFinanceira(valor, filtro);
        }

        public bool AltereSimuladorMediaFinanceira(IMediaFinanceira simuladorMedia)
        {
            return GetMapeadorFinanceiro().AltereSimuladorMediaFinanceira(simuladorMedia);
        }

        public bool ExcluaSimuladorMediaFinanceira(IMediaFinanceira simuladorMedia)
        {
            return GetMapeadorFinanceiro().ExcluaSimuladorMediaFinanceira(simuladorMedia);
        }
    }
}
