using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao
{
    /// <summary>
    /// Persistence contract for orders, including item transfers between orders and their reversal.
    /// </summary>
    public interface IMapeadorPedido
    {
        /// <summary>
        /// Salva dados de um pedido na base de dados.
        /// </summary>
        /// <param name="pedido">Pedido que vai ser salvo.</param>
        /// <returns>Código gerado para o pedido.</returns>
        long Salve(IPedido pedido);

        /// <summary>
        /// Altera um pedido e seus itens.
        /// </summary>
        /// <param name="pedido">Um pedido de venda.</param>
        bool Altere(IPedido pedido, IList<IItemPedido> itensExcluidos);

        /// <summary>
        /// Overload without itensExcluidos, so items removed in memory are not deleted from
        /// storage.
        /// </summary>
        bool Altere(IPedido pedido);

        /// <summary>
        /// Exclusão de um pedido e dos seus itens
        /// </summary>
        /// <param name="idPedido">Código do pedido que será excluído.</param>
        bool Exclua(long idPedido);

        /// <summary>
        /// Retorna todos os pedidos de venda de um vendedor de uma determinada marca associados a um fornecedor.
        /// </summary>
        /// <param name="vendedor">Vendedor que efetuou as vendas.</param>
        /// <param name="marca">Marca que será consultada.</param>
        /// <param name="fornecedor">Fornecedor que estará associado a comissão.</param>
        /// <returns>Pedidos de venda do vendedor com marca e fornecedor filtrados.</returns>
        IList<IPedido> ObtenhaPedidosPorVendedorMarcaFornecedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor);

        /// <summary>
        /// Retorna todos os pedidos por ordenação de filtro com apenas pedido.
        /// </summary>
        /// <param name="datatInicial">Data inicial da consulta</param>
        /// <param name="dataFinal">Data final da consulta.</param>
        /// <param name="filtro">Ordenação da pesquisa.</param>
        /// <param name="faturaveis">Se a consulta deve obter apenas pedidos com itens faturáveis.</param>
        /// <returns>Retorna um lista de pedidos filtrados.</returns>
        IList<IPedido> ObtenhaPedidosPorData(DateTime datatInicial, DateTime dataFinal, List<EFiltrosPesquisa> filtro, bool faturaveis);


        /// <summary>
        /// Retorna todos os pedidos pela situação de um pedido.
        /// </summary>
        /// <param name="situacao">Situação de um pedido.</param>
        /// <param name="faturaveis">Obtém todos pedidos faturáveis.</param>
        /// <returns>Retorna um lista de pedidos.</returns>
        IList<IPedido> ObtenhaPedidosPorSituacao(SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido situacao, bool faturaveis);

        /// <summary>
        /// Obtém os pedidos de acordo com os filtros informados.
        /// </summary>
        /// <returns>Pedidos obtidos.</returns>
        IList<IPedido> ObtenhaPedidos(IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores, EFiltroPedidos apenasFaturaveis);

        /// <summary>
        /// Loads one order by the id that Salve returned.
        /// </summary>
        IPedido ObtenhaPedido(long id);

        /// <summary>
        /// Duplicates IMapeadorGrupoItensPedido.ObtenhaGruposItensPedidoFaturaveis at the order
        /// level.
        /// </summary>
        IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturaveis(IPedido pedido);

        /// <summary>
        /// Atualizar situação do pedido.
        /// </summary>
        /// <param name="pedido">Pedido a ser atualizado.</param>
        /// <param name="situacao">Nova situação do pedido.</param>
        /// <returns>Verdadeiro caso atualizado com sucesso.</returns>
        bool AtualizarSituacaoPedido(long pedido, SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido situacao);

        /// <summary>
        /// Tells whether the order with this id still has billable items.
        /// </summary>
        bool PedidoPossuiItensFaturaveis(long pedido);

        /// <summary>
        /// Builds a single string from the codes of the given orders.
        /// IMapeadorQuantidadeItemPedido.ObterQuantidades(string) takes a codes string in the same
        /// way.
        /// </summary>
        string ObtemListaCodigosDePedidos(IList<IPedido> pedidos);

        /// <summary>
        /// Obtém todos os pedidos de um cliente.
        /// </summary>
        /// <param name="cliente">Cliente que realizou o pedido.</param>
        /// <returns>Pedidos efetuados pelo cliente.</returns>
        IList<IPedido> ObtenhaPedidosPorCliente(PrototipoCriador.Interfaces.DominioProblema.IClienteLegado cliente);

        /// <summary>
        /// Transfere itens de um pedido para outro.
        /// </summary>
        long TransfereItensPedido(IPedidoTransferencia transferenciaPedido);

        /// <summary>
        /// Obtém as transferencias de um determinado pedido.
        /// </summary>
        /// <param name="pedido">Pedido que será obtido as transferências.</param>
        /// <returns>Retorna as transferências do pedido informado..</returns>
        IList<IPedidoTransferencia> ObtenhaTransferencia(IPedido pedido);

        /// <summary>
        /// Obtém o pedido de transferencia para estorno.
        /// </summary>
        /// <param name="pedido">Pedido que será obtido as transferências.</param>
        /// <returns>Retorna as transferências do pedido informado..</returns>
        IList<DTOTransferencia> ObtenhaPedTrasferenciaParaEstorno(IPedido pedido);

        /// <summary>
        /// Obtém o dados para geração do relatório de transferência de itens.
        /// </summary>
        /// <param name="pedido">Pedido que será obtido as transferências.</param>
        /// <returns>Retorna lista com DTORelatorioTransferenciaDeItens.</returns>
        IList<DTORelatorioTransferenciaDeItens> ObtenhaDadosDTORelatorioTransferencia(IPedido pedido);

        /// <summary>
        /// Dá um estorno na transferencia do pedido informado.
        /// </summary>
        ///<param name="pedido">Pedido que terá a suas transferências estornadas.</param>
        bool EstornarPedidoTransferencia(IPedido pedido);
    }
}
