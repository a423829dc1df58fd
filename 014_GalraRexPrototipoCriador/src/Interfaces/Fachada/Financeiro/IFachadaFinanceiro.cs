/*
 * Remote contract for financial titles tied to orders and for a financial-average simulator: fetch
 * titles for one order or many, titles not associated, reverse titles, and save, query, change and
 * delete simulations.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro
{
    using System.Collections.Generic;
    using DominioProblema.DTO.Movimentacao.Representacao;
    using DominioProblema.Financeiro;
    using DradaRix.PrototipoCriador.Uteis.Enumeradores;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;

    [ObjetoRemoto]
    public interface IFachadaFinanceiro : IObjetoRemoto
    {
        IList<IConta> ObtenhaTitulosPedido(IPedido pedido);
        /// <summary>
        /// Handles a whole list of orders at once, returning the title lists grouped in a
        /// dictionary keyed by a long value.
        /// </summary>
        IDictionary<long, IList<IConta>> ObtenhaTitulosPedidos(IList<IPedido> pedidos);
        IList<IConta> ObtenhaTitulosNaoAssociados(IPedido pedidoAtual);
        bool EstornarTitulos(IList<dtoPedidoEstorno> pedidos, IList<IConta> titulos);
        IList<IContaReceber> ObtenhaDocumentosSimuladorMediaFinanceira(string valor, EFiltrosPesquisa filtro);
        long SalveSimucaoMediaFinanceira(IMediaFinanceira mediaFinanceira);
        IList<IMediaFinanceira> ObtenhaSimuladorMediaFinanceira(string valor, EFiltrosPesquisa filtro);
        bool AltereSimuladorMediaFinanceira(IMediaFinanceira simuladorMedia);
        bool ExcluaSimuladorMediaFinanceira(IMediaFinanceira simuladorMedia);
    }
}
