/*
 * Contract for financial titles tied to orders. It fetches titles per IPedido, reverses titles,
 * lists associated and unassociated ones, saves contas from a billing group, and deletes a
 * payable. It also manages IMediaFinanceira simulations.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro
{
    public interface IMapeadorFinanceiro
    {
        /// <summary>
        /// Results come back as a dictionary keyed by a long value rather than as a list ordered
        /// like the input pedidos.
        /// </summary>
        IDictionary<long, IList<IConta>> ObtenhaTitulosPedidos(IList<IPedido> pedidos);

        bool EstornarTitulos(IList<dtoPedidoEstorno> pedidos, IList<IConta> titulos);

        IList<IConta> ObtenhaTitulosNaoAssociados(IPedido pedido);

        bool ExcluirContaPagar(IContaPagar conta);

        bool SalvarContas(IGrupoItensFaturamento grupoItensFaturamento, ETipoPedido eTipoPedido);

        IList<IConta> ObtenhaTitulosAssociados(IFaturamentoPedido pedido);

        IList<IGrupoItensPedido> ObtenhaGrupoItensPedido(IPedido pedido);

        IList<IContaReceber> ObtenhaDocumentosSimuladorMediaFinanceira(string valor, EFiltrosPesquisa filtro);

        /// <summary>
        /// The simulation members form a create, read, update and delete set over IMediaFinanceira;
        /// the save returns a long, while the update and the delete report a bool.
        /// </summary>
        long SalveSimucaoMediaFinanceira(IMediaFinanceira mediaFinanceira);

        IList<IMediaFinanceira> ObtenhaSimuladorMediaFinanceira(string valor, EFiltrosPesquisa filtro);

        bool AltereSimuladorMediaFinanceira(IMediaFinanceira simuladorMedia);

        bool ExcluaSimuladorMediaFinanceira(IMediaFinanceira simuladorMedia);
    }
}
