/*
 * Recomputes stock quantities per product for one company. Each product starts from the quantity
 * counted in the most recent inventory dated before the period, and the net stock movement
 * recorded inside the period is added to it. ProcessaEstoqueNormal handles a product or group
 * selection, and ProcessaEstoqueBalanco handles the single product in dtoProcEstoque.Produto. Both
 * load the inventory baseline, move the period start to the first day of the month after that
 * inventory, log a start entry and fold entries and exits into the same item objects. Unless
 * ProcessamentoPeloInventario is set, the resulting quantities are then written back to the
 * estoque table in batched updates; otherwise only an end entry is logged. The DTO passed in is
 * changed along the way, including BuscaInativo and DataInicial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque;
using GalraRex.FachadaPersistencia.Uteis;
using GalraRex.PrototipoCriador.Criadores;
using JalteTia.Utilitarios;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using DradaRix.PrototipoCriador.Uteis;
using System.Collections;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Uteis;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    /// <summary>
    /// Stock-processing mapper. Through its base class it uses ProxyControlador to report progress
    /// and ObtenhaComando to run SQL. It keeps no state of its own between calls; everything it
    /// works on travels in the DTO and the inventory object passed between its methods.
    /// </summary>
    public class MapeadorProcessamentoEstoque : MapeadorAbstrato, IMapeadorProcessamentoEstoque
    {
        #region Métodos de Construtor

        /// <summary>
        /// Override of the base class's initialization hook; this mapper needs no setup, so the
        /// body is empty.
        /// </summary>
        protected override void iniciar()
        { }

        #endregion

        #region Métodos de Inclusão, Alteração, Exclusão e Visualização

        /// <summary>
        /// Full stock reprocessing for the products or groups chosen in the DTO. The order of steps
        /// matters. The baseline must be loaded before the start date is adjusted.
        /// CalculaSaldoAnterior must run before AtualizaEstoqueProcessado, because it adds the
        /// period movement into the same item objects that are then written. Returns true on
        /// completion; any failure reaches the caller as an exception.
        /// </summary>
        public Boolean ProcessaEstoqueNormal(DtoProcessamentoEstoque dtoProcEstoque)
        {
            try
            {
                // Forcing false keeps inactive products in the baseline query. It also makes
                // PreencheListaProcessamentoEstoque record the inventory date, which the date
                // adjustment below depends on.
                dtoProcEstoque.BuscaInativo = false;

                if (this.ProxyControlador == null)
                    UtilitarioLogger.EscrevaLogDebug("Proxy do controlador é nulo.", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                ProxyControlador.AtualzeMensagem("Obtendo Produtos Para Processamento");

                UtilitarioLogger.EscrevaLogDebug("Preencheendo Lista Processamento Estoque", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                // Loads one item per selected product, carrying the quantity counted for it in the
                // latest inventory before DataInicial. The check below treats DateTime.MinValue as
                // meaning no inventory date was found.
                IInventario inventario = PreencheListaProcessamentoEstoque(dtoProcEstoque);

                // With an inventory date, the period restarts after that count. Without one,
                // DataInicial becomes DateTime.MinValue, so the movement sums cover every record
                // up to DataFinal.
                if (inventario.DataInventario != DateTime.MinValue)
                {
                    UtilitarioLogger.EscrevaLogDebug("Validando saldo inicial localizado ... ",System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                    // ValidaSaldoInicialLocalizado throws when the inventory is not strictly
                    // earlier than the requested start and otherwise returns true, so this block
                    // runs whenever no exception occurs. The start date is round-tripped through
                    // its text form in the current culture before the comparison.
                    if (ValidaSaldoInicialLocalizado(inventario.DataInventario, DateTime.Parse(dtoProcEstoque.DataInicial.ToString())))
                    {
                        // Steps back to the first day of the inventory's month while keeping the
                        // time of day; an inventory on day 17 loses 16 days and lands on day 1.
                        // The next line then moves to the first day of the following month.
                        // Movements dated later in the inventory's own month therefore fall
                        // outside the period.
                        dtoProcEstoque.DataInicial = inventario.DataInventario.AddDays(-inventario.DataInventario.Day + 1);
                        dtoProcEstoque.DataInicial = dtoProcEstoque.DataInicial.AddMonths(1);
                    }
                }
                else
                    dtoProcEstoque.DataInicial = DateTime.MinValue;

                UtilitarioLogger.EscrevaLogDebug("Gravando Log de senha", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                // A fresh log mapper is taken from the factory for each log entry written in this
                // method.
                IMapeadorLogSenha mapLog = CriadorMapeadorLog.CrieMapeadorLogSenha();
              
                // The start entry records the already adjusted period, so DataInicial here is
                // either the month start after the inventory or DateTime.MinValue. The entry is
                // tagged with the runtime class name.
                mapLog.GravarLog("Inicio Processamento Estoque Periodo " + dtoProcEstoque.DataInicial.ToString() + " a " + dtoProcEstoque.DataFinal.ToString(), this.GetType().Name);

                UtilitarioLogger.EscrevaLogDebug("Calculando saldo anterior", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 

                // Adds each product's net period movement, entries minus exits, to the quantities
                // loaded above. The items are changed in place, so the return value is not needed
                // here.
                CalculaSaldoAnterior(dtoProcEstoque, inventario);

                // The two ProcessamentoPeloInventario branches exclude each other. When the flag
                // is false, the recomputed quantities are written to estoque. When it is true,
                // nothing is written and only the end entry is logged.
                if (!dtoProcEstoque.ProcessamentoPeloInventario)
                { 
                    UtilitarioLogger.EscrevaLogDebug("Executando processamento pelo inventário.", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 
                    AtualizaEstoqueProcessado(inventario);
                }

                if (dtoProcEstoque.ProcessamentoPeloInventario)
                {
                    mapLog = CriadorMapeadorLog.CrieMapeadorLogSenha();

                    // The end entry uses a fixed source label instead of the class name used for
                    // the start entry.
                    mapLog.GravarLog("Término Processamento Estoque Periodo " + dtoProcEstoque.DataInicial.ToString() + " a " + dtoProcEstoque.DataFinal.ToString(), "Processamento de Estoque");
                }
            }
            catch (Exception ex)
            {
                // AtualizaEstoqueProcessado wraps its failures in an exception titled
                // "Processamento Estoque". Unwrapping one level here hands the underlying error to
                // the caller instead. Only a single level of wrapping is removed; an exception
                // with no inner exception is rethrown as it is.
                throw ex.InnerException != null ? ex.InnerException : ex;
            }

            return true;
        }

        /// <summary>
        /// Writes each item's recomputed quantity to the estoque table, keyed by product code.
        /// Updates are sent in batches, and progress is reported through the proxy. An empty item
        /// list executes no command at all.
        /// </summary>
        private void AtualizaEstoqueProcessado(IInventario inventario)
        {
            try
            {

                IList<IItemInventario> _listaProduto = inventario.ItemInventario;

                // Resets the progress display to zero with a maximum equal to the item count
                // before any update is queued.
                ProxyControlador.AtualzeMensagem("Atualizando Estoque");

                ProxyControlador.AtualizeContagemAtual(0);

                ProxyControlador.AtribuaValorMaximo(_listaProduto.Count);

                // cont counts every item processed; it drives the progress display and detects the
                // last item. count counts only the items in the current batch and is reset after
                // each flush.
                int cont = 0;
                long count = 0;

                var montaUpDate = new MontaUpdate();

                foreach (IItemInventario item in _listaProduto)
                {
                    count ++;
                    cont++;

                    // Queues one update per item, setting estoque.quantidade to the item's
                    // quantity for its codigo_do_produto. The quantity is typed as Double and the
                    // code as String for MontaUpdate.
                    montaUpDate.AdicioneItem("estoque", "codigo_do_produto", item.Quantidade.ToString(), "quantidade = ", item.Produto.Codigo, DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.Double, DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.String);

                    // Progress is reported every 100 items, so the last value shown is the highest
                    // multiple of 100 not above the item count. For 4500 items that value is 4500;
                    // for 450 it stays at 400.
                    if ((cont % 100 == 0))
                    {
                        ProxyControlador.AtualizeContagemAtual(cont);
                    }

                    // A batch is sent once it holds more than 2000 items, or when the last item
                    // has been queued. With 4500 items, flushes happen at item 2001 with 2001
                    // updates, at item 4002 with 2001 updates, and at item 4500 with 498 updates.
                    // Limpar empties the builder so the next batch holds only its own updates.
                    if (count > 2000 || cont >= _listaProduto.Count)
                    {
                        ObtenhaComando(montaUpDate.MontaQuery()).Execute(true);
                        count = 0;
                        montaUpDate.Limpar();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure is wrapped with a fixed message; the public entry points unwrap it
                // again before rethrowing.
                throw new Exception("Processamento Estoque", ex);
            }
        }

        /// <summary>
        /// Same batched write as AtualizaEstoqueProcessado, but with no progress messages.
        /// ProcessaEstoqueBalanco uses it for the single-product path.
        /// </summary>
        private void AtualizaEstProcessado(IInventario inventario)
        {
            try
            {

                IList<IItemInventario> _listaProduto = inventario.ItemInventario;

                int cont = 0;
                long count = 0;

                var montaUpDate = new MontaUpdate();

                foreach (IItemInventario item in _listaProduto)
                {
                    count++;
                    cont++;

                    montaUpDate.AdicioneItem("estoque", "codigo_do_produto", item.Quantidade.ToString(), "quantidade = ", item.Produto.Codigo, DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.Double, DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.String);

                    // Same threshold rule as in AtualizaEstoqueProcessado. With a single item,
                    // cont equals the list count at once, so that one update is sent immediately.
                    if (count > 2000 || cont >= _listaProduto.Count)
                    {
                        ObtenhaComando(montaUpDate.MontaQuery()).Execute(true);
                        count = 0;
                        montaUpDate.Limpar();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Processamento Estoque", ex);
            }
        }
       
        /// <summary>
        /// Guard that the inventory used as the opening balance is dated strictly before the period
        /// start. An equal or later date throws, with a message telling the user to contact
        /// support. The method never returns false.
        /// </summary>
        public Boolean ValidaSaldoInicialLocalizado(DateTime datalocalizada, DateTime datainicial)
        {
            if (datalocalizada >= datainicial)
            {
                throw new Exception(string.Format("Saldo inicial de inventário localizado superior a data inicial informada! Contate seu suporte"));
            }

            return true;
        }


        /// <summary>
        /// Builds the baseline query. It returns one row per non-service product that has an
        /// estoque row for the DTO's company. Each row carries the cost fields, current stock, last
        /// purchase price and the quantity counted for the product in the company's most recent
        /// inventory dated before DataInicial.
        /// </summary>
        private static string MontaConsulta(DtoProcessamentoEstoque dtoProcEstoque)
        {
            // Depending on PesquisaPorProduto, the selection filter compares either the product
            // code or the group code. UtilitarioMapeador turns the selection type and the product
            // list into that condition.
            string condicao = dtoProcEstoque.PesquisaPorProduto ? "PD.codigo " : "GP.codigo ";

            UtilitarioMapeador utiliMapeador = new UtilitarioMapeador();

            StringBuilder condicaoString = new StringBuilder(utiliMapeador.MontaConsulta(condicao, dtoProcEstoque.TipoSelecao, dtoProcEstoque.ListaProdutos, "Codigo"));

            // The subquery picks at most one inventory: the company's latest with data_inventario
            // before DataInicial and a situacao different from the FechamentoAntigo member's name,
            // which the enum puts into the string. Both joins are LEFT JOINs, so a product still
            // appears, with null inventory columns, when no such inventory exists or it has no
            // item in it. When BuscaInativo is true, only products with inativo = 0 are returned;
            // when false, no inactive filter applies.
            StringBuilder query = new StringBuilder("SELECT PD.codigo,PD.custo_anterior,")
                .Append("PD.custo_medio,PD.custo,PD.custo_medio_anterior,ES.quantidade,")
                .Append("ES.producao,PD.ultimo_precocompra,")
                .Append("(TII.quantidade) as quantidadeinv,TFI.data_inventario,TFI.pk_inventario ")
                .Append("FROM produto PD  ")
                .Append("INNER JOIN estoque ES ON ES.codigo_do_produto = PD.codigo ")
                .Append("INNER JOIN grupo GP ON GP.codigo = PD.codigo_grupo ")
                .Append("LEFT JOIN tb_inventario TFI ON (fk_empresa,pk_inventario) IN ")
                .Append("     (SELECT fk_empresa,pk_inventario ")
                .Append("     FROM tb_inventario TI ")
                .Append("     WHERE TI.fk_empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' ")
                .Append("     and TI.data_inventario < " + UtilitarioConstrucaoConsulta.FormatarComoData(dtoProcEstoque.DataInicial))
                .Append("     and TI.situacao <> '" + GalraRex.PrototipoCriador.Uteis.Enumeradores.EFechamentoInventario.FechamentoAntigo + "' ")
                .Append("     ORDER BY data_inventario desc LIMIT 1) ")
                .Append("LEFT JOIN tb_item_inventario TII ON TII.fk_inventario = TFI.pk_inventario and ")
                .Append("           TII.fk_empresa = TFI.fk_empresa and TII.fk_produto = PD.codigo ")
                .Append("WHERE PD.servico_produto <> 'Serviço' ")
                .Append(dtoProcEstoque.BuscaInativo ? " and PD.inativo = 0 " : " ")
                .Append(" and ES.empresa = " + dtoProcEstoque.Empresa.Codigo.ToString());

            // The selection condition is appended only when UtilitarioMapeador produced a
            // non-empty one; an empty condition leaves every product of the company in the result.
            query.Append(condicaoString.ToString() != "" ? " and " + condicaoString : "");

            // Rows come back ordered by subcodigo. That order carries into the inventory items and
            // into the later updates.
            query.Append(" ORDER BY PD.subcodigo ASC ");

            return query.ToString();
        }

        /// <summary>
        /// Same query as MontaConsulta, restricted to the single product code in
        /// dtoProcEstoque.Produto. The selection list and TipoSelecao are not consulted.
        /// </summary>
        private static string MontaConsultaII(DtoProcessamentoEstoque dtoProcEstoque)
        {
            string condicao = dtoProcEstoque.PesquisaPorProduto ? "PD.codigo " : "GP.codigo ";

            UtilitarioMapeador utiliMapeador = new UtilitarioMapeador();

            // Single quotes in the code are doubled so the value stays one SQL string literal. A
            // null Produto becomes an empty string through the concatenation, giving a filter on
            // code ''. Because this condition is never empty, it is always appended to the query.
            StringBuilder condicaoString = new StringBuilder("PD.codigo = '" + (dtoProcEstoque.Produto + "").Replace("'", "''") + "'");

            StringBuilder query = new StringBuilder("SELECT PD.codigo,PD.custo_anterior,")
                .Append("PD.custo_medio,PD.custo,PD.custo_medio_anterior,ES.quantidade,")
                .Append("ES.producao,PD.ultimo_precocompra,")
                .Append("(TII.quantidade) as quantidadeinv,TFI.data_inventario,TFI.pk_inventario ")
                .Append("FROM produto PD  ")
                .Append("INNER JOIN estoque ES ON ES.codigo_do_produto = PD.codigo ")
                .Append("INNER JOIN grupo GP ON GP.codigo = PD.codigo_grupo ")
                .Append("LEFT JOIN tb_inventario TFI ON (fk_empresa,pk_inventario) IN ")
                .Append("     (SELECT fk_empresa,pk_inventario ")
                .Append("     FROM tb_inventario TI ")
                .Append("     WHERE TI.fk_empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' ")
                .Append("     and TI.data_inventario < " + UtilitarioConstrucaoConsulta.FormatarComoData(dtoProcEstoque.DataInicial))
                .Append("     and TI.situacao <> '" + GalraRex.PrototipoCriador.Uteis.Enumeradores.EFechamentoInventario.FechamentoAntigo + "' ")
                .Append("     ORDER BY data_inventario desc LIMIT 1) ")
                .Append("LEFT JOIN tb_item_inventario TII ON TII.fk_inventario = TFI.pk_inventario and ")
                .Append("           TII.fk_empresa = TFI.fk_empresa and TII.fk_produto = PD.codigo ")
                .Append("WHERE PD.servico_produto <> 'Serviço' ")
                .Append(dtoProcEstoque.BuscaInativo ? " and PD.inativo = 0 " : " ")
                .Append(" and ES.empresa = " + dtoProcEstoque.Empresa.Codigo.ToString());

            query.Append(condicaoString.ToString() != "" ? " and " + condicaoString : "");

            query.Append(" ORDER BY PD.subcodigo ASC ");

            return query.ToString();
        }

        /// <summary>
        /// Counts the rows a query would return by wrapping it as a derived table inside SELECT
        /// COUNT(*). Returns 0 if no row is read. It is used to size the progress display before
        /// the same query is read.
        /// </summary>
        private int RetornaQtdRegistros(String query)
        {
            int retorno = 0;

            StringBuilder _query = new StringBuilder();

            _query.Append(" SELECT COUNT(*) as totalinhas FROM (" + query + ") as tabela ");

            ICursor _cursor = ObtenhaComando(_query.ToString()).ObtenhaCursor();

            using (_cursor)
            {
                while (_cursor.Proximo())
                {
                    retorno = _cursor.ObtenhaInteiro("totalinhas");
                }
            }

            return retorno;
        }

        /// <summary>
        /// Turns the baseline query into an inventory object. Its ItemInventario holds one item per
        /// row, each linked back to this inventory and carrying the product code, the counted
        /// quantity and the last purchase price. It is also called from CalculaSaldoAnterior and
        /// CalculaSaldoEstAnterior for products missing from the main baseline.
        /// </summary>
        public IInventario PreencheListaProcessamentoEstoque(DtoProcessamentoEstoque dtoProcEstoque)
        {
            UtilitarioLogger.EscrevaLogDebug("Montando consulta de processamento do estoque.", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            StringBuilder query = new StringBuilder(MontaConsulta(dtoProcEstoque));

            IList<IItemInventario> lista = new List<IItemInventario>();

            UtilitarioLogger.EscrevaLogDebug("Criando objeto inventário", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 

            IInventario inventario = CriadorConceitosLogistica.CrieInventario();
            // The list is attached before reading, so items added below are already visible
            // through inventario.ItemInventario.
            inventario.ItemInventario = lista;

            int conta = 0;

            var comando = ObtenhaComando(query.ToString());

            ICursor _cursor = comando.ObtenhaCursor();

            using (_cursor)
            {
                UtilitarioLogger.EscrevaLogDebug("Percorrendo cursor de registros", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 
                while (_cursor.Proximo())
                {
                    UtilitarioLogger.EscrevaLogDebug("Mapeado para objeto.", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 

                    conta++;

                    IItemInventario itemInventario = CriadorConceitosLogistica.CrieItemInventario();
                    itemInventario.Inventario = inventario;
                    itemInventario.Produto = CriadorConceitosProduto.CrieProduto();
                    itemInventario.Produto.Codigo = _cursor.ObtenhaString("codigo");
                    itemInventario.Quantidade = _cursor.ObtenhaDecimal("quantidadeinv");
                    itemInventario.PrecoCompra = _cursor.ObtenhaDecimal("ultimo_precocompra");
                    // The identifier is overwritten on every row. Because the subquery yields at
                    // most one inventory, every row holds the same key or a null one.
                    inventario.Identificador = _cursor.ObtenhaLongo("pk_inventario");

                    lista.Add(itemInventario);

                    // The inventory date is taken only when BuscaInativo is false. The lookups
                    // made with BuscaInativo set to true from the balance calculations therefore
                    // leave the date unset. Every row carries the date of the same joined
                    // inventory.
                    if (!dtoProcEstoque.BuscaInativo)
                        inventario.DataInventario = _cursor.ObtenhaData("data_inventario");
                }
            }
            // The command is disposed only after the cursor's using block has closed the cursor.
            comando.Dispose();
            comando = null;

            UtilitarioLogger.EscrevaLogDebug("Saindo Preencheendo Lista Processamento Estoque", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 

            return inventario;
        }

        /// <summary>
        /// Single-product counterpart of PreencheListaProcessamentoEstoque, built on
        /// MontaConsultaII. Rows are mapped the same way. ProcessaEstoqueBalanco uses it.
        /// </summary>
        public IInventario PreencheProdutoProcessamentoEstoque(DtoProcessamentoEstoque dtoProcEstoque)
        {
            UtilitarioLogger.EscrevaLogDebug("Montando consulta de processamento do estoque.", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            StringBuilder query = new StringBuilder(MontaConsultaII(dtoProcEstoque));

            IList<IItemInventario> lista = new List<IItemInventario>();

            UtilitarioLogger.EscrevaLogDebug("Criando objeto inventário", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            IInventario inventario = CriadorConceitosLogistica.CrieInventario();
            inventario.ItemInventario = lista;

            int conta = 0;

            var comando = ObtenhaComando(query.ToString());

            // Unlike the list variant, this one passes 10000 to ObtenhaCursor.
            ICursor _cursor = comando.ObtenhaCursor(10000);

            using (_cursor)
            {
                UtilitarioLogger.EscrevaLogDebug("Percorrendo cursor de registros", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
                while (_cursor.Proximo())
                {
                    UtilitarioLogger.EscrevaLogDebug("Mapeado para objeto.", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                    conta++;
                    IItemInventario itemInventario = CriadorConceitosLogistica.CrieItemInventario();
                    itemInventario.Inventario = inventario;
                    itemInventario.Produto = CriadorConceitosProduto.CrieProduto();
                    itemInventario.Produto.Codigo = _cursor.ObtenhaString("codigo");
                    itemInventario.Quantidade = _cursor.ObtenhaDecimal("quantidadeinv");
                    itemInventario.PrecoCompra = _cursor.ObtenhaDecimal("ultimo_precocompra");
                    inventario.Identificador = _cursor.ObtenhaLongo("pk_inventario");

                    lista.Add(itemInventario);

                    if (!dtoProcEstoque.BuscaInativo)
                        inventario.DataInventario = _cursor.ObtenhaData("data_inventario");

                }
            }
            comando.Dispose();
            comando = null;

            UtilitarioLogger.EscrevaLogDebug("Saindo Preencheendo Lista Processamento Estoque", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

            return inventario;
        }

        /// <summary>
        /// Adds each product's net movement between DataInicial and DataFinal to the baseline
        /// items. One aggregated query returns total entries and total exits per product code. Each
        /// row is matched to an existing item of inventario, whose Quantidade grows by entries
        /// minus exits. Products with no baseline item get a new item holding the net movement,
        /// which is then completed from a fresh baseline lookup. Returns the same inventario that
        /// was passed in.
        /// </summary>
        public IInventario CalculaSaldoAnterior(DtoProcessamentoEstoque dtoProcEstoque, IInventario inventario)
        {
            // Both dates are formatted and joined for SQL BETWEEN, which includes both ends. With
            // DataInicial at DateTime.MinValue, the period reaches back to the earliest records.
            string periodo = UtilitarioConstrucaoConsulta.FormatarComoData(dtoProcEstoque.DataInicial) + 
                " and " + UtilitarioConstrucaoConsulta.FormatarComoData(dtoProcEstoque.DataFinal);

            string condicao = dtoProcEstoque.PesquisaPorProduto ? "PD.codigo " : "GP.codigo ";

            UtilitarioMapeador utiliMapeador = new UtilitarioMapeador();

            StringBuilder condicaoString = new StringBuilder(utiliMapeador.MontaConsulta(condicao, dtoProcEstoque.TipoSelecao, dtoProcEstoque.ListaProdutos, "Codigo"));

            bool atualizaCusto = inventario.ItemInventario.Count == 0;

            DtoProcessamentoEstoque dtoAux = dtoProcEstoque;


            base.ProxyControlador.AtualzeMensagem("Processando movimentação do período " + dtoProcEstoque.DataInicial.ToString() + " a " + dtoProcEstoque.DataFinal.ToString());

            StringBuilder query = new StringBuilder();
            // The union's first branch gives every product a zero row, so each product appears at
            // least once. Its aliases name the union's columns, so later branches may leave theirs
            // unnamed. Entries come from incoming and returned invoices, conserta_estoque,
            // industry orders with status 'F', and pointing rows linked to refugo or
            // produto_acabado. Exits come from outgoing invoices and pointing rows linked to
            // materia_prima or produto_intermediario. Invoice lines with influencia_estoque 'N'
            // and pointing rows with status_operacao of 4 or more or no quantity are left out.
            query.Append("SELECT SUM(quantidade) as quantidadeentrada, SUM (quantidade_saida) as quantidade_saida,codigoproduto FROM ")
                 .Append(" ((SELECT (0) as quantidade, (0) as quantidade_saida, (PDR.codigo) as codigoproduto FROM produto PDR) ")
                 .Append(" UNION ALL ")
                 .Append(" (SELECT SUM(MN.quantidade) as quantidade,(0) as quantidade_saida,(codigo_do_produto) as codigoproduto ")
                 .Append("     FROM movimento_cabecalho_nota_fiscal_entrada MCNFE ")
                 .Append("     INNER JOIN movimento_nota_fiscal_entrada MN ON MN.empresa = MCNFE.empresa and MN.sequencia = MCNFE.sequencia ")
                 .Append("     WHERE MCNFE.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and MCNFE.data_de_entrada BETWEEN  " + periodo)
                 .Append("     and MN.influencia_estoque <> 'N' ") 
                 .Append("     GROUP BY codigo_do_produto ) ")
                 .Append(" UNION ALL ")
                 .Append(" (SELECT SUM(MN.quantidade) as quantidade,0,codigo_do_produto  ")
                 .Append("     FROM movimento_cabecalho_nota_fiscal_devolvida MCD ")
                 .Append("     INNER JOIN movimento_nota_fiscal_devolvida MN ON MN.empresa = MCD.empresa and MN.sequencia = MCD.sequencia ")
                 .Append("     WHERE MCD.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and  MCD.data_de_emissao BETWEEN  " + periodo)
                 .Append("         and MN.influencia_estoque <> 'N' ")
                 .Append("     GROUP BY codigo_do_produto  ) ")
                 .Append(" UNION ALL ")
                 .Append(" (SELECT SUM(CS.quantidade) as quantidade,0,codigo ")
                 .Append("     FROM conserta_estoque CS ")
                 .Append("     WHERE CS.data_emissao BETWEEN  " + periodo)
                 .Append("     GROUP BY codigo ) ")
                 .Append(" UNION ALL ")
                 .Append(" (SELECT SUM(quantidade) as quantidade,0,codigo_produto ")
                 .Append("     FROM (SELECT MI.numero_pedido,MI.nome_cliente,MI.codigo_produto,MI.data_pedido,MI.quantidade,MI.outros ")
                 .Append("           FROM movimento_industria MI ")
                 .Append("           WHERE MI.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and MI.data_pedido BETWEEN  " + periodo)
                 .Append("                 and MI.status = 'F'")
                 .Append("           GROUP BY numero_pedido,nome_cliente, codigo_produto, data_pedido,quantidade,outros) AS TABELA ")
                 .Append(" GROUP BY codigo_produto ) ")
                 .Append(" UNION ALL ")
                 .Append("(SELECT 0,SUM(MN.quantidade),codigo_do_produto ")
                 .Append("     FROM movimento_nota_fiscal_saida MN ")
                 .Append("     WHERE MN.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and MN.data_de_emissao BETWEEN  " + periodo)
                 .Append("     and MN.influencia_estoque <> 'N' ")
                 .Append("     GROUP BY codigo_do_produto ) ")
                 .Append(" UNION ALL ")
                 // consumo do produto
                 .Append("  (select 0 as quantidade, sum(ap.quantidade) as quantidade_saida, ap.fk_produto as codigo_do_produto ")
                 .Append("  from tb_chf_ordem_producao op")
                 .Append("  inner join tb_chf_apontamento a on a.fk_ordemproducao = op.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto ap on ap.fk_apontamento = a.pk_id")
                 .Append(" inner join tb_chf_apontamento_materia_prima amp on amp.fk_apontamentoproduto = ap.pk_id")
                 .Append(" where a.data_apontamento between " + periodo)
                 .Append(" and ap.quantidade > 0 ")
                 .Append(" and ap.status_operacao < 4 ")
                 .Append(" group by ap.fk_produto) ")
                 .Append(" UNION ALL ")
                 // Consumo do produto intermediario
                 .Append(" (select 0 as quantidade, sum(ap.quantidade) as quantidade_saida, ap.fk_produto as codigo_do_produto ")
                 .Append(" from tb_chf_ordem_producao op")
                 .Append(" inner join tb_chf_apontamento a on a.fk_ordemproducao = op.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto ap on ap.fk_apontamento = a.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto_intermediario api on api.fk_apontamentoproduto = ap.pk_id")
                 .Append(" where a.data_apontamento between " + periodo)
                 .Append(" and ap.quantidade > 0 ")
                 .Append(" and ap.status_operacao < 4 ")
                 .Append(" group by ap.fk_produto) ")
                 .Append(" UNION ALL ")
                 // Acréscimo do refugo
                 .Append(" (select sum(ap.quantidade) as quantidade, 0 as quantidade_saida, ap.fk_produto as codigo_do_produto ")
                 .Append(" from tb_chf_ordem_producao op")
                 .Append(" inner join tb_chf_apontamento a on a.fk_ordemproducao = op.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto ap on ap.fk_apontamento = a.pk_id")
                 .Append(" inner join tb_chf_apontamento_refugo apr on apr.fk_apontamentoproduto = ap.pk_id")
                 .Append(" where a.data_apontamento between " + periodo)
                 .Append(" and ap.quantidade > 0 ")
                 .Append(" and ap.status_operacao < 4 ")
                 .Append(" group by ap.fk_produto) ")
                 .Append(" UNION ALL ")
                 // Acréscimo do produto acabado
                 .Append(" (select sum(ap.quantidade) as quantidade, 0 as quantidade_saida, ap.fk_produto as codigo_do_produto ")
                 .Append(" from tb_chf_ordem_producao op")
                 .Append(" inner join tb_chf_apontamento a on a.fk_ordemproducao = op.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto ap on ap.fk_apontamento = a.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto_acabado apa on apa.fk_apontamentoproduto = ap.pk_id")
                 .Append(" where a.data_apontamento between " + periodo)
                 .Append(" and ap.quantidade > 0 ")
                 .Append(" and ap.status_operacao < 4 ")
                 .Append(" group by ap.fk_produto) ")
                 .Append(" UNION ALL ");

            // When LerEntidadeOrcamento is set, exits also include orcamento items whose header
            // status is R, V or ES, and service-order items with header status EA, item status A
            // and opcao P. Their date filter applies only when BuscaSaldoInicial is true;
            // otherwise all such records are summed regardless of date. The if covers only this
            // one chained statement, which ends with its own UNION ALL.
            if (dtoProcEstoque.LerEntidadeOrcamento)
                query.Append("(SELECT 0,SUM(MO.quantidade),codigo_do_produto FROM movimento_orcamento MO INNER JOIN movimento_cabecalho_orcamento AS MCO on mo.sequencia = mco.sequencia ")
                 .Append("WHERE MO.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and ")
                 .Append("     MCO.status IN ('R','V','ES') ")
                 .Append(dtoProcEstoque.BuscaSaldoInicial ? " and MO.data_de_emissao BETWEEN " + periodo : "")
                 .Append(" GROUP BY codigo_do_produto ) ")
                 .Append(" UNION ALL ")
                 .Append("(SELECT 0,SUM(MOS.quantidade),cod_item  ")
                 .Append(" FROM movimento_cabecalho_servicos MCS,movimento_ordem_servicos MOS ")
                 .Append(" WHERE MCS.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and MCS.status = 'EA' and ")
                 .Append("     MOS.empresa = MCS.empresa and MOS.numero_servico = MCS.numero_servico ")
                 .Append("     and MOS.status = 'A' and MOS.opcao = 'P' ")
                 .Append(dtoProcEstoque.BuscaSaldoInicial ? " and MCS.data_abertura BETWEEN " + periodo : "")
                 .Append(" GROUP BY cod_item) ")
                 .Append(" UNION ALL");
                // This branch is always appended, so it closes the union whether or not the
                // optional branches were added. It counts quantidade_mp plus qtd_perda of industry
                // orders not in status 'C' as an exit for codigo_mp. The outer query joins produto
                // and grupo to drop services and apply the selection condition.
                query.Append("(SELECT 0,SUM(MI.quantidade_mp + MI.qtd_perda),codigo_mp ")
                 .Append(" FROM movimento_industria MI ")
                 .Append(" WHERE MI.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and  MI.status <> 'C'  ")
                 .Append("     And (MI.quantidade_mp > 0 Or MI.qtd_perda > 0)")
                 .Append(" and MI.data_pedido BETWEEN " + periodo)
                 .Append(" GROUP BY codigo_mp)) ")
                 .Append(" as tabela ")
                 .Append(" INNER JOIN produto PD ON PD.codigo = tabela.codigoproduto")
                 .Append(" INNER JOIN grupo GP ON GP.codigo = PD.codigo_grupo")
                 .Append(" WHERE PD.servico_produto <> 'Serviço' ")
                 .Append(string.IsNullOrEmpty(condicaoString.ToString()) ? "" : " and " + condicaoString);

            // Grouping by product code at the outer level merges the zero row with every branch
            // row of the same product. Example: a product with 30 from entry invoices and 12 from
            // outgoing invoices yields one row with 30 entries and 12 exits.
            query.Append(" GROUP BY codigoproduto ");

            

            // Runs the query once as a count to size the progress display before reading it row by
            // row.
            base.ProxyControlador.AtribuaValorMaximo(this.RetornaQtdRegistros(query.ToString()));

            base.ProxyControlador.AtualizeContagemAtual(0);

            
            var comando = ObtenhaComando(query.ToString());

            ICursor _cursor = comando.ObtenhaCursor();

            List<IItemInventario> _listaProdutos = new List<IItemInventario>();

            using (_cursor)
            {
                while (_cursor.Proximo())
                {
                    // The probe item carries only the product code and the baseline inventory
                    // identifier. These are what the lookup below compares against
                    // inventario.ItemInventario, using the item type's equality.
                    IItemInventario itemInventario = CriadorConceitosLogistica.CrieItemInventario();
                    itemInventario.Produto = CriadorConceitosProduto.CrieProduto();
                    itemInventario.Inventario = CriadorConceitosLogistica.CrieInventario();
                    itemInventario.Produto.Codigo = _cursor.ObtenhaString("codigoproduto");
                    itemInventario.Inventario.Identificador = inventario.Identificador;

                    // On a match, the existing baseline item replaces the probe, so the movement
                    // is added to the counted quantity. An inventory of 50 with 30 entries and 12
                    // exits gives 50 + 30 - 12 = 68. Without a match, the probe keeps the net
                    // movement on its own quantity.
                    itemInventario = inventario.ItemInventario.Contains(itemInventario) ? inventario.ItemInventario[inventario.ItemInventario.IndexOf(itemInventario)] : itemInventario;
                    itemInventario.Quantidade += _cursor.ObtenhaDecimal("quantidadeentrada") - _cursor.ObtenhaDecimal("quantidade_saida");
                    // _listaProdutos holds both the matched baseline items and the new probes; the
                    // loop below acts only on the probes.
                    _listaProdutos.Add(itemInventario);
                }
            }

            comando.Dispose();


            int i = 0;

            foreach (var item in _listaProdutos)
            {
                i++;

                // This branch handles a product with movement but no baseline item, for example
                // one lacking an estoque row for the company, which the baseline query requires
                // and this query does not.
                if (!inventario.ItemInventario.Contains(item))
                {
                    // The lookup DTO selects just this one product. DataInicial is set to the
                    // current time, so the joined inventory is the latest dated before now.
                    // BuscaInativo is true, so only products with inativo = 0 come back and no
                    // inventory date is recorded.
                    dtoAux = new DtoProcessamentoEstoque();
                    dtoAux.BuscaInativo = true;
                    dtoAux.DataInicial = DateTime.Now;
                    dtoAux.DataFinal = DateTime.Now;
                    dtoAux.TipoSelecao = DradaRix.PrototipoCriador.Uteis.Enumeradores.EFiltrosPesquisa.PorSelecao;
                    dtoAux.Empresa = dtoProcEstoque.Empresa;
                    dtoAux.PesquisaPorProduto = true;

                    if (dtoAux.ListaProdutos == null)
                        dtoAux.ListaProdutos = new ArrayList();

                    dtoAux.ListaProdutos.Clear();

                    dtoAux.ListaProdutos.Add(item.Produto);

                    IInventario inventarioAux = null;

                    inventarioAux = PreencheListaProcessamentoEstoque(dtoAux);

                    // When the product comes back, its Alterado, Custo, Inventario and PrecoCompra
                    // values are copied onto the item, and its counted quantity is added to the
                    // net movement already there. The matching item is found through IndexOf with
                    // the same item equality.
                    if (inventarioAux != null && inventarioAux.ItemInventario.Count > 0)
                    {
                        var ItemAuxiliar = inventarioAux.ItemInventario[inventarioAux.ItemInventario.IndexOf(item)];
                        item.Alterado = ItemAuxiliar.Alterado;
                        item.Custo = ItemAuxiliar.Custo;
                        item.Inventario = ItemAuxiliar.Inventario;
                        item.PrecoCompra = ItemAuxiliar.PrecoCompra;
                        item.Quantidade += ItemAuxiliar.Quantidade;
                    }

                }
                // Progress is updated every 100 products, and only when a proxy is present.
                if ((i % 100 == 0) &&  this.ProxyControlador != null)
                {
                    base.ProxyControlador.AtualizeContagemAtual(i);
                }
            }
            
            // The inventory passed in is returned. The baseline items it lists were changed in
            // place, while items built for products outside it stay only in the local list.
            return inventario;
        }

        /// <summary>
        /// Single-product counterpart of CalculaSaldoAnterior, used by ProcessaEstoqueBalanco. It
        /// computes the same movement sums restricted to the code in dtoProcEstoque.Produto, with
        /// no progress messages and no count query.
        /// </summary>
        public IInventario CalculaSaldoEstAnterior(DtoProcessamentoEstoque dtoProcEstoque, IInventario inventario)
        {
            string periodo = UtilitarioConstrucaoConsulta.FormatarComoData(dtoProcEstoque.DataInicial) +
                " and " + UtilitarioConstrucaoConsulta.FormatarComoData(dtoProcEstoque.DataFinal);

            string condicao = dtoProcEstoque.PesquisaPorProduto ? "PD.codigo " : "GP.codigo ";

            UtilitarioMapeador utiliMapeador = new UtilitarioMapeador();

            // Same single-code condition as in MontaConsultaII: quotes are doubled, a null Produto
            // becomes an empty code, and the condition is always appended.
            StringBuilder condicaoString = new StringBuilder("PD.codigo = '" + (dtoProcEstoque.Produto + "").Replace("'", "''") + "'");

            bool atualizaCusto = inventario.ItemInventario.Count == 0;

            DtoProcessamentoEstoque dtoAux = dtoProcEstoque;

            StringBuilder query = new StringBuilder();
            // Same union of entry and exit branches as in CalculaSaldoAnterior; only the final
            // product condition differs.
            query.Append("SELECT SUM(quantidade) as quantidadeentrada, SUM (quantidade_saida) as quantidade_saida,codigoproduto FROM ")
                 .Append(" ((SELECT (0) as quantidade, (0) as quantidade_saida, (PDR.codigo) as codigoproduto FROM produto PDR) ")
                 .Append(" UNION ALL ")
                 .Append(" (SELECT SUM(MN.quantidade) as quantidade,(0) as quantidade_saida,(codigo_do_produto) as codigoproduto ")
                 .Append("     FROM movimento_cabecalho_nota_fiscal_entrada MCNFE ")
                 .Append("     INNER JOIN movimento_nota_fiscal_entrada MN ON MN.empresa = MCNFE.empresa and MN.sequencia = MCNFE.sequencia ")
                 .Append("     WHERE MCNFE.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and MCNFE.data_de_entrada BETWEEN  " + periodo)
                 .Append("     and MN.influencia_estoque <> 'N' ")
                 .Append("     GROUP BY codigo_do_produto ) ")
                 .Append(" UNION ALL ")
                 .Append(" (SELECT SUM(MN.quantidade) as quantidade,0,codigo_do_produto  ")
                 .Append("     FROM movimento_cabecalho_nota_fiscal_devolvida MCD ")
                 .Append("     INNER JOIN movimento_nota_fiscal_devolvida MN ON MN.empresa = MCD.empresa and MN.sequencia = MCD.sequencia ")
                 .Append("     WHERE MCD.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and  MCD.data_de_emissao BETWEEN  " + periodo)
                 .Append("         and MN.influencia_estoque <> 'N' ")
                 .Append("     GROUP BY codigo_do_produto  ) ")
                 .Append(" UNION ALL ")
                 .Append(" (SELECT SUM(CS.quantidade) as quantidade,0,codigo ")
                 .Append("     FROM conserta_estoque CS ")
                 .Append("     WHERE CS.data_emissao BETWEEN  " + periodo)
                 .Append("     GROUP BY codigo ) ")
                 .Append(" UNION ALL ")
                 .Append(" (SELECT SUM(quantidade) as quantidade,0,codigo_produto ")
                 .Append("     FROM (SELECT MI.numero_pedido,MI.nome_cliente,MI.codigo_produto,MI.data_pedido,MI.quantidade,MI.outros ")
                 .Append("           FROM movimento_industria MI ")
                 .Append("           WHERE MI.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and MI.data_pedido BETWEEN  " + periodo)
                 .Append("                 and MI.status = 'F'")
                 .Append("           GROUP BY numero_pedido,nome_cliente, codigo_produto, data_pedido,quantidade,outros) AS TABELA ")
                 .Append(" GROUP BY codigo_produto ) ")
                 .Append(" UNION ALL ")
                 .Append("(SELECT 0,SUM(MN.quantidade),codigo_do_produto ")
                 .Append("     FROM movimento_nota_fiscal_saida MN ")
                 .Append("     WHERE MN.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and MN.data_de_emissao BETWEEN  " + periodo)
                 .Append("     and MN.influencia_estoque <> 'N' ")
                 .Append("     GROUP BY codigo_do_produto ) ")
                 .Append(" UNION ALL ")
                 //Consumo do produto
                 .Append("  (select 0 as quantidade, sum(ap.quantidade) as quantidade_saida, ap.fk_produto as codigo_do_produto ")
                 .Append("  from tb_chf_ordem_producao op")
                 .Append("  inner join tb_chf_apontamento a on a.fk_ordemproducao = op.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto ap on ap.fk_apontamento = a.pk_id")
                 .Append(" inner join tb_chf_apontamento_materia_prima amp on amp.fk_apontamentoproduto = ap.pk_id")
                 .Append(" where a.data_apontamento between " + periodo)
                 .Append(" and ap.quantidade > 0 ")
                 .Append(" and ap.status_operacao < 4 ")
                 .Append(" group by ap.fk_produto) ")
                 .Append(" UNION ALL ")
                 //Consumo do produto intermediario
                 .Append(" (select 0 as quantidade, sum(ap.quantidade) as quantidade_saida, ap.fk_produto as codigo_do_produto ")
                 .Append(" from tb_chf_ordem_producao op")
                 .Append(" inner join tb_chf_apontamento a on a.fk_ordemproducao = op.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto ap on ap.fk_apontamento = a.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto_intermediario api on api.fk_apontamentoproduto = ap.pk_id")
                 .Append(" where a.data_apontamento between " + periodo)
                 .Append(" and ap.quantidade > 0 ")
                 .Append(" and ap.status_operacao < 4 ")
                 .Append(" group by ap.fk_produto) ")
                 .Append(" UNION ALL ")
                 //Acréscimo do refugo
                 .Append(" (select sum(ap.quantidade) as quantidade, 0 as quantidade_saida, ap.fk_produto as codigo_do_produto ")
                 .Append(" from tb_chf_ordem_producao op")
                 .Append(" inner join tb_chf_apontamento a on a.fk_ordemproducao = op.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto ap on ap.fk_apontamento = a.pk_id")
                 .Append(" inner join tb_chf_apontamento_refugo apr on apr.fk_apontamentoproduto = ap.pk_id")
                 .Append(" where a.data_apontamento between " + periodo)
                 .Append(" and ap.quantidade > 0 ")
                 .Append(" and ap.status_operacao < 4 ")
                 .Append(" group by ap.fk_produto) ")
                 .Append(" UNION ALL ")
                 //Acréscimo do produto acabado
                 .Append(" (select sum(ap.quantidade) as quantidade, 0 as quantidade_saida, ap.fk_produto as codigo_do_produto ")
                 .Append(" from tb_chf_ordem_producao op")
                 .Append(" inner join tb_chf_apontamento a on a.fk_ordemproducao = op.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto ap on ap.fk_apontamento = a.pk_id")
                 .Append(" inner join tb_chf_apontamento_produto_acabado apa on apa.fk_apontamentoproduto = ap.pk_id")
                 .Append(" where a.data_apontamento between " + periodo)
                 .Append(" and ap.quantidade > 0 ")
                 .Append(" and ap.status_operacao < 4 ")
                 .Append(" group by ap.fk_produto) ")
                 .Append(" UNION ALL ");

            // Same optional orcamento and service-order branches as in CalculaSaldoAnterior,
            // except that here the orcamento header is joined on numero_pedido. Again, the if
            // covers only this one statement.
            if (dtoProcEstoque.LerEntidadeOrcamento)
                query.Append("(SELECT 0,SUM(MO.quantidade),codigo_do_produto FROM movimento_orcamento MO INNER JOIN movimento_cabecalho_orcamento AS MCO on mo.numero_pedido = mco.numero_pedido ")
                 .Append("WHERE MO.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and ")
                 .Append("     MCO.status IN ('R','V','ES') ")
                 .Append(dtoProcEstoque.BuscaSaldoInicial ? " and MO.data_de_emissao BETWEEN " + periodo : "")
                 .Append(" GROUP BY codigo_do_produto ) ")
                 .Append(" UNION ALL ")
                 .Append("(SELECT 0,SUM(MOS.quantidade),cod_item  ")
                 .Append(" FROM movimento_cabecalho_servicos MCS,movimento_ordem_servicos MOS ")
                 .Append(" WHERE MCS.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and MCS.status = 'EA' and ")
                 .Append("     MOS.empresa = MCS.empresa and MOS.numero_servico = MCS.numero_servico ")
                 .Append("     and MOS.status = 'A' and MOS.opcao = 'P' ")
                 .Append(dtoProcEstoque.BuscaSaldoInicial ? " and MCS.data_abertura BETWEEN " + periodo : "")
                 .Append(" GROUP BY cod_item) ")
                 .Append(" UNION ALL");

            // Always appended. It closes the union with the industry raw-material use and loss
            // exits, then filters services and the single product code and groups per product.
            query.Append("(SELECT 0,SUM(MI.quantidade_mp + MI.qtd_perda),codigo_mp ")
                 .Append(" FROM movimento_industria MI ")
                 .Append(" WHERE MI.empresa = '" + dtoProcEstoque.Empresa.Codigo.ToString() + "' and  MI.status <> 'C'  ")
                 .Append("     And (MI.quantidade_mp > 0 Or MI.qtd_perda > 0)")
                 .Append(" and MI.data_pedido BETWEEN " + periodo)
                 .Append(" GROUP BY codigo_mp)) ")
                 .Append(" as tabela ")
                 .Append(" INNER JOIN produto PD ON PD.codigo = tabela.codigoproduto")
                 .Append(" INNER JOIN grupo GP ON GP.codigo = PD.codigo_grupo")
                 .Append(" WHERE PD.servico_produto <> 'Serviço' ")
                 .Append(string.IsNullOrEmpty(condicaoString.ToString()) ? "" : " and " + condicaoString);

            query.Append(" GROUP BY codigoproduto ");


            var comando = ObtenhaComando(query.ToString());

            ICursor _cursor = comando.ObtenhaCursor();

            List<IItemInventario> _listaProdutos = new List<IItemInventario>();

            using (_cursor)
            {
                while (_cursor.Proximo())
                {

                    IItemInventario itemInventario = CriadorConceitosLogistica.CrieItemInventario();
                    itemInventario.Produto = CriadorConceitosProduto.CrieProduto();
                    itemInventario.Inventario = CriadorConceitosLogistica.CrieInventario();
                    itemInventario.Produto.Codigo = _cursor.ObtenhaString("codigoproduto");
                    itemInventario.Inventario.Identificador = inventario.Identificador;

                    // Same matching as in CalculaSaldoAnterior: a baseline item that equals the
                    // probe receives entries minus exits, and otherwise the probe holds the net
                    // movement itself.
                    itemInventario = inventario.ItemInventario.Contains(itemInventario) ? inventario.ItemInventario[inventario.ItemInventario.IndexOf(itemInventario)] : itemInventario;
                    itemInventario.Quantidade += _cursor.ObtenhaDecimal("quantidadeentrada") - _cursor.ObtenhaDecimal("quantidade_saida");

                    _listaProdutos.Add(itemInventario);
                }
            }

            comando.Dispose();

            int i = 0;

            foreach (var item in _listaProdutos)
            {
                i++;

                // A product with movement but no baseline item is completed through the same
                // lookup as in CalculaSaldoAnterior. The lookup uses
                // PreencheListaProcessamentoEstoque with a one-product selection, not the
                // single-product query.
                if (!inventario.ItemInventario.Contains(item))
                {
                    dtoAux = new DtoProcessamentoEstoque();
                    dtoAux.BuscaInativo = true;
                    dtoAux.DataInicial = DateTime.Now;
                    dtoAux.DataFinal = DateTime.Now;
                    dtoAux.TipoSelecao = DradaRix.PrototipoCriador.Uteis.Enumeradores.EFiltrosPesquisa.PorSelecao;
                    dtoAux.Empresa = dtoProcEstoque.Empresa;
                    dtoAux.PesquisaPorProduto = true;

                    if (dtoAux.ListaProdutos == null)
                        dtoAux.ListaProdutos = new ArrayList();

                    dtoAux.ListaProdutos.Clear();

                    dtoAux.ListaProdutos.Add(item.Produto);

                    IInventario inventarioAux = null;

                    inventarioAux = PreencheListaProcessamentoEstoque(dtoAux);

                    if (inventarioAux != null && inventarioAux.ItemInventario.Count > 0)
                    {
                        var ItemAuxiliar = inventarioAux.ItemInventario[inventarioAux.ItemInventario.IndexOf(item)];
                        item.Alterado = ItemAuxiliar.Alterado;
                        item.Custo = ItemAuxiliar.Custo;
                        item.Inventario = ItemAuxiliar.Inventario;
                        item.PrecoCompra = ItemAuxiliar.PrecoCompra;
                        item.Quantidade += ItemAuxiliar.Quantidade;
                    }

                }
                
            }
            // Returns the inventory passed in, with its listed items updated in place.
            return inventario;
        }

        /// <summary>
        /// Factory wrapper that returns a new log mapper on each call.
        /// </summary>
        private IMapeadorLogSenha ObtenhaMapeadorLogSenha()
        {
            return CriadorMapeadorLog.CrieMapeadorLogSenha();
        }

        /// <summary>
        /// Single-product reprocessing for dtoProcEstoque.Produto. It follows the same steps and
        /// order as ProcessaEstoqueNormal, but goes through PreencheProdutoProcessamentoEstoque,
        /// CalculaSaldoEstAnterior and AtualizaEstProcessado, and sends no proxy messages or
        /// progress.
        /// </summary>
        public Boolean ProcessaEstoqueBalanco(DtoProcessamentoEstoque dtoProcEstoque)
        {
            try
            {
                // As in the normal path, false keeps inactive products and lets the loader record
                // the inventory date.
                dtoProcEstoque.BuscaInativo = false;

                UtilitarioLogger.EscrevaLogDebug("Preencheendo Lista Processamento Estoque", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 

                IInventario inventario = PreencheProdutoProcessamentoEstoque(dtoProcEstoque);

                // Same rule as the normal path: an inventory date moves the start to the month
                // after it, and no date sets DataInicial to DateTime.MinValue.
                if (inventario.DataInventario != DateTime.MinValue)
                {
                    UtilitarioLogger.EscrevaLogDebug("Validando saldo inicial localizado ... ", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                    if (ValidaSaldoInicialLocalizado(inventario.DataInventario, DateTime.Parse(dtoProcEstoque.DataInicial.ToString())))
                    {
                        // Day of month minus itself plus one gives day 1 of the inventory's month;
                        // the next line adds a month.
                        dtoProcEstoque.DataInicial = inventario.DataInventario.AddDays(-inventario.DataInventario.Day + 1);
                        dtoProcEstoque.DataInicial = dtoProcEstoque.DataInicial.AddMonths(1);
                    }
                }
                else
                    dtoProcEstoque.DataInicial = DateTime.MinValue;

                UtilitarioLogger.EscrevaLogDebug("Gravando Log de senha", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                IMapeadorLogSenha mapLog = ObtenhaMapeadorLogSenha();
                mapLog.GravarLog("Inicio Processamento Estoque Periodo " + dtoProcEstoque.DataInicial.ToString() + " a " + dtoProcEstoque.DataFinal.ToString(), this.GetType().Name);

                UtilitarioLogger.EscrevaLogDebug("Calculando saldo anterior", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

                // Must run after the date adjustment, since its BETWEEN range is built from the
                // updated DataInicial.
                CalculaSaldoEstAnterior(dtoProcEstoque, inventario);

                // The two branches exclude each other, as in the normal path: either the
                // quantities are written or only the end entry is logged.
                if (!dtoProcEstoque.ProcessamentoPeloInventario)
                {
                    UtilitarioLogger.EscrevaLogDebug("Executando processamento pelo inventário.", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); 
                    AtualizaEstProcessado(inventario);
                }

                if (dtoProcEstoque.ProcessamentoPeloInventario)
                {
                    mapLog = CriadorMapeadorLog.CrieMapeadorLogSenha();

                    mapLog.GravarLog("Término Processamento Estoque Periodo " + dtoProcEstoque.DataInicial.ToString() + " a " + dtoProcEstoque.DataFinal.ToString(), "Processamento de Estoque");
                }
            }
            catch (Exception ex)
            {
                // Unwraps the "Processamento Estoque" wrapper added by AtualizaEstProcessado, so
                // the caller receives the underlying error.
                throw ex.InnerException != null ? ex.InnerException : ex;
            }

            return true;
        }

        #endregion
    }
}
