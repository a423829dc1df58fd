/*
 * Reads and writes sales orders and order-transfer records by building SQL text, running it
 * through ObtenhaComando, and turning result rows into order objects. Salve and Altere write the
 * order row and then hand its items to the item mapper inside one transaction, committing only
 * when both report success and logging after the commit. Every order query except the transfer
 * queries and the two that join items directly starts from ConsultaBase, which limits rows to the
 * company stored in the session as "EmpresaLogada"; filter helpers then append further AND
 * conditions. Each row is turned into an order by ObtenhaPedidoDaPosicaoAtual, which attaches the
 * filter dictionary last passed to ObtenhaPedidos. New identifiers are drawn from database
 * sequences before the INSERT, so the object already carries its id when its items are saved.
 */
using System;
using System.Text;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Enumeradores;
using JalteTia.Seguranca.Contexto;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using JalteTia.Persistencia;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.Representacao
{
    /// <summary>
    /// ObtenhaComando and the unqualified InicieTransacao, AceiteTransacao and RejeiteTransacao
    /// calls below are inherited from MapeadorAbstrato; Exclua and EstornarPedidoTransferencia
    /// instead drive the transaction on the connection returned by GerenteConexao.
    /// </summary>
    public class MapeadorPedido : MapeadorAbstrato, IMapeadorPedido
    {
        /// <summary>
        /// Holds the dictionary from the most recent ObtenhaPedidos call and is copied into every
        /// order built afterwards by ObtenhaPedidoDaPosicaoAtual, including orders loaded by
        /// ObtenhaPedido or the other list queries. It stays null until ObtenhaPedidos has run
        /// once.
        /// </summary>
        private IDictionary<EFiltrosPesquisa, ValoresPesquisa> _filtrosValores;

        public long Salve(IPedido pedido)
        {
            // The id is taken from the sequence before anything is written, so the order row can
            // be inserted with an explicit id and the item mapper can use it.
            var idPedido = ObtenhaProximoId();
            // Zero is the failure value shared by this method and ObtenhaProximoId: nothing is
            // written and no transaction is opened.
            if (idPedido == 0) return 0;
            // The object keeps this identifier even when the insert or the items fail later and 0
            // is returned.
            pedido.Identificador = idPedido;

            var sql = new StringBuilder();
            sql.Append(" INSERT INTO pedidos ")
                .Append(" (id, ");
            // The origin column is added only when Origem is set, and its value is added under the
            // same test further down; the two tests must stay in step or the column and value
            // lists no longer line up.
            if(pedido.Origem != null) sql.Append(" fk_id_origem, ");
            sql.Append(" numero, ")
                .Append(" empresa, ")
                .Append(" codigo_tipo_de_pedido, ")
                .Append(" codigo_situacao, ")
                .Append(" codigo_cliente, ")
                .Append(" codigo_vendedor, ")
                .Append(" codigo_acompanhante, ")
                .Append(" tipo_de_desconto_preco_venda, ")
                .Append(" tipo_de_acrescimo_preco_venda, ")
                .Append(" pedido_transferencia, ")
                .Append(" data_pedido, ")
                .Append(" observacoes, ")
                .Append(" data_saida, ")
                .Append(" data_previsao_entrega, ")
                .Append(" data_coleta, ")
                .Append(" numero_ordem_coleta, ")
                .Append(" preco_compra_bruto, ")
                .Append(" preco_venda_bruto, ")
                .Append(" acrescimo_preco_venda, ")
                .Append(" desconto_preco_venda) ")
                .Append(" VALUES (")
                .Append(pedido.Identificador)
                .Append(",");

            if (pedido.Origem != null) sql.Append(pedido.Origem.Identificador).Append(",");
            // The company code comes from the session item "EmpresaLogada", not from
            // pedido.Empresa. Observacoes is wrapped in single quotes after EscapeTexto; a null
            // observation is formatted as an empty string, so '' is stored. PedidoDeTransferencia
            // is appended with bool's text form, True or False.
            sql.Append(UtilitarioConstrucaoConsulta.FormatarIgnorarEmBranco(pedido.Numero))
                .Append(",")
                .Append(ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo)
                .Append(",")
                .Append(pedido.Tipo.Id)
                .Append(",")
                .Append(pedido.Situacao.Id)
                .Append(",")
                .Append(pedido.Cliente.Codigo)
                .Append(",")
                .Append(pedido.Vendedor.Codigo)
                .Append(",")
                .Append(pedido.ResponsavelAcompanhamento.Codigo)
                .Append(",")
                .Append(pedido.DescontoPrecoVenda.Tipo.Id)
                .Append(",")
                .Append(pedido.AcrescimoPrecoVenda.Tipo.Id)
                .Append(",")
                .Append(pedido.PedidoDeTransferencia)
                .Append(",")
                .Append(UtilitarioConstrucaoConsulta.FormatarComoData(pedido.DataPedido))
                .Append(",")
                .Append(String.Format("'{0}', ", EscapeTexto(pedido.Observacoes)))
                .Append(UtilitarioConstrucaoConsulta.FormatarComoData(pedido.DataSaida))
                .Append(",")
                .Append(UtilitarioConstrucaoConsulta.FormatarComoData(pedido.DataPrevisaoEntrega))
                .Append(",")
                .Append(UtilitarioConstrucaoConsulta.FormatarComoData(pedido.DataColeta))
                .Append(",")
                .Append(UtilitarioConstrucaoConsulta.Formatar(pedido.NumeroOrdemColeta))
                .Append(",")
                .Append(UtilitarioConstrucaoConsulta.Formatar(pedido.PrecoCompra()))
                .Append(",")
                .Append(UtilitarioConstrucaoConsulta.Formatar(pedido.PrecoVenda()))
                .Append(",")
                .Append(UtilitarioConstrucaoConsulta.Formatar(pedido.AcrescimoPrecoVenda.Valor))
                .Append(",")
                .Append(String.Format("{0}); ", UtilitarioConstrucaoConsulta.Formatar(pedido.DescontoPrecoVenda.Valor)));

            // The transaction opens only after the SQL text is complete, so a failure while
            // building it leaves no transaction open.
            InicieTransacao();

            try
            {
                var res = ObtenhaComando(sql.ToString()).Execute();
                // A count of zero means the order row was not inserted; the items are then never
                // saved and the transaction is rolled back.
                if (res > 0)
                {
                    // The item mapper runs inside the open transaction, so a false result here
                    // rolls back the order row as well.
                    if (MapeadorItem().SalvarItens(pedido))
                    {
                        AceiteTransacao();
                        // The log is written after the commit, so a rolled-back order never
                        // produces an "Adicionado Pedido" entry.
                        CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Adicionado Pedido " + pedido,GetType().Name);
                        return pedido.Identificador;
                    }
                }
                RejeiteTransacao();
                return 0;
            }
            catch (Exception)
            {
                // Any exception, from the insert or from saving the items, is swallowed; callers
                // see only the 0 result.
                RejeiteTransacao();
                return 0;
            }
        }

        public bool Altere(IPedido pedido)
        {
            // Equivalent to the overload below with no items to delete.
            return Altere(pedido, new List<IItemPedido>());
        }

        public bool Altere(IPedido pedido, IList<IItemPedido> itensExcluidos)
        {
            var sql = new StringBuilder();
            // Rewrites every editable column from the object. empresa, pedido_transferencia and
            // fk_id_origem are left as they were inserted, and data_cadastro is never written by
            // this class.
            sql.Append(" UPDATE pedidos SET ");
            sql.Append(String.Format(" numero = {0}, ", UtilitarioConstrucaoConsulta.FormatarIgnorarEmBranco(pedido.Numero)));
            sql.Append(String.Format(" codigo_tipo_de_pedido = {0}, ", pedido.Tipo.Id));
            sql.Append(String.Format(" codigo_situacao = {0}, ", pedido.Situacao.Id));
            sql.Append(String.Format(" codigo_cliente = {0}, ", pedido.Cliente.Codigo));
            sql.Append(String.Format(" codigo_vendedor = {0}, ", pedido.Vendedor.Codigo));
            sql.Append(String.Format(" codigo_acompanhante = {0}, ", pedido.ResponsavelAcompanhamento.Codigo));
            sql.Append(String.Format(" tipo_de_desconto_preco_venda = {0}, ", pedido.DescontoPrecoVenda.Tipo.Id));
            sql.Append(String.Format(" tipo_de_acrescimo_preco_venda = {0}, ", pedido.AcrescimoPrecoVenda.Tipo.Id));
            sql.Append(String.Format(" data_pedido = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(pedido.DataPedido)));
            sql.Append(String.Format(" observacoes = '{0}', ", EscapeTexto(pedido.Observacoes)));
            sql.Append(String.Format(" data_saida = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(pedido.DataSaida)));
            sql.Append(String.Format(" data_previsao_entrega = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(pedido.DataPrevisaoEntrega)));
            // data_ultima_mudanca_situacao is written here from the object but is not part of the
            // INSERT in Salve, so it first gets a value through this update.
            sql.Append(String.Format(" data_ultima_mudanca_situacao = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(pedido.DataUltimaMudancaSituacao)));
            sql.Append(String.Format(" data_coleta = {0}, ", UtilitarioConstrucaoConsulta.FormatarComoData(pedido.DataColeta)));
            sql.Append(String.Format(" numero_ordem_coleta = {0}, ", UtilitarioConstrucaoConsulta.Formatar(pedido.NumeroOrdemColeta)));
            sql.Append(String.Format(" preco_compra_bruto = {0}, ", UtilitarioConstrucaoConsulta.Formatar(pedido.PrecoCompra())));
            sql.Append(String.Format(" preco_venda_bruto = {0}, ", UtilitarioConstrucaoConsulta.Formatar(pedido.PrecoVenda())));
            sql.Append(String.Format(" acrescimo_preco_venda = {0}, ", UtilitarioConstrucaoConsulta.Formatar(pedido.AcrescimoPrecoVenda.Valor)));
            sql.Append(String.Format(" desconto_preco_venda = {0}, ", UtilitarioConstrucaoConsulta.Formatar(pedido.DescontoPrecoVenda.Valor)));
            // The last-update time comes from the database clock, not from the object, and the
            // object is not refreshed with it.
            sql.Append(String.Format(" data_ultima_atualizacao = current_timestamp "));
            sql.Append(String.Format(" WHERE id = {0} ", pedido.Identificador));

            InicieTransacao();

            try
            {
                var res = ObtenhaComando(sql.ToString()).Execute();
                // Zero rows means no order with this id exists; the items are then left untouched
                // and false is returned after rollback.
                if (res > 0)
                {
                    // itensExcluidos is passed through so the item mapper handles the deletions
                    // and the remaining items in the same transaction as the order row.
                    if (MapeadorItem().SalvarItens(pedido, itensExcluidos))
                    {
                        AceiteTransacao();
                        CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Alterando Pedido " + pedido, GetType().Name);
                        return true;
                    }
                }
                RejeiteTransacao();
                return false;
            }
            catch
            {
                // The bare catch swallows every exception, including those from the item mapper,
                // and turns it into false.
                RejeiteTransacao();
                return false;
            }
        }

        public bool Exclua(long idPedido)
        {
            var sql = String.Format("DELETE FROM pedidos WHERE id = {0} ", idPedido);
            // This method works on the connection from GerenteConexao directly, so commit and
            // rollback below are issued on that object.
            var conexao = GerenteConexao.ObtenhaConexao();
            conexao.InicieTransacao();
            try
            {
                // Items are deleted first and in the same transaction, so if the order row cannot
                // be deleted the rollback also restores the items.
                MapeadorItem().ExcluirItens(idPedido);
                var res = ObtenhaComando(sql).Execute();
                // Zero rows means the id did not exist; the rollback then also undoes the item
                // deletion.
                if (res > 0)
                {
                    conexao.AceiteTransacao();
                    CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo Pedido " + idPedido.ToString(),GetType().Name);
                    return true;
                }
                conexao.RejeiteTransacao();
                return false;
            }
            catch (Exception err)
            {
                conexao.RejeiteTransacao();
                // Unlike Salve and Altere, failures here are re-thrown as a new Exception carrying
                // only the original message and the id, not the original exception object.
                throw new Exception(String.Format("Não foi possível excluir o pedido {0} devido a: {1} ", idPedido,err.Message));
            }
        }

        public IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturaveis(IPedido pedido)
        {
            // The grouping rules depend on the order type, so the mapper is chosen by pedido.Tipo
            // and the work is delegated to it.
            var mapeador = CriadorMapeadoresPedido.CrieMapeadorGrupoItensPedido(pedido.Tipo);
            return mapeador.ObtenhaGruposItensPedidoFaturaveis(pedido);
        }

        public IList<IPedido> ObtenhaPedidosPorData(DateTime dataInicial, DateTime dataFinal, List<EFiltrosPesquisa> filtro, bool apenasFaturaveis)
        {
            var sql = new StringBuilder();
            sql.Append(ConsultaBase());
            // Only one date column is used even if several date keys are in the list; the first
            // match wins in the order DataCadastro, DataPedido, DataPrevisaoEntrega, DataColeta.
            var campo = string.Empty;
            if (filtro.Contains(EFiltrosPesquisa.DataCadastro))
            {
                campo = "data_cadastro";
            }
            else if (filtro.Contains(EFiltrosPesquisa.DataPedido))
            {
                campo = "data_pedido";
            }
            else if (filtro.Contains(EFiltrosPesquisa.DataPrevisaoEntrega))
            {
                campo = "data_previsao_entrega";
            }
            else if (filtro.Contains(EFiltrosPesquisa.DataColeta))
            {
                campo = "data_coleta";
            }
            // The billable filter goes in before the date condition; both are AND terms, so the
            // order of the two only changes the text.
            if (apenasFaturaveis) sql.Append(FiltroApenasFaturaveis());
            // DateTime.MinValue means an open bound. With dataInicial = MinValue only "<=
            // dataFinal" is added; with dataFinal = MinValue only ">= dataInicial". Unlike
            // AdicionaFiltrosDatas there is no separate case for both bounds open: with both at
            // MinValue the first branch runs and adds an upper bound of MinValue.
            if (dataInicial.Equals(DateTime.MinValue))
            {
                sql.Append(String.Format(" AND PED.{0} <= {1} ",
                                         campo,
                                         UtilitarioConstrucaoConsulta.FormatarComoData(dataFinal)));
            }
            else if (dataFinal.Equals(DateTime.MinValue))
            {
                sql.Append(String.Format(" AND PED.{0} >= {1} ",
                                         campo,
                                         UtilitarioConstrucaoConsulta.FormatarComoData(dataInicial)));
            }
            else
            {
                sql.Append(String.Format(" AND PED.{0} >= {1} AND PED.{0} <= {2} ",
                                         campo,
                                         UtilitarioConstrucaoConsulta.FormatarComoData(dataInicial),
        								 UtilitarioConstrucaoConsulta.FormatarComoData(dataFinal)));
            }

            var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500);
            return MontaListaPedidos(cursor);
        }

        public IList<IPedido> ObtenhaPedidosPorVendedorMarcaFornecedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor)
        {
            var sql = new StringBuilder();
            // Starts from the items table, so an order appears only if it has at least one item
            // whose product also has a row in cadastro_caracteristica; DISTINCT collapses the
            // repeated order rows produced by several items or characteristics. PED.* supplies
            // every column that ObtenhaPedidoDaPosicaoAtual reads.
            sql.Append(" SELECT DISTINCT PED.* ");
            sql.Append(" FROM itens_de_pedido ITP ");
            sql.Append(" INNER JOIN pedidos PED ");
            sql.Append(" 	ON ITP.id_pedido = PED.id ");
            sql.Append(" INNER JOIN produto PROD ");
            sql.Append(" 	ON PROD.codigo = ITP.codigo_produto ");
            sql.Append(" INNER JOIN cadastro_caracteristica CAR ");
            sql.Append(" 	ON CAR.codigo_produto = PROD.codigo ");
            sql.Append(string.Format(" WHERE  PED.empresa = {0} ", ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo));
            // Only orders whose situation code is one of the three literal codes 2, 3 or 7 are
            // returned.
            sql.Append(" AND  PED.codigo_situacao in (2,3,7)");
            // Each of the three parameters is optional: a null argument adds no condition, so
            // passing all three as null returns every order of the company with those situations.
            if(vendedor != null) sql.Append(string.Format(" AND  PED.codigo_vendedor   = {0}",vendedor.Codigo));
            if (fornecedor != null) sql.Append(string.Format(" AND  CAR.codigo_fornecedor = {0} ", fornecedor.Codigo));
            if (marca != null) sql.Append(string.Format(" AND  CAR.codigo_fabricante = {0} ", marca.Codigo));
            
            var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(1000);
            return MontaListaPedidos(cursor);
        }

        public IList<IPedido> ObtenhaPedidosPorCliente(IClienteLegado cliente)
        {
            var sql = new StringBuilder();
            sql.Append(" SELECT DISTINCT PED.* ");
            sql.Append(" FROM itens_de_pedido ITP ");
            sql.Append(" INNER JOIN pedidos PED ");
            sql.Append(" 	ON ITP.id_pedido = PED.id ");
            sql.Append(" INNER JOIN produto PROD ");
            sql.Append(" 	ON PROD.codigo = ITP.codigo_produto ");
            sql.Append(" INNER JOIN cadastro_caracteristica CAR ");
            sql.Append(" 	ON CAR.codigo_produto = PROD.codigo ");
            // Same joins as the vendor, brand and supplier query, but without a situation filter;
            // the company column is cast to bigint before being compared with the session company
            // code.
            sql.Append(string.Format(" WHERE CAST (PED.empresa AS bigint) = {0} ", ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo));
            // cliente is dereferenced unconditionally, so it must not be null.
            sql.Append(string.Format(" AND  PED.codigo_cliente   = {0}", cliente.Codigo));

            var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(1000);
            return MontaListaPedidos(cursor);
        }

        public IList<IPedido> ObtenhaPedidosPorSituacao(ESituacaoPedido situacao, bool apenasFaturaveis)
        {
            var sql = new StringBuilder();
            sql.Append(ConsultaBase());
            // Both conditions are ANDed. With apenasFaturaveis true and a situation other than
            // Entregue or ParcialmenteFaturado, no row can match and the list comes back empty.
            if(apenasFaturaveis) sql.Append(FiltroApenasFaturaveis());
            sql.Append(String.Format(" AND PED.codigo_situacao = {0} ", situacao.Id));

            var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500);
            return MontaListaPedidos(cursor);
        }

        public IList<IPedido> ObtenhaPedidos(IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores, EFiltroPedidos _filtroPedidos)
        {
            // Stored before the query runs so that every order built from this result set carries
            // these filters.
            _filtrosValores = filtrosValores;
            var sql = new StringBuilder();
            sql.Append(ConsultaBase());
            // The purpose adds a preset group of situation or type conditions; a value not listed
            // in the switch adds nothing.
            switch (_filtroPedidos)
            {
                case EFiltroPedidos.AdicaoProdutoPedido:
                    sql.Append(FiltroApenasFaturaveis());
                    break;

                case EFiltroPedidos.GeracaoNotaFiscalVenda:
                    sql.Append(FiltroApenasVendas());
                    break;

                case EFiltroPedidos.GeracaoOrdemColeta:
                    sql.Append(FiltroApenasTransferiveis());
                    sql.Append(FiltroApenasVendaCompra());
                    break;

                case EFiltroPedidos.GeracaoTransferenciaItensLote:
                    sql.Append(FiltroApenasNaoFaturados());
                    sql.Append(FiltroApenasVendaCompra());
                    break;
                
                case EFiltroPedidos.TransferenciaItensPedido:
                    sql.Append(FiltroPedidosTransferenciaVisiveis());
                    break;
            }

            // Each key adds its own AND term, so all filters must hold together. Keys not handled
            // below are ignored. Example: {DataPedido: start X, end MinValue; NomeCliente: "abc"}
            // appends " AND PED.data_pedido >= X" and then a LIKE '%ABC%' test on the client's two
            // name columns.
            foreach (var filtro in filtrosValores)
            {
                // For date keys only DataInicial and DataFinal of the value are used; when both
                // are MinValue, AdicionaFiltrosDatas adds nothing.
                if (filtro.Key == EFiltrosPesquisa.DataCadastro || filtro.Key == EFiltrosPesquisa.DataPedido || filtro.Key == EFiltrosPesquisa.DataPrevisaoEntrega || filtro.Key == EFiltrosPesquisa.DataColeta)
                {
                    var f = filtro.Key;
                    var di = filtro.Value.DataInicial;
                    var df = filtro.Value.DataFinal;
                    // The helper changes the builder in place and returns the same instance, so
                    // the reassignment does not create a new query.
                    sql = AdicionaFiltrosDatas(sql, f, di, df);
                }
                if (filtro.Key == EFiltrosPesquisa.Situacao)
                {
                    var situacao = filtro.Value.Situacao;
                    sql = AdicionaFiltroSituacao(sql, situacao);
                }
                if (filtro.Key.Equals(EFiltrosPesquisa.TipoPedido))
                {
                    // For this key only TipoPedido of the value is used; its id is compared with
                    // the order's type code.
                    sql = AdicinaFiltroTipoPedido(sql, filtro.Value.TipoPedido);
                }
                if (filtro.Key == EFiltrosPesquisa.Numero ||
                    filtro.Key == EFiltrosPesquisa.CodigoOrignal ||
                    filtro.Key == EFiltrosPesquisa.NumeroColeta ||
                    filtro.Key == EFiltrosPesquisa.NumeroIdentificador ||
                    filtro.Key == EFiltrosPesquisa.NomeCliente ||
                    filtro.Key == EFiltrosPesquisa.NomeVendedor ||
                    filtro.Key == EFiltrosPesquisa.NotaFiscal ||
                    filtro.Key == EFiltrosPesquisa.Fornecedor ||
                    filtro.Key == EFiltrosPesquisa.Marca)
                {
                    // For these keys only Criterio is used; each key maps to its own column and
                    // operator in AdicionaOutrosFiltrosNaConsulta.
                    sql = AdicionaOutrosFiltrosNaConsulta(sql, filtro.Key, filtro.Value.Criterio);
                }
            }
            var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(1000);
            return MontaListaPedidos(cursor);
        }

        public IPedido ObtenhaPedido(long id)
        {
            var sql = new StringBuilder();
            sql.Append(ConsultaBase());
            // The base query already restricts to the session company, so an id belonging to
            // another company yields null.
            sql.Append(String.Format(" AND PED.id = {0} ", id));
            var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500);
            // MontarPedido returns null when no row matches.
            return MontarPedido(cursor);
        }

        public bool AtualizarSituacaoPedido(long idPedido, ESituacaoPedido situacao)
        {
            var sql = new StringBuilder();
            sql.Append(" UPDATE pedidos SET ");
            // Only the situation column changes: no transaction, no item update, and neither
            // data_ultima_mudanca_situacao nor data_ultima_atualizacao is touched.
            sql.Append(String.Format(" codigo_situacao = {0} ", situacao.Id));
            sql.Append(String.Format(" WHERE id = {0} ", idPedido));
            var ret = ObtenhaComando(sql.ToString()).Execute();
            if (ret > 0)
            {
                return true;
            }
            CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Autalizando Situação Pedido " + idPedido.ToString(),GetType().Name);
            return false;
        }

        public bool PedidoPossuiItensFaturaveis(long idPedido)
        {
            var sql = new StringBuilder();
            // EXISTS always yields exactly one row with a single boolean column named resposta.
            sql.Append(" SELECT EXISTS (SELECT * ");
            sql.Append("                FROM itens_de_pedido ");
            sql.Append(String.Format("  WHERE id_pedido = {0} ", idPedido));
            // An item counts as billable when its situation is none of Faturado, Cancelado and
            // Devolvido; ids from ESituacaoPedido are compared against the item's situation
            // column.
            sql.Append(String.Format("  AND codigo_situacao <> {0} ", ESituacaoPedido.Faturado.Id));
            sql.Append(String.Format("  AND codigo_situacao <> {0} ", ESituacaoPedido.Cancelado.Id));
            sql.Append(String.Format("  AND codigo_situacao <> {0}) as resposta; ", ESituacaoPedido.Devolvido.Id));

            using (var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    // The value is read as text and parsed; bool.Parse accepts only "true" or
                    // "false" in any letter case and throws FormatException for anything else.
                    return bool.Parse(cursor.ObtenhaString("resposta"));
                }
            } 

            // Reached only when the query returns no row at all.
            throw new Exception("Erro ao verificar se pedido possui itens faturáveis."); 
        }

        public string ObtemListaCodigosDePedidos(IList<IPedido> pedidos)
        {
            var sb = new StringBuilder();
            foreach(var i in pedidos)
            {
                // Example: orders with ids 5 and 9 build "5,9," and the trailing comma is then
                // removed, giving "5,9".
                sb.Append(i.Identificador.ToString()+",");
            }
            // An empty list leaves the builder empty, so the result is an empty string rather than
            // a string with a lone comma.
            if (sb.Length > 0)
                sb = sb.Remove(sb.Length-1,1);
            return sb.ToString();
        }

        protected override void iniciar()
        {
        }

        // Retorna pedidos de Venda ou Saída com status Faturado
        private string FiltroApenasVendas()
        {
            // Like every filter helper below, the text starts with AND and only makes sense
            // appended after ConsultaBase, whose WHERE clause it extends; the parentheses keep
            // each OR group inside a single AND term.
            var filtro = new StringBuilder();
            filtro.Append(String.Format(" AND (PED.codigo_tipo_de_pedido = {0} OR ", ETipoPedido.Venda.Id));
            filtro.Append(String.Format(" PED.codigo_tipo_de_pedido = {0}) ", ETipoPedido.Saida.Id));
            filtro.Append(String.Format(" AND PED.codigo_situacao = {0} ", ESituacaoPedido.Faturado.Id));
            return filtro.ToString();
        }

        // Retorna pedidos com status Entregue e Parcialmente Faturado
        private string FiltroApenasFaturaveis()
        {
            var filtro = new StringBuilder();
            filtro.Append(String.Format(" AND (PED.codigo_situacao = {0} OR ", ESituacaoPedido.Entregue.Id));
            filtro.Append(String.Format(" PED.codigo_situacao = {0}) ", ESituacaoPedido.ParcialmenteFaturado.Id));
            return filtro.ToString();
        }

        // Retorna pedidos com status Faturado e Entregue
        private string FiltroApenasTransferiveis()
        {
            var filtro = new StringBuilder();
            filtro.Append(String.Format(" AND (PED.codigo_situacao = {0} OR ", ESituacaoPedido.Entregue.Id));
            filtro.Append(String.Format(" PED.codigo_situacao = {0}) ", ESituacaoPedido.Faturado.Id));
            return filtro.ToString();
        }

        // Retorna pedidos de Compra e de Venda
        private string FiltroApenasVendaCompra()
        {
            var filtro = new StringBuilder();
            filtro.Append(String.Format(" AND (PED.codigo_tipo_de_pedido = {0} OR ", ETipoPedido.Compra.Id));
            filtro.Append(String.Format(" PED.codigo_tipo_de_pedido = {0}) ", ETipoPedido.Venda.Id));
            return filtro.ToString();
        }

        // Retorna pedidos com status Entregue, Em Aberto, Devolvido, Despachado, Cancelado e Parcialmente Faturado
        private string FiltroApenasNaoFaturados()
        {
            var filtro = new StringBuilder();
            filtro.Append(String.Format(" AND (PED.codigo_situacao = {0} OR ", ESituacaoPedido.Entregue.Id));
            filtro.Append(String.Format(" PED.codigo_situacao = {0} OR ", ESituacaoPedido.EmAberto.Id));
            filtro.Append(String.Format(" PED.codigo_situacao = {0} OR ", ESituacaoPedido.Devolvido.Id));
            filtro.Append(String.Format(" PED.codigo_situacao = {0} OR ", ESituacaoPedido.Despachado.Id));
            filtro.Append(String.Format(" PED.codigo_situacao = {0} OR ", ESituacaoPedido.Cancelado.Id));
            filtro.Append(String.Format(" PED.codigo_situacao = {0} OR ", ESituacaoPedido.EmAberto.Id));
            filtro.Append(String.Format(" PED.codigo_situacao = {0}) ", ESituacaoPedido.ParcialmenteFaturado.Id));
            return filtro.ToString();
        }

        // Retorna apenas os pedidos que não são de Transferência
        private string FiltroPedidosTransferenciaVisiveis()
        {
            var filtro = new StringBuilder();
            // The literal FALSE compares the boolean column directly, with no parameter.
            filtro.Append(" AND PED.pedido_transferencia = FALSE ");
            return filtro.ToString();
        }

        private StringBuilder AdicinaFiltroTipoPedido(StringBuilder sql, ETipoPedido tipoPedido)
        {
            // Unlike the other helpers this one adds no trailing space, so whatever is appended
            // next must supply its own leading space.
            sql.Append(String.Format(" AND PED.codigo_tipo_de_pedido = {0}", tipoPedido.Id));
            return sql;
        }

        private static StringBuilder AdicionaFiltroSituacao(StringBuilder sql, ESituacaoPedido situacao)
        {
            // Same equality test as ObtenhaPedidosPorSituacao, here driven by the dictionary
            // value.
            sql.Append(String.Format(" AND PED.codigo_situacao = {0} ", situacao.Id));
            return sql;
        }

        private static StringBuilder AdicionaFiltrosDatas(StringBuilder sql, EFiltrosPesquisa filtro, DateTime dataInicial, DateTime dataFinal)
        {
            var campo = string.Empty;
            // Only the four date keys map to a column; ObtenhaPedidos calls this method only for
            // those keys, so campo is always set there.
            if (filtro.Equals(EFiltrosPesquisa.DataCadastro))
            {
                campo = "data_cadastro";
            }
            else if (filtro.Equals(EFiltrosPesquisa.DataPedido))
            {
                campo = "data_pedido";
            }
            else if (filtro.Equals(EFiltrosPesquisa.DataPrevisaoEntrega))
            {
                campo = "data_previsao_entrega";
            }
            else if (filtro.Equals(EFiltrosPesquisa.DataColeta))
            {
                campo = "data_coleta";
            }

            // Both bounds open means no date restriction at all, so the builder is returned
            // unchanged.
            if (dataInicial.Equals(DateTime.MinValue) && dataFinal.Equals(DateTime.MinValue))
            {
                return sql;
            }
            // Example: dataInicial = MinValue and dataFinal = D adds " AND PED.<campo> <= D";
            // giving both adds the two comparisons, which include both ends of the range.
            if (dataInicial.Equals(DateTime.MinValue))
            {
                sql.Append(String.Format(" AND PED.{0} <= {1} ",
                    campo,
                    UtilitarioConstrucaoConsulta.FormatarComoData(dataFinal)));
            }
            else if (dataFinal.Equals(DateTime.MinValue))
            {
                sql.Append(String.Format(" AND PED.{0} >= {1} ",
                    campo,
                    UtilitarioConstrucaoConsulta.FormatarComoData(dataInicial)));
            }
            else
            {
                sql.Append(String.Format(" AND PED.{0} >= {1} AND PED.{0} <= {2} ",
                                         campo,
                                         UtilitarioConstrucaoConsulta.FormatarComoData(dataInicial),
                                         UtilitarioConstrucaoConsulta.FormatarComoData(dataFinal)));
            }
            return sql;
        }

        private static string EscapeTexto(string valor)
        {
            // Doubling single quotes keeps the value inside its SQL string literal: "d'agua"
            // becomes "d''agua". A null value stays null.
            return valor == null ? null : valor.Replace("'", "''");
        }

        private static StringBuilder AdicionaOutrosFiltrosNaConsulta(StringBuilder sql, EFiltrosPesquisa filtro, string valor)
        {
            // These tests are independent ifs, but each call passes one key, so exactly one branch
            // or none applies.
            if (filtro.Equals(EFiltrosPesquisa.NumeroIdentificador))
            {
                // The id is compared with the value as a quoted string, not as a number.
                sql.Append(String.Format(" AND PED.id = '{0}'", EscapeTexto(valor)));
            }
            if (filtro.Equals(EFiltrosPesquisa.Numero))
            {
                // Value and column are both upper-cased and wrapped in % on both sides, so this is
                // a case-insensitive substring match; "ab" matches "XABY". The LIKE branches call
                // ToUpper on valor, so a null Criterio throws NullReferenceException.
                sql.Append(String.Format(" AND UPPER(PED.numero) LIKE '%{0}%' ", EscapeTexto(valor.ToUpper())));
            }
            if (filtro.Equals(EFiltrosPesquisa.NomeCliente))
            {
                // CLI, VND, NFC, FRN, FAB and PRD are aliases defined in ConsultaBase, so these
                // conditions only work on a query built from it.
                sql.Append(String.Format(" AND ((UPPER(CLI.razao_social) LIKE '%{0}%') OR (UPPER(CLI.nome_fantasia) LIKE '%{0}%')) ", EscapeTexto(valor.ToUpper())));
            }
            if (filtro.Equals(EFiltrosPesquisa.NomeVendedor))
            {
                sql.Append(String.Format(" AND UPPER(VND.nome) LIKE '%{0}%' ", EscapeTexto(valor.ToUpper())));
            }
            if (filtro.Equals(EFiltrosPesquisa.NotaFiscal))
            {
                // NFC reaches the order through a LEFT JOIN on items, so this keeps an order when
                // any of its items is linked to a note whose id or number equals the text.
                sql.Append(String.Format(" AND ((NFC.id = '{0}') OR (NFC.numero = '{0}')) ", EscapeTexto(valor)));
            }
            if (filtro.Equals(EFiltrosPesquisa.Fornecedor))
            {
                // Supplier and brand are reached through item, product and characteristic rows, so
                // an order matches when any one of its items' products has a matching supplier.
                sql.Append(String.Format(" AND ((UPPER(FRN.razao_social) LIKE '%{0}%') OR (UPPER(FRN.nome_fantasia) LIKE '%{0}%')) ", EscapeTexto(valor.ToUpper())));
            }
            if (filtro.Equals(EFiltrosPesquisa.Marca))
            {
                sql.Append(String.Format(" AND UPPER(FAB.nome_fabricante) LIKE '%{0}%' ", EscapeTexto(valor.ToUpper())));
            }
            if (filtro.Equals(EFiltrosPesquisa.NumeroColeta))
            {
                sql.Append(String.Format(" AND PED.numero_ordem_coleta = '{0}'", EscapeTexto(valor)));
            }
            if (filtro.Equals(EFiltrosPesquisa.CodigoOrignal))
            {
                // Matches the supplier's product code exactly, through any item of the order.
                sql.Append(String.Format(" AND PRD.produto_fornecedor = '{0}'", EscapeTexto(valor)));
            }
            return sql;
        }

        private IPedido MontarPedido(ICursor cursor)
        {
            IPedido pedido = null;
            
            try
            {
                // Only the first row is read; any further rows are ignored.
                if (cursor.Proximo())
                {
                    pedido = ObtenhaPedidoDaPosicaoAtual(cursor);
                }
            }
            finally
            {
                // The cursor is disposed in finally, so it is released even when reading the row
                // throws.
                if (cursor != null)
                    cursor.Dispose();
            }
            
            return pedido;
        }

        private IList<IPedido> MontaListaPedidos(ICursor cursor)
        {
            IList<IPedido> pedidos = new List<IPedido>();
            IPedido pedido = null;

            try
            {
                // One order per row; with no rows the result is an empty list, never null.
                while (cursor.Proximo())
                {
                    pedido = ObtenhaPedidoDaPosicaoAtual(cursor);
                    pedidos.Add(pedido);
                }
            }
            finally
            {
                if (cursor != null)
                {
                    cursor.Dispose();
                }
            }

            return pedidos;
        }

        private IPedido ObtenhaPedidoDaPosicaoAtual(ICursor cursor)
        {
            // Builds the plain order first from columns of the current row; every column read here
            // must appear in the query's select list.
            IPedido pedido = CriadorConceitosPedido.CriePedido();
            pedido.Identificador = cursor.ObtenhaLongo("id");
            pedido.Numero = cursor.ObtenhaString("numero");
            // Type, situation and discount types are stored as numeric ids and turned back into
            // enumerator items with ObtenhaItem.
            pedido.Tipo = EnumeradorAbstrato<ETipoPedido>.ObtenhaItem(cursor.ObtenhaLongo("codigo_tipo_de_pedido"));
            pedido.Situacao = EnumeradorAbstrato<ESituacaoPedido>.ObtenhaItem(cursor.ObtenhaLongo("codigo_situacao"));
            pedido.DescontoPrecoVenda = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            pedido.DescontoPrecoVenda.Tipo = EnumeradorAbstrato<ETipoDesconto>.ObtenhaItem(cursor.ObtenhaLongo("tipo_de_desconto_preco_venda"));
            pedido.DescontoPrecoVenda.Valor = cursor.ObtenhaDecimal("desconto_preco_venda");
            pedido.AcrescimoPrecoVenda = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            pedido.AcrescimoPrecoVenda.Tipo = EnumeradorAbstrato<ETipoDesconto>.ObtenhaItem(cursor.ObtenhaLongo("tipo_de_acrescimo_preco_venda"));
            pedido.AcrescimoPrecoVenda.Valor = cursor.ObtenhaDecimal("acrescimo_preco_venda");
            pedido.DataPedido = cursor.ObtenhaData("data_pedido");
            pedido.DataCadastro = cursor.ObtenhaData("data_cadastro");
            pedido.Observacoes = cursor.ObtenhaString("observacoes");
            pedido.DataSaida = cursor.ObtenhaData("data_saida");
            pedido.DataPrevisaoEntrega = cursor.ObtenhaData("data_previsao_entrega");
            pedido.DataUltimaMudancaSituacao = cursor.ObtenhaData("data_ultima_mudanca_situacao");
            pedido.DataColeta = cursor.ObtenhaData("data_coleta");
            pedido.NumeroOrdemColeta = cursor.ObtenhaLongo("numero_ordem_coleta");
            pedido.Enviado = cursor.ObtenhaBoleano("enviado");
            pedido.DataUltimoEnvio = cursor.ObtenhaData("data_ultimo_envio");
            pedido.DataUltimaAtualizacao = cursor.ObtenhaData("data_ultima_atualizacao");
            // The company is looked up through its facade for every row, so a list of N orders
            // makes N Consultar calls.
            pedido.Empresa = ObtenhaEmpresa(cursor.ObtenhaLongo("empresa"));
            // The order is wrapped in a proxy that receives only the client, vendor and follow-up
            // codes, not the objects; the proxy, not the plain order, is what callers get back.
            IPedidoVirtualProxy wPedido = CriadorConceitosPedido.CriePedidoVirtualProxy(pedido);
            wPedido.CodigoCliente = cursor.ObtenhaLongo("codigo_cliente");
            wPedido.CodigoVendedor = cursor.ObtenhaLongo("codigo_vendedor");
            wPedido.CodigoResponsavelAcompanhamento = cursor.ObtenhaLongo("codigo_acompanhante");

            // Copies the shared field, so the filters seen here are those of the latest
            // ObtenhaPedidos call, or null if it has never run.
            wPedido.FiltrosValores = _filtrosValores;            

            return wPedido;
        }

        protected IEmpresa ObtenhaEmpresa(long codigo)
        {
            return CriadorFachadaEmpresa.CrieFachadaEmpresa().Consultar(codigo);
        }

        private String ConsultaBase()
        {
            var sql = new StringBuilder();

            // DISTINCT is needed because the LEFT JOINs to items, notes, products and their
            // characteristics produce one row per item, or more, for each order.
            sql.Append(" SELECT DISTINCT PED.id, PED.numero, PED.empresa, PED.codigo_usuario_faturamento, ");
            sql.Append(" PED.codigo_tipo_de_pedido, PED.codigo_situacao, PED.codigo_cliente, ");
            sql.Append(" PED.codigo_vendedor, PED.codigo_acompanhante, PED.tipo_de_desconto_preco_venda, ");
            sql.Append(" PED.tipo_de_acrescimo_preco_venda, PED.data_pedido, PED.data_cadastro, ");
            sql.Append(" PED.observacoes, PED.data_saida, PED.data_previsao_entrega, ");
            sql.Append(" PED.data_ultima_mudanca_situacao, PED.data_coleta, ");
            sql.Append(" PED.numero_ordem_coleta, ");
            sql.Append(" PED.acrescimo_preco_venda, PED.desconto_preco_venda, ");
            sql.Append(" PED.enviado, PED.data_ultimo_envio, PED.data_ultima_atualizacao ");
            sql.Append(" FROM pedidos AS PED  ");

            // Client and vendor are INNER JOINs, so an order whose client or vendor code has no
            // matching row never appears in any query built on this base.
            sql.Append(" INNER JOIN cliente CLI ");
            sql.Append(" ON PED.codigo_cliente = CLI.codigo ");

            sql.Append(" INNER JOIN funcionario VND ");
            sql.Append(" ON PED.codigo_vendedor = VND.codigo ");

            // Item-based joins are LEFT JOINs, so orders without items still appear; they exist
            // only so the text filters can reach notes, products, brands and suppliers.
            sql.Append(" LEFT JOIN itens_de_pedido ITM ");
            sql.Append(" ON ITM.id_pedido = PED.id ");

            sql.Append(" LEFT JOIN notas_fiscais NFC ");
            sql.Append(" ON ITM.id_nota_fiscal = NFC.id ");
            
            sql.Append(" LEFT JOIN produto PRD ");
            sql.Append(" ON ITM.codigo_produto = PRD.codigo ");
            
            sql.Append(" LEFT JOIN cadastro_caracteristica CDC ");
            sql.Append(" ON CDC.codigo_produto = PRD.codigo ");

            sql.Append(" LEFT JOIN cadastro_fabricante FAB ");
            sql.Append(" ON CDC.codigo_fabricante = FAB.codigo ");

            sql.Append(" LEFT JOIN fornecedor FRN ");
            sql.Append(" ON CDC.codigo_fornecedor = FRN.codigo ");

            // Ends with a WHERE on the session company, so every caller appends its conditions
            // starting with AND.
            sql.Append(String.Format(" WHERE PED.empresa = {0} ", ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo));
            return sql.ToString();
        }

        private IMapeadorItemPedido MapeadorItem()
        {
            // A mapper is requested from CriadorMapeadoresPedido on each call rather than kept in
            // a field.
            return CriadorMapeadoresPedido.CrieMapeadorItemPedido();
        }

        private long ObtenhaProximoId()
        {
            // NEXTVAL advances the sequence outside the transaction, so an insert that later rolls
            // back still consumes its id and leaves a gap.
            var sql = "SELECT NEXTVAL('pedidos_id_seq') as proximo_id";
            using (var cursor = ObtenhaComando(sql).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    // The value is read with ObtenhaInteiro and widened to long on return.
                    return cursor.ObtenhaInteiro("proximo_id");
                }
            }
            // 0 is returned when the query yields no row; callers treat it as failure.
            return 0;
        }

        public long TransfereItensPedido(IPedidoTransferencia pedidoTransferencia)
        {
            // Same pattern as Salve: the id comes from its own sequence first, and 0 aborts before
            // any write.
            var idPedidoTransferencia = ObtenhaProximoIdTransferencia();
            if (idPedidoTransferencia == 0) return 0;
            pedidoTransferencia.Identificador = idPedidoTransferencia;

            var sql = new StringBuilder();
            sql.Append(" INSERT INTO tb_transferencia_pedido ")
                .Append(" (pk_transferencia_pedido, ");
            sql.Append(" fk_pedido_origem, ");
            sql.Append(" fk_pedido_devolucao, ");
            sql.Append(" fk_pedido_entrada_estoque, ");
            sql.Append(" fk_pedido_saida_estoque, ")
                .Append(" data_transferencia, ")
                .Append(" observacao) ")
                .Append(" VALUES (")
                .Append(pedidoTransferencia.Identificador)
                .Append(",");

            sql.Append(pedidoTransferencia.PedidoOrigem.Identificador).Append(",");
            // PedidoDevolucao is the only optional reference; when absent the SQL literal null is
            // written. Origin, entry and exit orders are dereferenced and must be set.
            sql.Append((pedidoTransferencia.PedidoDevolucao!=null) ? 
                       pedidoTransferencia.PedidoDevolucao.Identificador.ToString() 
                       : "null").Append(",");
            sql.Append(pedidoTransferencia.EntradaEstoque.Identificador).Append(",");
            sql.Append(pedidoTransferencia.SaidaEstoque.Identificador).Append(",")
                .Append(UtilitarioConstrucaoConsulta.FormatarComoData(pedidoTransferencia.DataTransferencia))
                .Append(",")
                .Append(String.Format("'{0}'); ", EscapeTexto(pedidoTransferencia.Observacao)));

            // Header and item transfer share this transaction, so an exception from either rolls
            // back both.
            InicieTransacao();

            try
            {
                var res = ObtenhaComando(sql.ToString()).Execute();
                if (res > 0)
                {
                    // Commit follows unless IncluiItemTransferencia throws; no result from it is
                    // tested.
                    MapeadorItem().IncluiItemTransferencia(pedidoTransferencia);
                    AceiteTransacao();
                    CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Transferindo " + pedidoTransferencia, GetType().Name);
                    return pedidoTransferencia.Identificador;
                }
                RejeiteTransacao();
                return 0;
            }
            catch (Exception)
            {
                RejeiteTransacao();
                return 0;
            }
        }

        private long ObtenhaProximoIdTransferencia()
        {
            var sql = "SELECT NEXTVAL('tb_transferencia_pedido_pk_transferencia_pedido_seq') as proximo_id";
            using (var cursor = ObtenhaComando(sql).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_id");
                }
            }
            return 0;
        }

        private string ConsultaTransferencia()
        {
            var sql = new StringBuilder();

            // The text has no WHERE clause; callers append their own condition.
            sql.Append(" SELECT DISTINCT PEDTF.pk_transferencia_pedido, ");
            sql.Append(" PEDTF.fk_pedido_origem, PEDTF.fk_pedido_devolucao, ");
            sql.Append(" PEDTF.fk_pedido_saida_estoque, PEDTF.fk_pedido_entrada_estoque, ");
            sql.Append(" PEDTF.observacao, PEDTF.data_transferencia ");
            sql.Append(" FROM tb_transferencia_pedido as PEDTF ");

            return sql.ToString();
        }

        public IList<IPedidoTransferencia> ObtenhaTransferencia(IPedido pedido)
        {
            // The order id is passed as text and inserted into the WHERE on fk_pedido_origem, so
            // only transfers where this order is the origin are returned.
            var sql = MontaConsultaTransferenciaPorIdentificador(pedido.Identificador.ToString());
            var cursor = ObtenhaComando(sql).ObtenhaCursor(500);
            IPedidoTransferencia wPedidoTransferencia = null;
            IList<IPedidoTransferencia> transferencia = new List<IPedidoTransferencia>();

            try
            {
                // For every transfer row four more queries run through ObtenhaPedido while this
                // cursor is still open; each order reference comes back null when no order with
                // that id is found in the session company.
                while (cursor.Proximo())
                {
                    wPedidoTransferencia = CriadorConceitosPedido.CriePedidoTransferencia();
                    wPedidoTransferencia.Identificador = cursor.ObtenhaLongo("pk_transferencia_pedido");
                    wPedidoTransferencia.Observacao = cursor.ObtenhaString("observacao");
                    wPedidoTransferencia.PedidoOrigem = ObtenhaPedido(cursor.ObtenhaLongo("fk_pedido_origem"));
                    wPedidoTransferencia.PedidoDevolucao = ObtenhaPedido(cursor.ObtenhaLongo("fk_pedido_devolucao"));
                    wPedidoTransferencia.SaidaEstoque = ObtenhaPedido(cursor.ObtenhaLongo("fk_pedido_saida_estoque"));
                    wPedidoTransferencia.EntradaEstoque = ObtenhaPedido(cursor.ObtenhaLongo("fk_pedido_entrada_estoque"));
                    wPedidoTransferencia.DataTransferencia = cursor.ObtenhaData("data_transferencia");

                    // Items are loaded after the other fields because ObtenhaItemDeTransferencia
                    // receives the populated transfer object.
                    wPedidoTransferencia.ItensPedidoTransferencia = MapeadorItem().ObtenhaItemDeTransferencia(wPedidoTransferencia);
                    transferencia.Add(wPedidoTransferencia);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }
            return transferencia;
        }

        public IList<DTOTransferencia> ObtenhaPedTrasferenciaParaEstorno(IPedido pedido)
        {
            var listaDtoTransferencia = new List<DTOTransferencia>();
            DTOTransferencia wDtoTransferencia = null;

            // ObtenhaTransferencia already fills each transfer's items.
            IList<IPedidoTransferencia> pTransferencia = ObtenhaTransferencia(pedido);

            foreach (var p in pTransferencia)
            {
                wDtoTransferencia = new DTOTransferencia();
                wDtoTransferencia.PedidoTransferencia = p;
                // The items are queried again and replace those already set by
                // ObtenhaTransferencia on the same object.
                wDtoTransferencia.PedidoTransferencia.ItensPedidoTransferencia = MapeadorItem().ObtenhaItemDeTransferencia(wDtoTransferencia.PedidoTransferencia);
                listaDtoTransferencia.Add(wDtoTransferencia);
            }

            return listaDtoTransferencia;
        }

        private string MontaConsultaTransferenciaPorIdentificador(String valor)
        {
            var sql = new StringBuilder();

            // The result is the base transfer query followed by this WHERE and ORDER BY; valor is
            // inserted as written, without quotes.
            sql.Append(string.Format(" WHERE fk_pedido_origem = {0}", valor));
            sql.Append(" ORDER BY fk_pedido_origem ");

            return ConsultaTransferencia() + sql;
        }

        private Boolean VerifiqueSeExisteTransferencia(long identificador)
        {
            var sql = new StringBuilder();
            sql.Append(" SELECT EXISTS (SELECT * ");
            sql.Append("                FROM tb_transferencia_pedido as TRANSF ");
            // True when the id appears as a transfer key or as the exit, entry or return order of
            // any transfer; being only the origin of a transfer does not count.
            sql.Append(string.Format("  WHERE TRANSF.pk_transferencia_pedido = {0}", identificador));
            sql.Append(string.Format("    OR  TRANSF.fk_pedido_saida_estoque = {0}", identificador));
            sql.Append(string.Format("    OR  TRANSF.fk_pedido_entrada_estoque = {0}", identificador));
            sql.Append(string.Format("    OR  TRANSF.fk_pedido_devolucao = {0}) as existe_transferencia", identificador));

            using (var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500))
            {
                // Parsed the same way as in PedidoPossuiItensFaturaveis; no row at all raises the
                // exception below.
                if (cursor.Proximo()) return Boolean.Parse(cursor.ObtenhaString("existe_transferencia"));
            }
            throw new Exception("Erro ao verificar tabela de transferência.");
        }

        public bool EstornarPedidoTransferencia(IPedido pedido)
        {
            IList<int> resultados = new List<int>();
            var conexao = GerenteConexao.ObtenhaConexao();
            // All deletions below run in this one connection transaction, so a failure in any of
            // them undoes them all.
            conexao.InicieTransacao();

            try
            {
                // The order's items go first, then every transfer row that references the order as
                // entry, exit or return order, and only then the order row itself.
                MapeadorItem().ExcluirItens(pedido.Identificador);
                // Deleting a transfer by one of these columns removes the whole transfer record,
                // including its links to the other orders it names.
                var sqlEstornaPedidoTransferencia = String.Format("DELETE FROM tb_transferencia_pedido WHERE fk_pedido_entrada_estoque = {0};", pedido.Identificador);
                resultados.Add(ObtenhaComando(sqlEstornaPedidoTransferencia).Execute());
                sqlEstornaPedidoTransferencia = String.Format("DELETE FROM tb_transferencia_pedido WHERE fk_pedido_saida_estoque = {0};", pedido.Identificador);
                resultados.Add(ObtenhaComando(sqlEstornaPedidoTransferencia).Execute());
                sqlEstornaPedidoTransferencia = String.Format("DELETE FROM tb_transferencia_pedido WHERE fk_pedido_devolucao = {0};", pedido.Identificador);
                resultados.Add(ObtenhaComando(sqlEstornaPedidoTransferencia).Execute());
                sqlEstornaPedidoTransferencia = String.Format("DELETE FROM pedidos WHERE id = {0};", pedido.Identificador);
                // Each delete's affected-row count is collected in resultados, one entry per
                // statement.
                resultados.Add(ObtenhaComando(sqlEstornaPedidoTransferencia).Execute());

                if (resultados.Count>0)
                {
                    conexao.AceiteTransacao();
                    CriadorMapeadorLog.CrieMapeadorLogSenha().GravarLog("Excluindo Pedido " + pedido.Identificador.ToString(), GetType().Name);
                    return true;
                }

                conexao.RejeiteTransacao();
                return false;
            }
            catch (Exception err)
            {
                conexao.RejeiteTransacao();
                // As in Exclua, the failure is re-thrown as a new Exception with the order id and
                // the original message only.
                throw new Exception(String.Format("Não foi possível excluir o pedido {0} devido a: {1} ", pedido.Identificador, err.Message));
            }
        }

        public IList<DTORelatorioTransferenciaDeItens> ObtenhaDadosDTORelatorioTransferencia(IPedido pedido)
        {
            var listaDtoTransferencia = new List<DTORelatorioTransferenciaDeItens>();
            DTORelatorioTransferenciaDeItens wDtoTransferencia = null;

            IList<IPedidoTransferencia> pTransferencia = ObtenhaTransferencia(pedido);

            foreach (var p in pTransferencia)
            {
                wDtoTransferencia = new DTORelatorioTransferenciaDeItens();
                wDtoTransferencia.PedidoTransferencia = p;
                // The cast requires the item mapper to return a concrete
                // List<IItemPedidoTransferencia>; any other IList implementation throws
                // InvalidCastException here.
                wDtoTransferencia.ItensDeTransferencia = (List<IItemPedidoTransferencia>)MapeadorItem().ObtenhaItemDeTransferencia(wDtoTransferencia.PedidoTransferencia);
                listaDtoTransferencia.Add(wDtoTransferencia);
            }
            return listaDtoTransferencia;
        }
    }
}
