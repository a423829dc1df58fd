/*
 * Serves orders and their items, billing, default quantities, report data and transfers by
 * forwarding each call to a persistence mapper. Private helpers wrap the creator calls that supply
 * the order, item, quantity, billing, report, supplier-group and supplier mappers. The transfer
 * methods near the end call the same creator directly. Nothing is stored between calls, so each
 * public method fetches its mapper afresh. The facade enforces no order among steps such as
 * reading billable item groups, updating their invoices and saving a billing. Values and nulls
 * from the mappers are returned as they come.
 */
using System;
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Relatorios;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalteTia.Seguranca.Interfaces;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaPedido : ObjetoRemotoAbstrato, IFachadaPedido, IObjetoRemoto
    {
        public long SalvarPedido(IPedido pedido)
        {
            return MapeadorPedido().Salve(pedido);
        }
        
        public bool AlterarPedido(IPedido pedido)
        {
            return MapeadorPedido().Altere(pedido);
        }

        /// <summary>
        /// This overload also hands the mapper the items removed from the order, next to the order
        /// itself.
        /// </summary>
        public bool AlterarPedido(IPedido pedido, IList<IItemPedido> itensExcluidos)
        {
            return MapeadorPedido().Altere(pedido, itensExcluidos);
        }

        /// <summary>
        /// Deletion takes only the id; the mapper's bool result is returned unchanged.
        /// </summary>
        public bool ExcluirPedido(long id)
        {
            return MapeadorPedido().Exclua(id);
        }

        /// <summary>
        /// Dates, filter list and billable-only flag reach the mapper exactly as given.
        /// </summary>
        public IList<IPedido> ObtenhaPedidosPorData(DateTime inicial, DateTime final,
                                            List<EFiltrosPesquisa> filtro, bool obterApenasFaturaveis)
        {
            return MapeadorPedido().ObtenhaPedidosPorData(inicial, final, filtro, obterApenasFaturaveis);
        }
        
        public IList<IPedido> ObtenhaPedidosPorSituacao(ESituacaoPedido situacao, bool obterApenasFaturaveis)
        {
            return MapeadorPedido().ObtenhaPedidosPorSituacao(situacao, obterApenasFaturaveis);
        }

        public IList<IPedido> ObtenhaPedidos(IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores, EFiltroPedidos filtro)
        {
            return MapeadorPedido().ObtenhaPedidos(filtrosValores, filtro);
        }

        public IPedido ObtenhaPedido(long id)
        {
            return MapeadorPedido().ObtenhaPedido(id);
        }

        /// <summary>
        /// Item queries use the item mapper, keyed by the order id plus the filter values.
        /// </summary>
        public IList<IItemPedido> ObterItens(long idPedido, IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores)
        {
            return MapeadorItemPedido().ObterItens(idPedido, filtrosValores);
        }

        /// <summary>
        /// Groups come from the order mapper, but updating their invoices below goes through the
        /// item mapper.
        /// </summary>
        public IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturaveis(IPedido pedido)
        {
            return MapeadorPedido().ObtenhaGruposItensPedidoFaturaveis(pedido);
        }

        public bool AtualizeNotasFiscaisDosItensPedido(IGrupoItensPedido grupoItens)
        {
            return MapeadorItemPedido().AtualizeNotasFiscais(grupoItens);
        }

        /// <summary>
        /// Billing is stored by calling Salve on the billing mapper; the long it returns is passed
        /// back as is.
        /// </summary>
        public long ExecutarFaturamento(IFaturamentoPedido faturamentoPedido)
        {
            return MapeadorFaturamentoPedido().Salve(faturamentoPedido);
        }

        /// <summary>
        /// The target state is fixed to ESituacaoPedido.Faturado; only the item code varies.
        /// </summary>
        public bool MudarSituacaoDeItemPedidoParaFaturado(long codigoItem)
        {
            return MapeadorItemPedido().AtualizarSituacaoItem(codigoItem, ESituacaoPedido.Faturado);
        }

        /// <summary>
        /// Reads the user of the last billing from the same kind of mapper that ExecutarFaturamento
        /// writes to.
        /// </summary>
        public ICredencial ObtenhaUsuarioUltimoFaturamentoPedido(long idPedido)
        {
            return MapeadorFaturamento().ObtenhaUsuarioUltimoFaturamentoPedido(idPedido);
        }

        /// <summary>
        /// The two default-quantity methods share one mapper call and differ only in the flag:
        /// false here, true for the high quantities below.
        /// </summary>
        public IList<IQuantidadeItemPedido> ObtenhaQuantidadesPadrao(IProdutoGrade produto)
        {
            return MapeadorQuantidadeItemPedido().ObtenhaQuantidadesPadrao(produto, false);
        }

        public IList<IQuantidadeItemPedido> ObtenhaQuantidadesAltasPadrao(IProdutoGrade produto)
        {
            return MapeadorQuantidadeItemPedido().ObtenhaQuantidadesPadrao(produto, true);
        }

        public IList<IGrupoItensPedidoFornecedor> ObtenhaGrupoItensPedidoParaRelatorio(IPedido pedido)
        {
            return MapeadorGrupoItensPedidoFornecedor().ObtenhaGruposItensPedidoPorFornecedorNotaFiscal(pedido);
        }

        /// <summary>
        /// Same grouping as above, with the supplier also passed to the mapper.
        /// </summary>
        public IList<IGrupoItensPedidoFornecedor> ObtenhaGrupoItensPedidoParaRelatorio(IPedido pedido, IFornecedor fornecedor)
        {
            return MapeadorGrupoItensPedidoFornecedor().ObtenhaGruposItensPedidoPorFornecedorNotaFiscal(pedido, fornecedor);
        }

        /// <summary>
        /// The report methods from here on hand the order list they are given straight to the
        /// reports mapper, except ObtenhaFornecedores, which uses the supplier mapper.
        /// </summary>
        public IList<IResumoFornecedor> ObtenhaResumosPorFornecedor(IList<IPedido> pedidos)
        {
            return MapeadorRelatoriosPedido().ObtenhaResumosPorFornecedor(pedidos);
        }

        public IList<IColetaResumoFornecedor> ObtenhaResumosPorFornecedorPorColeta(IList<IPedido> pedidos)
        {
            return MapeadorRelatoriosPedido().ObtenhaResumosPorFornecedorPorColeta(pedidos);
        }

        public IList<IOrdemColeta> ObtenhaOrdensColeta(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
        {
            return MapeadorRelatoriosPedido().ObtenhaOrdensColeta(pedidos,criteriosDaConsulta);
        }

        public IList<IFornecedor> ObtenhaFornecedores(IList<IPedido> pedidos)
        {
            return MapeadorFornecedor().ObtenhaFornecedores(pedidos);
        }

        /// <summary>
        /// Two overloads with different results: this one works over a list of orders and query
        /// criteria, while the next takes a seller, a brand and a supplier and returns
        /// IMarcaRelatorio items.
        /// </summary>
        public IList<IMarcaResumoPorMarca> ObtenhaResumoPorMarcas(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
        {
            return MapeadorRelatoriosPedido().ObtenhaResumoPorMarcas(pedidos, criteriosDaConsulta);
        }

        public IList<IMarcaRelatorio> ObtenhaResumoPorMarcas(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor)
        {
            return MapeadorRelatoriosPedido().ObtenhaResumoPorMarcas(vendedor, marca, fornecedor);
        }

        public IList<IFornecedorRelatorio> ObtenhaDadosRelatorioPedidosPorFornecedorPorGrade(IList<IPedido> pedidos)
        {
            return MapeadorRelatoriosPedido().ObtenhaDadosRelatorioPedidosPorFornecedorPorGrade(pedidos);
        }

        public IList<IMarcaRelatorio> ObtenhaDadosRelatorioPedidosPorMarcaPorGrade(IList<IPedido> pedidos)
        {
            return MapeadorRelatoriosPedido().ObtenhaDadosRelatorioPedidosPorMarcaPorGrade(pedidos);
        }

        /// <summary>
        /// Orders of a client also come from the order mapper, which receives the client object
        /// itself.
        /// </summary>
        public IList<IPedido> ObtenhaPedidosPorCliente(IClienteLegado cliente)
        {
            return MapeadorPedido().ObtenhaPedidosPorCliente(cliente);
        }

        private IMapeadorFornecedor MapeadorFornecedor()
        {
            return CriadorMapeadorFornecedor.Crie();
        }
        private IMapeadorGrupoItensPedidoFornecedor MapeadorGrupoItensPedidoFornecedor()
        {
            return CriadorMapeadoresPedido.CrieMapeadorGrupoItensPedidoFornecedor();
        }

        private IMapeadorQuantidadeItemPedido MapeadorQuantidadeItemPedido()
        {
            return CriadorMapeadoresPedido.CrieMapeadorQuantidadeItemPedido();
        }

        private IMapeadorPedido MapeadorPedido()
        {
            return CriadorMapeadoresPedido.CrieMapeadorPedido();
        }

        /// <summary>
        /// Unlike the other helpers this one is public, so callers outside the facade can get an
        /// item mapper through it.
        /// </summary>
        public IMapeadorItemPedido MapeadorItemPedido()
        {
            return CriadorMapeadoresPedido.CrieMapeadorItemPedido();
        }

        /// <summary>
        /// This helper and MapeadorFaturamento below make the same creator call,
        /// CrieMapeadorFaturamento.
        /// </summary>
        private IMapeadorFaturamentoPedido MapeadorFaturamentoPedido()
        {
            return CriadorMapeadoresPedido.CrieMapeadorFaturamento();
        }

        private IMapeadorFaturamentoPedido MapeadorFaturamento()
        {
            return CriadorMapeadoresPedido.CrieMapeadorFaturamento();
        }

        private IMapeadorRelatoriosPedido MapeadorRelatoriosPedido()
        {
            return CriadorMapeadoresPedido.CrieMapeadorRelatorios();
        }

        /// <summary>
        /// Only the PedidoTransferencia held by dto reaches the mapper; a null dto throws
        /// NullReferenceException.
        /// </summary>
        public IList<IItemPedidoTransferencia> ObtenhaItemDeTransferencia(DTOTransferencia dto)
        {
            return CriadorMapeadoresPedido.CrieMapeadorItemPedido().ObtenhaItemDeTransferencia(dto.PedidoTransferencia);
        }

        /// <summary>
        /// The transfer methods from here to the end skip the private helpers and call
        /// CriadorMapeadoresPedido directly, using the same order and item mappers.
        /// </summary>
        public IList<IPedidoTransferencia> ObtenhaTransferencia(IPedido pedido)
        {
            return CriadorMapeadoresPedido.CrieMapeadorPedido().ObtenhaTransferencia(pedido);
        }

        public IList<DTOTransferencia> ObtenhaPedTrasferenciaParaEstorno(IPedido pedido)
        {
            return CriadorMapeadoresPedido.CrieMapeadorPedido().ObtenhaPedTrasferenciaParaEstorno(pedido);
        }

        public IList<DTORelatorioTransferenciaDeItens> ObtenhaDadosDTORelatorioTransferencia(IPedido pedido)
        {
            return CriadorMapeadoresPedido.CrieMapeadorPedido().ObtenhaDadosDTORelatorioTransferencia(pedido);
        }

        /// <summary>
        /// Reversal of a single item goes to the item mapper; reversal of a whole transfer order
        /// below goes to the order mapper.
        /// </summary>
        public bool EstornarItens(IItemPedido itemPedido)
        {
            return CriadorMapeadoresPedido.CrieMapeadorItemPedido().EstornarItens(itemPedido);
        }

        public bool EstornarPedidoTransferencia(IPedido pedido)
        {
            return CriadorMapeadoresPedido.CrieMapeadorPedido().EstornarPedidoTransferencia(pedido);
        }
    }
}
