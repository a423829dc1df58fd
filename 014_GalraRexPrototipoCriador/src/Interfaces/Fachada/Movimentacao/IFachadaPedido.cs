/*
 * Declares the order contract: saving, changing, deleting and searching orders and their items,
 * billing, building supplier, brand and pickup report data, and handling transfers and their
 * reversal. Orders pass as IPedido and are looked up by a long id. Many searches take a dictionary
 * from EFiltrosPesquisa to ValoresPesquisa. Several results feed later calls by type: billable
 * item groups go back in to update invoices, and transfer DTOs go back in to fetch their items. It
 * carries the ObjetoRemoto attribute and extends IObjetoRemoto.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Seguranca.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using JalteTia.Persistencia;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    [ObjetoRemoto]
    public interface IFachadaPedido : IObjetoRemoto
    {



        /// <summary>
        /// Returns a long, the same type that ObtenhaPedido and ExcluirPedido use to find an order.
        /// </summary>
        long SalvarPedido(IPedido pedido);
        /// <summary>
        /// Of the two AlterarPedido overloads, only this one also receives a separate list of
        /// removed IItemPedido objects. The other overload takes the order alone.
        /// </summary>
        bool AlterarPedido(IPedido pedido, IList<IItemPedido> itensExcluidos);

        bool AlterarPedido(IPedido pedido);

        bool ExcluirPedido(long id);

        /// <summary>
        /// Date-range search. It takes a list of EFiltrosPesquisa and a plain billable flag, while
        /// ObtenhaPedidos takes the finer EFiltroPedidos choice.
        /// </summary>
        IList<IPedido> ObtenhaPedidosPorData(DateTime inicial, DateTime final, List<EFiltrosPesquisa> filtro, bool obterApenasFaturaveis);
        IList<IPedido> ObtenhaPedidosPorSituacao(ESituacaoPedido situacao, bool obterApenasFaturaveis);
        IList<IPedido> ObtenhaPedidos(IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores, EFiltroPedidos apenasFaturaveis);

        IPedido ObtenhaPedido(long id);
        /// <summary>
        /// Reads items by the order's long id rather than an IPedido, with the same filter
        /// dictionary shape that ObtenhaPedidos uses.
        /// </summary>
        IList<IItemPedido> ObterItens(long idPedido, IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores);

        /// <summary>
        /// Returns IGrupoItensPedido groups, the type that AtualizeNotasFiscaisDosItensPedido
        /// accepts one at a time.
        /// </summary>
        IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturaveis(IPedido pedido);
        bool AtualizeNotasFiscaisDosItensPedido(IGrupoItensPedido grupoItens);

        #region Faturamento
        /// <summary>
        /// Billing takes a whole IFaturamentoPedido and returns a long. The next call works on a
        /// single item code instead.
        /// </summary>
        long ExecutarFaturamento(IFaturamentoPedido faturamentoPedido);
        bool MudarSituacaoDeItemPedidoParaFaturado(long codigoItemPedido);
        ICredencial ObtenhaUsuarioUltimoFaturamentoPedido(long idPedido);

        #endregion

        /// <summary>
        /// This lookup and the next share one signature, taking an IProdutoGrade and returning
        /// IQuantidadeItemPedido lists; they differ only by name.
        /// </summary>
        IList<IQuantidadeItemPedido> ObtenhaQuantidadesPadrao(IProdutoGrade produto);

        IList<IQuantidadeItemPedido> ObtenhaQuantidadesAltasPadrao(IProdutoGrade produto);

        /// <summary>
        /// The second overload adds an IFornecedor to the order argument.
        /// </summary>
        IList<IGrupoItensPedidoFornecedor> ObtenhaGrupoItensPedidoParaRelatorio(IPedido pedido);
        IList<IGrupoItensPedidoFornecedor> ObtenhaGrupoItensPedidoParaRelatorio(IPedido pedido, IFornecedor fornecedor);
        /// <summary>
        /// These calls take a list of orders, the shape the searches above return.
        /// </summary>
        IList<IResumoFornecedor> ObtenhaResumosPorFornecedor(IList<IPedido> pedidos);
        IList<IColetaResumoFornecedor> ObtenhaResumosPorFornecedorPorColeta(IList<IPedido> pedidos);
        IList<IOrdemColeta> ObtenhaOrdensColeta(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta);
        IList<IFornecedor> ObtenhaFornecedores(IList<IPedido> pedidos);

        /// <summary>
        /// Two overloads share this name. This one filters by seller, brand and supplier and
        /// returns IMarcaRelatorio. The one taking orders and criteria returns
        /// IMarcaResumoPorMarca.
        /// </summary>
        IList<IMarcaRelatorio> ObtenhaResumoPorMarcas(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor);

        IList<IFornecedorRelatorio> ObtenhaDadosRelatorioPedidosPorFornecedorPorGrade(IList<IPedido> pedidos);

        IList<IMarcaRelatorio> ObtenhaDadosRelatorioPedidosPorMarcaPorGrade(IList<IPedido> pedidos);

        IList<IMarcaResumoPorMarca> ObtenhaResumoPorMarcas(IList<IPedido> pedidos,
            IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta);

        IList<IPedido> ObtenhaPedidosPorCliente(IClienteLegado cliente);

        #region Transferência
        IList<IItemPedidoTransferencia> ObtenhaItemDeTransferencia(DTOTransferencia pedidoTransferencia);
        IList<IPedidoTransferencia> ObtenhaTransferencia(IPedido pedido);
        /// <summary>
        /// Returns DTOTransferencia values, the type ObtenhaItemDeTransferencia takes.
        /// </summary>
        IList<DTOTransferencia> ObtenhaPedTrasferenciaParaEstorno(IPedido pedido);
        IList<DTORelatorioTransferenciaDeItens> ObtenhaDadosDTORelatorioTransferencia(IPedido pedido);
        /// <summary>
        /// Reversal works either on one item or on a whole order, and both forms answer with a
        /// bool.
        /// </summary>
        bool EstornarItens(IItemPedido itemPedido);
        bool EstornarPedidoTransferencia(IPedido pedido);
        #endregion
    }
}
