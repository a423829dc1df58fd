/*
 * Reads sales from the movimento_nota_fiscal_saida table, where each row is one sold item, and
 * turns them into IVenda objects or into lists of a client's best-selling products. Each query is
 * built as SQL text, run through ObtenhaComando and read row by row from an ICursor, which is
 * disposed afterwards. The sale lookups share one select list with summed quantity and value, add
 * their own WHERE and GROUP BY, and pass the first row to ObtenhaBMO, which picks note or coupon
 * fields by series. The best-seller path runs a latest-purchase query, then a count query that
 * fills purchase counts before the final sort.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    [InterfaceReferencia(typeof(IMapeadorVendas))]
    public class EstrategiaMapeamentoVendas : EstrategiaMapeamentoMovimentacaoAbstrato, IMapeadorVendas
    {
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Shared select list that yields one row per sale: valor_total sums quantidade times
        /// valor_unitario over the sale's item rows, and qtde_total sums quantidade. For example,
        /// items of 2 x 10.0 and 1 x 5.0 give valor_total 25.0 and qtde_total 3. It ends with a
        /// space after the table name and has no WHERE or GROUP BY, so each caller appends its own
        /// filter and then groups by every non-summed column listed here.
        /// </summary>
        private string ObtenhaSqlPadraoBusca()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT distinct empresa, sequencia, numero_da_nota, serie_da_nota, numero_do_cupom, serie_do_cupom, ");
            sql.Append("data_de_emissao, codigo_do_cliente, codigo_do_vendedor, ");
            sql.Append("SUM(quantidade * valor_unitario) AS valor_total, base_calculo_icms, ");
            sql.Append("SUM(quantidade) AS qtde_total, preco_pis, preco_cofins, valor_do_icms ");
            sql.Append("FROM movimento_nota_fiscal_saida ");
            return sql.ToString();
        }

        /// <summary>
        /// Looks a sale up by pk_codigo and always builds it with series "NF", so ObtenhaBMO fills
        /// the note number and series rather than the coupon ones. Returns null when no row
        /// matches.
        /// </summary>
        public IMovimentacao Consultar(long codigoUnico)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(ObtenhaSqlPadraoBusca());
            sql.Append("WHERE pk_codigo = " + codigoUnico);
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor(500);
            IVenda venda = null;
            if (cursor.Proximo())
            {
                venda = ObtenhaBMO(cursor, "NF");
            }
            if (cursor != null)
                ((System.IDisposable)cursor).Dispose();
            return venda;
        }

        /// <summary>
        /// Looks a sale up by company, document number and series. The series decides whether the
        /// number is matched against the note columns or the coupon columns. The same series then
        /// goes to ObtenhaBMO, so it reads the columns that MonteClausulaConsulta selected.
        /// </summary>
        public override IMovimentacao Consultar(long codigoUnico, long numeroPedidoNotaCupom, string serie)
        {
            StringBuilder sql = new StringBuilder(MonteClausulaConsulta(serie));
            // Fills the template's {0}, {1} and {2} with company, number and series. Each single
            // quote in the series is doubled so the series stays inside the quoted '{2}' literal,
            // for example O'B becomes O''B.
            ICursor cursor = ObtenhaComando(string.Format(sql.ToString(), codigoUnico, numeroPedidoNotaCupom, (serie ?? string.Empty).Replace("'", "''"))).ObtenhaCursor();
            IVenda venda = null;
            try
            {
                if (cursor.Proximo())
                {
                    venda = ObtenhaBMO(cursor, serie);
                }
            }
            finally
            {
                if (cursor != null)
                    ((System.IDisposable)cursor).Dispose();
            }
            return venda;
        }

        public override IList<IMovimentacao> Consultar(System.DateTime inicio, System.DateTime fim)
        {
            IList<IMovimentacao> movimentacoes = new List<IMovimentacao>();
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT mnfs.data_de_emissao, mnfs.codigo_do_produto, mnfs.nome_do_produto, mnfs.quantidade, ");
            sql.Append("    	mnfs.valor_unitario, mnfs.data_de_emissao, cli.codigo as codigo_produto, cli.nome_fantasia  ");
            sql.Append(" FROM   movimento_nota_Fiscal_saida mnfs ");
            sql.Append(" Inner  Join produto prod on (mnfs.codigo_do_produto = prod.codigo) ");
            sql.Append(" Inner  Join cliente cli on (mnfs.codigo_do_cliente = cli.codigo) ");
            sql.Append(" Where  mnfs.data_de_emissao between '" + inicio.ToString("yyyy-dd-MM"));
            sql.Append("' and '" + fim.ToString("yyyy-dd-MM") + "'");
            return movimentacoes;
        }

        /// <summary>
        /// Here codigoUnico is matched against the empresa column, so a sale is identified by
        /// company plus sequencia. The GROUP BY repeats every non-summed column of the shared
        /// select list, which collapses the sale's item rows into one row whose totals are sums.
        /// </summary>
        public override IMovimentacao Consultar(long codigoUnico, long sequencia)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(ObtenhaSqlPadraoBusca());
            sql.Append("WHERE empresa = " + codigoUnico + " AND sequencia = " + sequencia);
            sql.Append(" GROUP BY empresa, sequencia, numero_da_nota, serie_da_nota, numero_do_cupom, serie_do_cupom, ");
            sql.Append("data_de_emissao, codigo_do_cliente, codigo_do_vendedor, base_calculo_icms, preco_pis, preco_cofins, valor_do_icms ");
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            IVenda venda = null;
            try
            {
                if (cursor.Proximo())
                {
                    // Picks the series for ObtenhaBMO: the note series when it is non-empty and
                    // the note number is above zero, otherwise the coupon series. For example, a
                    // filled serie_da_nota with numero_da_nota 0 falls back to serie_do_cupom.
                    string serie = (!string.IsNullOrEmpty(cursor.ObtenhaString("serie_da_nota")) && cursor.ObtenhaLongo("numero_da_nota") > 0) ? cursor.ObtenhaString("serie_da_nota") : cursor.ObtenhaString("serie_do_cupom");
                    venda = ObtenhaBMO(cursor, serie);
                }
            }
            finally
            {
                if (cursor != null)
                    ((System.IDisposable)cursor).Dispose();
            }
            return venda;
        }

        /// <summary>
        /// Returns null for any movement that is not an IVenda. Otherwise it narrows the
        /// company-and-sequence lookup by emission date. That needs DataEmissao to have a value,
        /// since .Value on an empty nullable throws InvalidOperationException.
        /// </summary>
        public override IMovimentacao Consultar(IMovimentacao movimentacao)
        {
            IVenda venda;

            if (movimentacao is IVenda)
                venda = movimentacao as IVenda;
            else
                return null;

            StringBuilder sql = new StringBuilder();
            sql.Append(ObtenhaSqlPadraoBusca());
            sql.Append("WHERE empresa = " + venda.Empresa.Codigo + " AND sequencia = " + movimentacao.Sequencia);
            sql.Append(" AND data_de_emissao = '" + movimentacao.DataEmissao.Value.ToString("yyyy-MM-dd") + "'");
            sql.Append(" GROUP BY empresa, sequencia, numero_da_nota, serie_da_nota, numero_do_cupom, serie_do_cupom, ");
            sql.Append(" data_de_emissao, codigo_do_cliente, codigo_do_vendedor, base_calculo_icms, preco_pis, preco_cofins, valor_do_icms ");
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            // Reset so that when no row matches, the method returns null instead of the venda that
            // was passed in.
            venda = null;
            try
            {
                if (cursor.Proximo())
                {
                    string serie = (!string.IsNullOrEmpty(cursor.ObtenhaString("serie_da_nota")) && cursor.ObtenhaLongo("numero_da_nota") > 0) ? cursor.ObtenhaString("serie_da_nota") : cursor.ObtenhaString("serie_do_cupom");
                    venda = ObtenhaBMO(cursor, serie);
                }
            }
            finally
            {
                if (cursor != null)
                    ((System.IDisposable)cursor).Dispose();
            }
            return venda;
        }

        /// <summary>
        /// Reads the item rows of one sale by company and sequence. Because it groups by every
        /// selected column, rows with identical product, quantity, price, discount and tax values
        /// come back once: two equal rows of 2 units at 10.0 yield a single item with valor_total
        /// 20.0.
        /// </summary>
        public override IList<IItemMovimentacao> ObtenhaTodosItensMovimentacao(IMovimentacao movimentacao)
        {
            IList<IItemMovimentacao> itens = new List<IItemMovimentacao>();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT codigo_do_produto, quantidade, valor_unitario, ");
            sql.Append("(quantidade * valor_unitario) AS valor_total, desconto_produto, preco_pis, ");
            sql.Append("preco_cofins , valor_do_icms, base_calculo_icms FROM movimento_nota_fiscal_saida ");
            sql.Append("WHERE empresa = " + movimentacao.Empresa.Codigo + " AND sequencia = ");
            sql.Append(movimentacao.Sequencia + " GROUP BY codigo_do_produto, quantidade, valor_unitario, desconto_produto, preco_pis, preco_cofins , valor_do_icms, base_calculo_icms ");
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            try
            {
                while (cursor.Proximo())
                {
                    IItemMovimentacao item = ObtenhaBMOItemMovimentacao(cursor);
                    // Each item is linked back to the given movement, and its product is fetched
                    // from the product code with one GetProduto call per row.
                    item.Movimentacao = movimentacao;
                    item.Produto = GetProduto(cursor.ObtenhaString("codigo_do_produto"));
                    itens.Add(item);
                }
            }
            finally
            {
                if (cursor != null)
                    ((System.IDisposable)cursor).Dispose();
            }
            return itens;
        }
        /// <summary>
        /// Best sellers for the client over the analysis period, without the month window.
        /// </summary>
        public IList<dtoItemVendido> ConsulteMaisVendidos(long codigoCliente, long analiseComprasQtsMes, int quantidade)
        {
            return ConsulteMaisVendidos(codigoCliente, analiseComprasQtsMes, quantidade, false);
        }

        /// <summary>
        /// Same query, restricted to emissions whose month is the previous, current or next
        /// calendar month.
        /// </summary>
        public IList<dtoItemVendido> ConsulteMaisVendidoJanelaMes(long codigoCliente, long analiseComprasQtsMes, int quantidade)
        {
            return ConsulteMaisVendidos(codigoCliente, analiseComprasQtsMes, quantidade, true);
        }

        /// <summary>
        /// Lets the caller choose the month window directly.
        /// </summary>
        public IList<dtoItemVendido> ConsulteMaisVendidosGrade(long cliente, long analiseComprasQtsMes, int quantidade, bool considerarJanela)
        {
            return ConsulteMaisVendidos(cliente, analiseComprasQtsMes, quantidade, considerarJanela);
        }

        private IList<dtoItemVendido> ConsulteMaisVendidos(long cliente, long analiseComprasQtsMes, int quantidade, bool considerarJanela)
        {
            StringBuilder sql = new StringBuilder();

            // PostgreSQL DISTINCT ON keeps the first row of each product in the ORDER BY below.
            // Rows are sorted by emission date descending within a product, so that row is the
            // latest purchase, with its date, unit price and quantity.
            sql.Append("select distinct on (ms.codigo_do_produto) ms.codigo_do_produto as codigo, ms.nome_do_produto as descricao_produto," +
                       " ms.data_de_emissao as data_ultima_compra, ms.valor_unitario as valor_ultima_compra, " +
                       "ms.quantidade as quantidade_ultima_compra " +
                       " from movimento_nota_fiscal_saida ms" +
                       " where ");

            // The window compares month numbers only, not years: with the current date in March,
            // it accepts emissions in February, March or April of any year. The trailing "and"
            // joins it to the client filter appended next.
            if (considerarJanela)
                sql.Append(" (extract(MONTH FROM ms.data_de_emissao) = extract(MONTH FROM current_date - INTERVAL '1 MONTH') or " +
                           " extract(MONTH FROM ms.data_de_emissao) = extract(MONTH FROM current_date) or " +
                           "extract(MONTH FROM ms.data_de_emissao) = extract(MONTH FROM current_date + INTERVAL '1 MONTH')) and ");


            sql.Append(" ms.codigo_do_cliente = " + cliente);

            // A positive analiseComprasQtsMes limits emissions to the range from that many months
            // before today up to today; for 3, the range runs from three months ago to today. Zero
            // or a negative value leaves the period open. ToShortDateString writes the dates in
            // the current culture's format.
            if (analiseComprasQtsMes > 0)
            {
                var fim = System.DateTime.Now.Date;
                var inicio = fim.AddMonths(-System.Convert.ToInt32(analiseComprasQtsMes));
                sql.Append(" AND data_de_emissao BETWEEN '" + inicio.Date.ToShortDateString() + "' AND '" + fim.Date.ToShortDateString() + "'");
            }

            sql.Append(" GROUP BY codigo_do_produto,nome_do_produto,data_de_emissao,valor_unitario,quantidade");
            sql.Append(" ORDER BY ms.codigo_do_produto ASC,ms.data_de_emissao DESC ");

            // A positive quantidade caps the rows in product-code order. The cap therefore keeps
            // the first products by code, and the later sort by purchase count only reorders that
            // capped set.
            if (quantidade > 0)
                sql.Append("limit " + quantidade);

            using (var cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                var itens = new List<dtoItemVendido>();

                while (cursor.Proximo())
                {
                    var item = new dtoItemVendido();
                    item.CodigoProduto = cursor.ObtenhaString("codigo");
                    item.NomeProduto = cursor.ObtenhaString("descricao_produto");
                    item.DataUltimaCompra = cursor.ObtenhaData("data_ultima_compra");
                    // DataCompra repeats the last purchase date. Quantidade reads the same column
                    // as QuantidadeUltimaCompra, but as an integer.
                    item.DataCompra = cursor.ObtenhaData("data_ultima_compra");
                    item.Quantidade = cursor.ObtenhaInteiro("quantidade_ultima_compra");
                    item.ValorUltimaCompra = cursor.ObtenhaDouble("valor_ultima_compra");
                    item.QuantidadeUltimaCompra = cursor.ObtenhaDouble("quantidade_ultima_compra");
                    itens.Add(item);
                }

                // Purchase counts come from a second query over the same client and period. The
                // items are then ordered by that count, most bought first.
                ObtenhaQtdeComprasPorProduto(itens, cliente, analiseComprasQtsMes);
                return itens.OrderByDescending(p => p.QuantidadeCompras).ToList();
            }
        }

        /// <summary>
        /// Counts the client's item rows per product within the same optional month period, without
        /// the month window, and writes each count into the list entry with the same product code.
        /// Counted products that are not in the list are skipped, and list entries with no count
        /// row keep their current QuantidadeCompras.
        /// </summary>
        private void ObtenhaQtdeComprasPorProduto(IList<dtoItemVendido> listItens, long cliente, long qtsMes)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT ms1.codigo_do_produto, count(*) as quantidade_compras " +
                       " FROM movimento_nota_fiscal_saida ms1 "
                       + " WHERE ms1.codigo_do_cliente =" + cliente);
            if (qtsMes > 0)
            {
                var fim = System.DateTime.Now.Date;
                var inicio = fim.AddMonths(-System.Convert.ToInt32(qtsMes));
                sql.Append(" AND data_de_emissao BETWEEN '" + inicio.Date.ToShortDateString() + "' AND '" + fim.Date.ToShortDateString() + "'");
            }
            sql.Append(" GROUP BY ms1.codigo_do_produto");
            using (var dr = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (dr.Proximo())
                {
                    // Linear search for each count row. DISTINCT ON leaves at most one list entry
                    // per product code, so FirstOrDefault finds the only match.
                    var itemVenda = listItens.Where(p => p.CodigoProduto == dr.ObtenhaString("codigo_do_produto")).FirstOrDefault();

                    if (itemVenda != null)
                        itemVenda.QuantidadeCompras = dr.ObtenhaInteiro("quantidade_compras");
                }
            }
        }

        /// <summary>
        /// Builds an IVenda from the current cursor row, which must carry the columns of the shared
        /// select list or of MonteClausulaConsulta. Company, client and vendor are each loaded
        /// through their own lookup, once per sale.
        /// </summary>
        private IVenda ObtenhaBMO(JalteTia.Persistencia.Interfaces.ICursor cursor, string serie)
        {
            // A series counts as a note when it is a substring of "NF CX": "NF" and "CX" select
            // the note number and series, and so does any substring such as "F"; other series
            // select the coupon columns. MonteClausulaConsulta applies the same test, so both must
            // stay identical, or this reads a column that was not selected.
            bool notaFiscal = "NF CX".Contains(serie);
            IVenda venda = CriadorConceitosMovimentacao.CrieVenda();
            if (notaFiscal)
            {
                venda.NumeroNota = cursor.ObtenhaLongo("numero_da_nota");
                venda.SerieNota = cursor.ObtenhaString("serie_da_nota");
            }
            else
            {
                venda.NumeroCupom = cursor.ObtenhaLongo("numero_do_cupom");
                venda.SerieCupom = cursor.ObtenhaString("serie_do_cupom");
            }
            venda.Empresa = ObtenhaEmpresa(cursor.ObtenhaLongo("empresa"));
            venda.Cliente = GetMapeadorCliente().Consultar(cursor.ObtenhaLongo("codigo_do_cliente"));
            venda.Vendedor = GetMapeadorVendedor().Consultar(cursor.ObtenhaLongo("codigo_do_vendedor"));
            venda.Sequencia = cursor.ObtenhaLongo("sequencia");
            venda.QuantidadeTotal = cursor.ObtenhaDouble("qtde_total");
            venda.ValorTotal = cursor.ObtenhaDouble("valor_total");
            venda.Tipo = ETipoMovimentacao.Venda;
            venda.DataEmissao = ObtenhaDataFromBD(cursor.ObtenhaData("data_de_emissao"));
            // Runs after empresa, sequence, type and emission date are set, so the status is
            // computed from a venda that already carries them.
            venda.Status = ObtenhaStatusMovimentacao(venda);
            venda.BaseCalculo = cursor.ObtenhaDouble("base_calculo_icms");
            venda.ValorCofins = cursor.ObtenhaDouble("preco_cofins");
            venda.ValorIss = cursor.ObtenhaDouble("valor_do_icms");
            venda.ValorPis = cursor.ObtenhaDouble("preco_pis");
            return venda;

        }

        /// <summary>
        /// Builds a template for string.Format: {0} is the company, {1} the document number and {2}
        /// the series, which sits inside quotes. Note sales select and group by the note columns
        /// and other sales by the coupon columns, so the select list matches what ObtenhaBMO reads
        /// for the same series.
        /// </summary>
        private string MonteClausulaConsulta(string serie)
        {
            StringBuilder sql = new StringBuilder();
            bool notaFiscal = "NF CX".Contains(serie);

            sql.Append("SELECT distinct empresa, sequencia,");

            if (notaFiscal)
                sql.Append("numero_da_nota, serie_da_nota,");
            else
                sql.Append("numero_do_cupom, serie_do_cupom, ");

            sql.Append("data_de_emissao, codigo_do_cliente, codigo_do_vendedor, ");
            sql.Append("SUM(quantidade * valor_unitario) AS valor_total, ");
            sql.Append("SUM(quantidade) AS qtde_total, base_calculo_icms, preco_pis, preco_cofins, valor_do_icms ");
            sql.Append("FROM movimento_nota_fiscal_saida ");
            sql.Append("WHERE empresa = {0}");

            if (notaFiscal)
            {
                sql.Append(" AND numero_da_nota = {1} AND serie_da_nota = '{2}' ");
                sql.Append("GROUP BY empresa, sequencia, numero_da_nota, serie_da_nota, ");
            }
            else
            {
                sql.Append(" AND numero_do_cupom = {1} AND serie_do_cupom = '{2}' ");
                sql.Append("GROUP BY empresa, sequencia, numero_do_cupom, serie_do_cupom, ");
            }
            sql.Append("data_de_emissao, codigo_do_cliente, codigo_do_vendedor, base_calculo_icms, preco_pis, preco_cofins, valor_do_icms");
            return sql.ToString();
        }
    }
}
