/*
 * Builds the data behind the order reports: per-supplier totals, groupings by collection-order
 * number, collection orders with their items, per-brand summaries, and size-grid listings by
 * supplier or by brand. Each public method turns the chosen orders into their identifiers and
 * writes them into an IN list inside SQL text assembled with StringBuilder. It runs that text
 * through ObtenhaComando and passes the cursor to a Monta method, which fills objects made by
 * CriadorConceitosRelatoriosPedido. Many Monta methods run further queries for each row they read,
 * so one report nests several levels of queries while the outer cursor is still open. Every cursor
 * is disposed in a finally block. Apart from the arguments, the only shared inputs are the
 * inherited command factory and, for the vendor report, the company stored in the session under
 * EmpresaLogada.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Metadados.Relatorios;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using JalteTia.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.Representacao.Relatorios
{
    /// <summary>
    /// Report mapper with no fields of its own: each call gets everything it needs from its
    /// arguments, so an instance keeps no state between calls. Values are formatted straight into
    /// the SQL text, except for the single :marca parameter bound in the vendor report.
    /// </summary>
    public class MapeadorRelatoriosPedido : MapeadorAbstrato, IMapeadorRelatoriosPedido
    {
        #region Metodos

        /// <summary>
        /// Inicia
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// a'b becomes a''b. A null input returns null.
        /// </summary>
        private static string ProtejaAspas(string texto)
        {
            return texto == null ? null : texto.Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per supplier that has at least one item in the given orders. Four
        /// correlated subqueries compute that supplier's order count, pairs, boxes and purchase
        /// total over the same order list. With no orders it returns an empty list without touching
        /// the database, since an empty IN list is not valid SQL. A null list throws on Count.
        /// </summary>
        public IList<IResumoFornecedor> ObtenhaResumosPorFornecedor(IList<IPedido> pedidos)
        {
            if ( pedidos.Count == 0 ) return new List<IResumoFornecedor>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            // The identifiers become the comma-separated text that the outer query and every
            // subquery below repeat inside IN (...).
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            // The outer join yields one row per item, and DISTINCT collapses these to one row per
            // supplier name, phone and email. The subqueries correlate on FRN1.codigo, so they
            // give the same values on every duplicate row and do not break the collapse.
            sqlConsulta.Append(" SELECT DISTINCT FRN1.nome_fantasia as fornecedor, FRN1.telefone as fone, FRN1.email as email_fornecedor, ");
            // Counts distinct order ids among the selected orders that hold an item of this
            // supplier. An order with five of this supplier's items therefore counts once.
            sqlConsulta.Append("                (SELECT count(*) ");
            sqlConsulta.Append("                 FROM (SELECT DISTINCT ITP2.id_pedido ");
            sqlConsulta.Append("                       FROM itens_de_pedido ITP2 ");
            sqlConsulta.Append("                       INNER JOIN produto PRD2 ");
            sqlConsulta.Append("                       ON ITP2.codigo_produto = PRD2.codigo ");
            sqlConsulta.Append("                       INNER JOIN cadastro_caracteristica CDC2 ");
            sqlConsulta.Append("                       ON CDC2.codigo_produto = PRD2.codigo ");
            sqlConsulta.Append("                       INNER JOIN fornecedor FRN2 ");
            sqlConsulta.Append("                       ON FRN2.codigo = CDC2.codigo_fornecedor ");
            sqlConsulta.Append("                       WHERE FRN2.codigo = FRN1.codigo ");
            sqlConsulta.Append(string.Format("         AND ITP2.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append("                       ) AS pedidos_do_fornecedor) as quantidade_pedidos, ");
            // Sums every size quantity of this supplier's items in the selected orders, giving the
            // pairs figure.
            sqlConsulta.Append(" 	       (SELECT sum(TMI3.quantidade) ");
            sqlConsulta.Append("            FROM tamanhos_itens_de_pedido TMI3 ");
            sqlConsulta.Append(" 		    INNER JOIN itens_de_pedido ITP3 ");
            sqlConsulta.Append(" 		    ON TMI3.codigo_item_de_pedido = ITP3.codigo ");
            sqlConsulta.Append(" 		    INNER JOIN produto PRD3 ");
            sqlConsulta.Append(" 		    ON ITP3.codigo_produto = PRD3.codigo ");
            sqlConsulta.Append(" 		    INNER JOIN cadastro_caracteristica CDC3 ");
            sqlConsulta.Append(" 		    ON CDC3.codigo_produto = PRD3.codigo ");
            sqlConsulta.Append(" 		    INNER JOIN fornecedor FRN3 ");
            sqlConsulta.Append(" 		    ON FRN3.codigo = CDC3.codigo_fornecedor	");
            sqlConsulta.Append(" 		    WHERE FRN3.codigo = FRN1.codigo ");
            sqlConsulta.Append(string.Format(" AND ITP3.id_pedido IN ({0})) as quantidade_pares, ", strPedidosSelecionados));
            // Boxes are worked out per item. The inner query groups each item's sizes and divides
            // its total pairs by the units of its box, and the outer sum adds those per-item
            // results. For example, an item with 24 pairs in a box of 12 gives 2 boxes, and
            // another with 12 pairs in a box of 6 adds 2 more, for 4.
            sqlConsulta.Append(" 		(SELECT sum(qtde_caixas_item) ");
            sqlConsulta.Append(" 		 FROM (SELECT ITP4.id_pedido, ITP4.codigo as codigo_item, ITP4.codigo_caixa,  ");
            sqlConsulta.Append(" 		       CXA4.unidades, sum(TMI4.quantidade), sum(TMI4.quantidade) / CXA4.unidades as qtde_caixas_item ");
            sqlConsulta.Append("               FROM tamanhos_itens_de_pedido TMI4 ");
            sqlConsulta.Append("               INNER JOIN itens_de_pedido ITP4 ");
            sqlConsulta.Append("               ON TMI4.codigo_item_de_pedido = ITP4.codigo ");
            sqlConsulta.Append("               INNER JOIN produto PRD4 ");
            sqlConsulta.Append("               ON ITP4.codigo_produto = PRD4.codigo ");
            sqlConsulta.Append("               INNER JOIN cadastro_caracteristica CDC4 ");
            sqlConsulta.Append("               ON CDC4.codigo_produto = PRD4.codigo ");
            sqlConsulta.Append("               INNER JOIN fornecedor FRN4 ");
            sqlConsulta.Append("               ON FRN4.codigo = CDC4.codigo_fornecedor ");
            sqlConsulta.Append("               INNER JOIN cadastro_caixas CXA4 ");
            sqlConsulta.Append("               ON ITP4.codigo_caixa = CXA4.codigo ");
            sqlConsulta.Append("               WHERE FRN4.codigo = FRN1.codigo ");
            sqlConsulta.Append(string.Format(" AND ITP4.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append("                   GROUP BY ITP4.id_pedido, ITP4.codigo, ITP4.codigo_caixa, CXA4.unidades) as quantidade_caixas_por_item) as quantidade_caixas, ");
            // Each item's purchase total is its pairs times the net unit price. The net price is
            // the gross price minus the discount plus the surcharge, where type 1 reads the value
            // as a percentage of the gross price and any other type as an absolute amount. For
            // example, gross 50 with a type-1 discount of 10 and a non-type-1 surcharge of 2 gives
            // 50 - 5 + 2 = 47, and 12 pairs give 564.
            sqlConsulta.Append("                  (SELECT sum(total_item) ");
            sqlConsulta.Append(" 		           FROM (SELECT ITP5.codigo, ITP5.codigo_produto, ");
            sqlConsulta.Append(" 			       sum(TMI5.quantidade) * ");
            sqlConsulta.Append(" 			       (ITP5.preco_unitario_compra_bruto - ");
            sqlConsulta.Append(" 			        CASE WHEN ITP5.tipo_desconto_preco_compra_unitario = 1 THEN ITP5.desconto_preco_compra_unitario/100 * ITP5.preco_unitario_compra_bruto ");
            sqlConsulta.Append(" 			             ELSE ITP5.desconto_preco_compra_unitario ");
            sqlConsulta.Append(" 			        END + ");
            sqlConsulta.Append(" 			        CASE WHEN ITP5.tipo_acrescimo_preco_compra_unitario = 1 THEN ITP5.acrescimo_preco_compra_unitario/100 * ITP5.preco_unitario_compra_bruto ");
            sqlConsulta.Append(" 			             ELSE ITP5.acrescimo_preco_compra_unitario ");
            sqlConsulta.Append(" 			        END) as total_item ");
            sqlConsulta.Append(" 			       FROM tamanhos_itens_de_pedido TMI5 ");
            sqlConsulta.Append(" 			       INNER JOIN itens_de_pedido ITP5 ");
            sqlConsulta.Append(" 			       ON TMI5.codigo_item_de_pedido = ITP5.codigo ");
            sqlConsulta.Append(" 			       INNER JOIN produto PRD5 ");
            sqlConsulta.Append(" 			       ON ITP5.codigo_produto = PRD5.codigo ");
            sqlConsulta.Append(" 			       INNER JOIN cadastro_caracteristica CDC5 ");
            sqlConsulta.Append(" 			       ON CDC5.codigo_produto = PRD5.codigo ");
            sqlConsulta.Append(" 			       INNER JOIN fornecedor FRN5 ");
            sqlConsulta.Append(" 			       ON FRN5.codigo = CDC5.codigo_fornecedor ");
            sqlConsulta.Append(" 			       WHERE FRN5.codigo = FRN1.codigo	");
            sqlConsulta.Append(string.Format(" 		   AND ITP5.id_pedido IN ({0}) ", strPedidosSelecionados));
            // Every price field is in the GROUP BY, so each item forms one group. Its sizes are
            // summed once before the outer sum adds the items together.
            sqlConsulta.Append(" 			       GROUP BY ITP5.codigo, ITP5.codigo_produto, ITP5.preco_unitario_compra_bruto, ITP5.tipo_desconto_preco_compra_unitario, ");
            sqlConsulta.Append(" 			       ITP5.desconto_preco_compra_unitario, ITP5.tipo_acrescimo_preco_compra_unitario, ITP5.acrescimo_preco_compra_unitario) as total_por_item) as total_compra ");
            sqlConsulta.Append(" FROM itens_de_pedido ITP1 ");
            sqlConsulta.Append(" INNER JOIN produto PRD1 ");
            sqlConsulta.Append(" ON ITP1.codigo_produto = PRD1.codigo ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CDC1 ");
            sqlConsulta.Append(" ON CDC1.codigo_produto = PRD1.codigo ");
            sqlConsulta.Append(" INNER JOIN fornecedor FRN1 ");
            sqlConsulta.Append(" ON FRN1.codigo = CDC1.codigo_fornecedor ");
            sqlConsulta.Append(string.Format(" WHERE ITP1.id_pedido IN ({0}) ", strPedidosSelecionados));
            // Rows come back sorted by trade name, and the reader keeps that order.
            sqlConsulta.Append(" ORDER BY FRN1.nome_fantasia ");

            // The cursor is handed to the reader below, which owns it from here and disposes it.
            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1200);

            return MontaListaResumosPorFornecedor(cursor);
        }

        /// <summary>
        /// Reads each supplier row into a new summary, in cursor order. Both the overall summary
        /// and the per-collection summary use this reader, so both queries must expose the same
        /// aliases: fornecedor, fone, email_fornecedor, quantidade_pedidos, quantidade_caixas,
        /// quantidade_pares and total_compra.
        /// </summary>
        private List<IResumoFornecedor> MontaListaResumosPorFornecedor(ICursor cursor)
        {
            List<IResumoFornecedor> resumos = new List<IResumoFornecedor>();
            IResumoFornecedor resumo = null;
            try
            {
                while (cursor.Proximo())
                {
                    resumo = CriadorConceitosRelatoriosPedido.CrieResumoFornecedor();
                    resumo.Fornecedor = cursor.ObtenhaString("fornecedor");
                    resumo.Fone = cursor.ObtenhaString("fone");
                    resumo.Email = cursor.ObtenhaString("email_fornecedor");
                    resumo.QuantidadePedidos = cursor.ObtenhaLongo("quantidade_pedidos");
                    resumo.QuantidadeCaixas = cursor.ObtenhaDecimal("quantidade_caixas");
                    resumo.QuantidadePares = cursor.ObtenhaDecimal("quantidade_pares");
                    resumo.TotalCompra = cursor.ObtenhaDecimal("total_compra");
                    resumos.Add(resumo);
                }
            }
            finally
            {
                // The cursor is disposed even when a read throws, and the exception still
                // propagates. The null check keeps a null cursor from raising a second exception
                // inside the finally block.
                if (cursor != null) cursor.Dispose();
            }

            return resumos;
        }

        /// <summary>
        /// Groups the chosen orders by collection-order number. It returns one row per distinct
        /// number, null included, with the count of selected orders under it. Each row then gets
        /// the supplier summaries restricted to that collection.
        /// </summary>
        public IList<IColetaResumoFornecedor> ObtenhaResumosPorFornecedorPorColeta(IList<IPedido> pedidos)
        {
            if (pedidos.Count == 0) return new List<IColetaResumoFornecedor>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT DISTINCT numero_ordem_coleta, ");
            // The null case needs its own count because = never matches NULL in SQL; otherwise
            // orders with no collection number would be counted as 0. For example, orders numbered
            // 5, 5 and null give the rows (5, 2) and (null, 1).
            sqlConsulta.Append("        CASE WHEN numero_ordem_coleta is null THEN ( SELECT count(*) ");
            sqlConsulta.Append("                              \t\t                 FROM pedidos PED2 ");
            sqlConsulta.Append(" \t\t\t\t\t                                 WHERE numero_ordem_coleta is null ");
            sqlConsulta.Append(string.Format(" \t\t\t                             AND PED2.id IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(" \t\t\t\t\t                                ) ");
            sqlConsulta.Append("  	         ELSE ( SELECT count(*) ");
            sqlConsulta.Append("                    FROM pedidos PED2 ");
            sqlConsulta.Append("                    WHERE numero_ordem_coleta = PED1.numero_ordem_coleta ");
            sqlConsulta.Append(string.Format("      AND PED2.id IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append("                   ) ");
            sqlConsulta.Append("        END as total_pedidos ");
            sqlConsulta.Append(" FROM pedidos PED1 ");
            // The outer query lists each selected order's collection number, and DISTINCT reduces
            // that list to one row per number.
            sqlConsulta.Append(string.Format(" WHERE id IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(" ORDER BY numero_ordem_coleta ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(900);

            return MontaListaColetasResumoPorFornecedor(cursor, pedidos);
        }

        /// <summary>
        /// Copies each order's Identificador in list order. Duplicates are kept and repeat in the
        /// IN list, which does not change what IN matches. Every query method calls this again to
        /// build its own SQL.
        /// </summary>
        private IList<long> ObtenhaListaIdentificadoresPedidos(IList<IPedido> pedidos)
        {
            IList<long> pedidosSelecionados = new List<long>();
            foreach (IPedido pedido in pedidos)
            {
                pedidosSelecionados.Add(pedido.Identificador);
            }

            return pedidosSelecionados;
        }

        /// <summary>
        /// For each collection row it runs the per-collection supplier summary, so that query opens
        /// while this cursor is still being read. Only the row's fields come from the cursor; the
        /// order list is passed through unchanged.
        /// </summary>
        private IList<IColetaResumoFornecedor> MontaListaColetasResumoPorFornecedor(ICursor cursor, IList<IPedido> pedidos)
        {
            IList<IColetaResumoFornecedor> resumos = new List<IColetaResumoFornecedor>();
            IColetaResumoFornecedor resumo = null;
            try
            {
                while (cursor.Proximo())
                {
                    resumo = CriadorConceitosRelatoriosPedido.CrieColetaResumoFornecedor();
                    // The nested query treats a number of 0 as the orders with no collection
                    // number and matches them with IS NULL.
                    resumo.NumeroColeta = cursor.ObtenhaLongo("numero_ordem_coleta");
                    // This two-argument call resolves to the private overload that takes the
                    // collection number, not the public one that takes only the orders.
                    resumo.ResumosFornecedor = ObtenhaResumosPorFornecedor(resumo.NumeroColeta, pedidos);
                    // total_pedidos comes from the CASE above, so the row without a number carries
                    // the count of selected orders that have no collection number.
                    resumo.TotalPedidos = cursor.ObtenhaLongo("total_pedidos");
                    resumos.Add(resumo);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return resumos;
        }

        /// <summary>
        /// Computes the same four figures as the public overload, but only for orders with one
        /// collection number. Every subquery correlates to PED1.numero_ordem_coleta, or uses IS
        /// NULL when the number is 0, while the outer WHERE writes the number itself. A number of 0
        /// therefore lists the orders with no collection number.
        /// </summary>
        private List<IResumoFornecedor> ObtenhaResumosPorFornecedor(long numeroColeta, IList<IPedido> pedidos)
        {
            if (pedidos.Count == 0) return new List<IResumoFornecedor>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);
            
            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT DISTINCT PED1.numero_ordem_coleta, FRN1.nome_fantasia as fornecedor, ");
            sqlConsulta.Append(" FRN1.telefone as fone, FRN1.email as email_fornecedor, ");
            sqlConsulta.Append("                (SELECT count(*) ");
            sqlConsulta.Append("                 FROM (SELECT DISTINCT ITP2.id_pedido ");
            sqlConsulta.Append("                       FROM pedidos PED2 ");
            sqlConsulta.Append(" 		               INNER JOIN itens_de_pedido ITP2 ");
            sqlConsulta.Append("                       ON PED2.id = ITP2.id_pedido ");
            sqlConsulta.Append("                       INNER JOIN produto PRD2 ");
            sqlConsulta.Append("                       ON ITP2.codigo_produto = PRD2.codigo ");
            sqlConsulta.Append("                       INNER JOIN cadastro_caracteristica CDC2 ");
            sqlConsulta.Append("                       ON CDC2.codigo_produto = PRD2.codigo ");
            sqlConsulta.Append("                       INNER JOIN fornecedor FRN2 ");
            sqlConsulta.Append("                       ON FRN2.codigo = CDC2.codigo_fornecedor ");
            sqlConsulta.Append("                       WHERE FRN2.codigo = FRN1.codigo ");
            // The correlated condition is chosen in C#, because comparing with = against a null
            // PED1 value would match no rows.
            sqlConsulta.Append(string.Format("         AND PED2.numero_ordem_coleta {0} ", (numeroColeta == 0) ? " IS NULL " : " = PED1.numero_ordem_coleta "));
            sqlConsulta.Append(string.Format("         AND ITP2.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append("                       ) AS pedidos_do_fornecedor) as quantidade_pedidos, ");
            sqlConsulta.Append(" 	       (SELECT sum(TMI3.quantidade) ");
            sqlConsulta.Append("            FROM tamanhos_itens_de_pedido TMI3 ");
            sqlConsulta.Append(" 		    INNER JOIN itens_de_pedido ITP3 ");
            sqlConsulta.Append(" 		    ON TMI3.codigo_item_de_pedido = ITP3.codigo ");
            sqlConsulta.Append(" 		    INNER JOIN pedidos PED3 ");
            sqlConsulta.Append(" 		    ON PED3.id = ITP3.id_pedido ");
            sqlConsulta.Append(" 		    INNER JOIN produto PRD3 ");
            sqlConsulta.Append(" 		    ON ITP3.codigo_produto = PRD3.codigo ");
            sqlConsulta.Append(" 		    INNER JOIN cadastro_caracteristica CDC3 ");
            sqlConsulta.Append(" 		    ON CDC3.codigo_produto = PRD3.codigo ");
            sqlConsulta.Append(" 		    INNER JOIN fornecedor FRN3 ");
            sqlConsulta.Append(" 		    ON FRN3.codigo = CDC3.codigo_fornecedor ");
            sqlConsulta.Append(" 		    WHERE FRN3.codigo = FRN1.codigo ");
            sqlConsulta.Append(string.Format(" AND PED3.numero_ordem_coleta {0} ", (numeroColeta == 0) ? " IS NULL " : " = PED1.numero_ordem_coleta "));
            sqlConsulta.Append(string.Format(" AND ITP3.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(" 		    ) as quantidade_pares, ");
            sqlConsulta.Append(" 		(SELECT sum(qtde_caixas_item) ");
            sqlConsulta.Append(" 		 FROM (SELECT ITP4.id_pedido, ITP4.codigo as codigo_item, ITP4.codigo_caixa,  ");
            sqlConsulta.Append(" 		       CXA4.unidades, sum(TMI4.quantidade), sum(TMI4.quantidade) / CXA4.unidades as qtde_caixas_item ");
            sqlConsulta.Append("               FROM tamanhos_itens_de_pedido TMI4 ");
            sqlConsulta.Append("               INNER JOIN itens_de_pedido ITP4 ");
            sqlConsulta.Append("               ON TMI4.codigo_item_de_pedido = ITP4.codigo ");
            sqlConsulta.Append("               INNER JOIN pedidos PED4 ");
            sqlConsulta.Append(" 		       ON PED4.id = ITP4.id_pedido ");
            sqlConsulta.Append("               INNER JOIN produto PRD4 ");
            sqlConsulta.Append("               ON ITP4.codigo_produto = PRD4.codigo ");
            sqlConsulta.Append("               INNER JOIN cadastro_caracteristica CDC4 ");
            sqlConsulta.Append("               ON CDC4.codigo_produto = PRD4.codigo ");
            sqlConsulta.Append("               INNER JOIN fornecedor FRN4 ");
            sqlConsulta.Append("               ON FRN4.codigo = CDC4.codigo_fornecedor ");
            sqlConsulta.Append("               INNER JOIN cadastro_caixas CXA4 ");
            sqlConsulta.Append("               ON ITP4.codigo_caixa = CXA4.codigo ");
            sqlConsulta.Append("               WHERE FRN4.codigo = FRN1.codigo ");
            sqlConsulta.Append(string.Format(" AND PED4.numero_ordem_coleta {0} ", (numeroColeta == 0) ? " IS NULL " : " = PED1.numero_ordem_coleta "));
            sqlConsulta.Append(string.Format(" AND ITP4.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append("                   GROUP BY ITP4.id_pedido, ITP4.codigo, ITP4.codigo_caixa, CXA4.unidades) as quantidade_caixas_por_item) as quantidade_caixas, ");
            sqlConsulta.Append("             (SELECT sum(total_item) ");
            sqlConsulta.Append(" 		      FROM (SELECT ITP5.codigo, ITP5.codigo_produto, ");
            sqlConsulta.Append(" 			  sum(TMI5.quantidade) * ");
            sqlConsulta.Append(" 			  (ITP5.preco_unitario_compra_bruto -  ");
            sqlConsulta.Append(" 			   CASE WHEN ITP5.tipo_desconto_preco_compra_unitario = 1 THEN ITP5.desconto_preco_compra_unitario/100 * ITP5.preco_unitario_compra_bruto ");
            sqlConsulta.Append(" 			        ELSE ITP5.desconto_preco_compra_unitario ");
            sqlConsulta.Append(" 			   END +  ");
            sqlConsulta.Append(" 			   CASE WHEN ITP5.tipo_acrescimo_preco_compra_unitario = 1 THEN ITP5.acrescimo_preco_compra_unitario/100 * ITP5.preco_unitario_compra_bruto ");
            sqlConsulta.Append(" 			        ELSE ITP5.acrescimo_preco_compra_unitario ");
            sqlConsulta.Append(" 			   END) as total_item  ");
            sqlConsulta.Append(" 			   FROM tamanhos_itens_de_pedido TMI5 ");
            sqlConsulta.Append(" 			   INNER JOIN itens_de_pedido ITP5 ");
            sqlConsulta.Append(" 			   ON TMI5.codigo_item_de_pedido = ITP5.codigo ");
            sqlConsulta.Append(" 			   INNER JOIN pedidos PED5 ");
            sqlConsulta.Append(" 		       ON PED5.id = ITP5.id_pedido ");
            sqlConsulta.Append(" 			   INNER JOIN produto PRD5 ");
            sqlConsulta.Append(" 			   ON ITP5.codigo_produto = PRD5.codigo ");
            sqlConsulta.Append(" 			   INNER JOIN cadastro_caracteristica CDC5 ");
            sqlConsulta.Append(" 			   ON CDC5.codigo_produto = PRD5.codigo ");
            sqlConsulta.Append(" 			   INNER JOIN fornecedor FRN5 ");
            sqlConsulta.Append(" 			   ON FRN5.codigo = CDC5.codigo_fornecedor ");
            // Only the purchase total leaves out items whose situation is Devolvido or Cancelado.
            // The order count, pairs and boxes above still include those items.
            sqlConsulta.Append(string.Format(" 			   WHERE FRN5.codigo = FRN1.codigo AND ITP5.codigo_situacao NOT IN ({0},{1}) ", GalraRex.PrototipoCriador.Uteis.Enumeradores.ESituacao.Devolvido.Identificador, GalraRex.PrototipoCriador.Uteis.Enumeradores.ESituacao.Cancelado.Identificador));
            sqlConsulta.Append(string.Format(" AND PED5.numero_ordem_coleta {0} ", (numeroColeta == 0) ? " IS NULL " : " = PED1.numero_ordem_coleta "));
            sqlConsulta.Append(string.Format(" AND ITP5.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(" 			GROUP BY ITP5.codigo, ITP5.codigo_produto, ITP5.preco_unitario_compra_bruto, ITP5.tipo_desconto_preco_compra_unitario, ");
            sqlConsulta.Append(" 			ITP5.desconto_preco_compra_unitario, ITP5.tipo_acrescimo_preco_compra_unitario, ITP5.acrescimo_preco_compra_unitario) as total_por_item) as total_compra ");
            sqlConsulta.Append(" FROM pedidos PED1 ");
            sqlConsulta.Append(" INNER JOIN itens_de_pedido ITP1 ");
            sqlConsulta.Append(" ON PED1.id = ITP1.id_pedido ");
            sqlConsulta.Append(" INNER JOIN produto PRD1 ");
            sqlConsulta.Append(" ON ITP1.codigo_produto = PRD1.codigo ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CDC1 ");
            sqlConsulta.Append(" ON CDC1.codigo_produto = PRD1.codigo ");
            sqlConsulta.Append(" INNER JOIN fornecedor FRN1 ");
            sqlConsulta.Append(" ON FRN1.codigo = CDC1.codigo_fornecedor ");
            sqlConsulta.Append(" WHERE ");
            sqlConsulta.Append(string.Format(" ITP1.id_pedido IN ({0}) ", strPedidosSelecionados));
            // Here the number is written as a literal; for example, numeroColeta 7 gives = 7.
            sqlConsulta.Append(string.Format(" AND PED1.numero_ordem_coleta {0} ", (numeroColeta == 0) ? " IS NULL " : string.Format(" = {0} ", numeroColeta)));
            sqlConsulta.Append(" ORDER BY numero_ordem_coleta, fornecedor ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1000);

            return MontaListaResumosPorFornecedor(cursor);
        }

        /// <summary>
        /// Lists collection orders: one row per distinct combination of salesperson, collection
        /// number, brand and supplier among the chosen orders. The list can be narrowed by brand or
        /// supplier name. Rows are sorted by collection number, supplier and brand, and each row is
        /// then filled with its own item list.
        /// </summary>
        public IList<IOrdemColeta> ObtenhaOrdensColeta(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
        {
            if (pedidos.Count == 0) return new List<IOrdemColeta>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT DISTINCT PED.codigo_vendedor, ");
            sqlConsulta.Append(" PED.numero_ordem_coleta,  ");
            sqlConsulta.Append(" CDC.codigo_fabricante, FAB.nome_fabricante, ");
            sqlConsulta.Append(" CDC.codigo_fornecedor, FRN.razao_social, FRN.email");
            sqlConsulta.Append(" FROM pedidos PED ");
            sqlConsulta.Append(" INNER JOIN itens_de_pedido ITP ");
            sqlConsulta.Append(" ON PED.id = ITP.id_pedido ");
            sqlConsulta.Append(" INNER JOIN produto PRD ");
            sqlConsulta.Append(" ON PRD.codigo = ITP.codigo_produto ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sqlConsulta.Append(" ON CDC.codigo_produto = PRD.codigo ");
            sqlConsulta.Append(" INNER JOIN cadastro_fabricante FAB ");
            sqlConsulta.Append(" ON FAB.codigo = CDC.codigo_fabricante ");
            sqlConsulta.Append(" INNER JOIN fornecedor FRN ");
            sqlConsulta.Append(" ON FRN.codigo = CDC.codigo_fornecedor ");
            // ObtenhaFiltro returns text that starts with AND, or an empty string when no handled
            // key is present, so it can follow the IN condition directly.
            sqlConsulta.Append(string.Format(" WHERE PED.id IN ({0}) {1}", strPedidosSelecionados, ObtenhaFiltro(criteriosDaConsulta)));
            sqlConsulta.Append(" ORDER BY PED.numero_ordem_coleta, CDC.codigo_fornecedor, CDC.codigo_fabricante ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(500);

            return MontaListaOrdensColeta(cursor, pedidos);
        }

        /// <summary>
        /// Builds extra AND conditions from the criteria. Identifier 32 matches the brand name and
        /// 33 the supplier's corporate name, each as an upper-cased LIKE with wildcards on both
        /// sides; any other key adds nothing. For example, the value sola becomes AND
        /// UPPER(FAB.nome_fabricante) LIKE '%SOLA%'. The conditions depend on the FAB and FRN
        /// aliases used in ObtenhaOrdensColeta.
        /// </summary>
        private string ObtenhaFiltro(IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
        {
            StringBuilder textoFiltro = new StringBuilder();
            foreach (EFiltrosPesquisa filtro in criteriosDaConsulta.Keys)
            {
                switch (filtro.Identificador)
                {
                    case 32: 
                        // The search text comes from ValoresPesquisa.ToString and is upper-cased
                        // before its quotes are doubled, so the LIKE compares upper case with
                        // upper case.
                        textoFiltro.Append(string.Format(" AND UPPER(FAB.nome_fabricante) LIKE '%{0}%' ", ProtejaAspas(criteriosDaConsulta[filtro].ToString().ToUpper())));
                        break;
                    case 33: 
                        textoFiltro.Append(string.Format(" AND UPPER(FRN.razao_social) LIKE '%{0}%' ", ProtejaAspas(criteriosDaConsulta[filtro].ToString().ToUpper())));
                        break;
                }
            }

            return textoFiltro.ToString();
        }

        /// <summary>
        /// For each row it runs the item query with the fields just read, so those fields must be
        /// set before that call. Orders whose item query returns no rows are dropped, so the result
        /// can be shorter than the cursor.
        /// </summary>
        private IList<IOrdemColeta> MontaListaOrdensColeta(ICursor cursor, IList<IPedido> pedidos)
        {
            IList<IOrdemColeta> ordens = new List<IOrdemColeta>();
            IOrdemColeta ordem = null;
            try
            {
                while (cursor.Proximo())
                {
                    ordem = CriadorConceitosRelatoriosPedido.CrieOrdemColeta();
                    ordem.CodigoVendedor = cursor.ObtenhaLongo("codigo_vendedor");
                    ordem.NumeroColeta = cursor.ObtenhaLongo("numero_ordem_coleta");
                    ordem.CodigoMarca = cursor.ObtenhaLongo("codigo_fabricante");
                    ordem.NomeMarca = cursor.ObtenhaString("nome_fabricante");
                    ordem.CodigoFornecedor = cursor.ObtenhaLongo("codigo_fornecedor");
                    ordem.RazaoSocialFornecedor = cursor.ObtenhaString("razao_social");
                    ordem.EmailFornecedor = cursor.ObtenhaString("email");
                    // Each collection order triggers its own item query, so n rows cost n extra
                    // round trips.
                    ordem.Itens = ObtenhaItensOrdemColeta(ordem, pedidos);
                    if (ordem.Itens.Any()) ordens.Add(ordem);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return ordens;
        }

        /// <summary>
        /// Loads the items of one collection order. It takes the selected orders of that
        /// salesperson and collection number whose products carry this supplier and brand, and
        /// groups them per product, box and net unit cost. Items in situations 4 and 5 are left
        /// out. Boxes are pairs divided by the box units, and the total is cost times pairs; for
        /// example, 36 pairs, 12 per box and cost 40 give 3 boxes and 1440.
        /// </summary>
        private List<IItemOrdemColeta> ObtenhaItensOrdemColeta(IOrdemColeta ordemColeta, IList<IPedido> pedidos)
        {
            if (pedidos.Count == 0) return new List<IItemOrdemColeta>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT produto_fornecedor as referencia, custo as valor_unitario, ");
            sqlConsulta.Append("        qtde_pares / unidades as qtde_caixas,  ");
            sqlConsulta.Append("        qtde_pares, ");
            sqlConsulta.Append("        custo * qtde_pares as total ");
            // The grouping gives one row per product, box and net cost, so one product bought at
            // two costs produces two lines.
            sqlConsulta.Append(" FROM (SELECT DISTINCT ITP.codigo_produto, PRD.produto_fornecedor, ITP.preco_unitario_compra_liquido as custo, ");
            sqlConsulta.Append("       ITP.codigo_caixa, CXA.unidades, sum(TMI.quantidade) as qtde_pares ");
            sqlConsulta.Append("       FROM pedidos PED ");
            sqlConsulta.Append("       INNER JOIN vw_itens_de_pedido ITP ");
            sqlConsulta.Append("       ON PED.id = ITP.id_pedido AND ITP.codigo_situacao NOT IN (4,5) ");
            sqlConsulta.Append("       INNER JOIN tamanhos_itens_de_pedido TMI ");
            sqlConsulta.Append("       ON TMI.codigo_item_de_pedido = ITP.codigo ");
            sqlConsulta.Append("       INNER JOIN cadastro_caixas CXA ");
            sqlConsulta.Append("       ON CXA.codigo = ITP.codigo_caixa ");
            sqlConsulta.Append("       INNER JOIN produto PRD ");
            sqlConsulta.Append("       ON PRD.codigo = ITP.codigo_produto ");
            sqlConsulta.Append("       INNER JOIN cadastro_caracteristica CDC ");
            sqlConsulta.Append("       ON CDC.codigo_produto = PRD.codigo ");
            // The salesperson, supplier and brand codes come from the order object filled from the
            // outer row and are formatted into the text as numbers.
            sqlConsulta.Append(string.Format("       WHERE PED.codigo_vendedor = {0} ", ordemColeta.CodigoVendedor));
            // A number of 0 is matched with IS NULL; any other number is matched with =.
            sqlConsulta.Append(string.Format("            AND PED.numero_ordem_coleta {0} ", ordemColeta.NumeroColeta == 0 ? " IS NULL " : string.Format(" = {0}", ordemColeta.NumeroColeta)));
            sqlConsulta.Append(string.Format("            AND CDC.codigo_fornecedor = {0} ", ordemColeta.CodigoFornecedor));
            sqlConsulta.Append(string.Format("            AND CDC.codigo_fabricante = {0} ", ordemColeta.CodigoMarca));
            sqlConsulta.Append(string.Format("            AND PED.id IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append("       GROUP BY ITP.codigo_produto, ITP.codigo_caixa, CXA.unidades, PRD.produto_fornecedor, ITP.preco_unitario_compra_liquido ");
            sqlConsulta.Append("       ) AS itens_coleta ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(500);

            return MontaListaItensOrdemColeta(cursor);
        }

        /// <summary>
        /// Reads each grouped row into an item. No ORDER BY is set, so items keep whatever order
        /// the database returns.
        /// </summary>
        private List<IItemOrdemColeta> MontaListaItensOrdemColeta(ICursor cursor)
        {
            List<IItemOrdemColeta> itens = new List<IItemOrdemColeta>();
            IItemOrdemColeta item = null;
            try
            {
                while (cursor.Proximo())
                {
                    item = CriadorConceitosRelatoriosPedido.CrieItemOrdemColeta();
                    item.Referencia = cursor.ObtenhaString("referencia");
                    item.ValorUnitario = cursor.ObtenhaDecimal("valor_unitario");
                    item.QuantidadeCaixas = cursor.ObtenhaDecimal("qtde_caixas");
                    item.QuantidadePares = cursor.ObtenhaDecimal("qtde_pares");
                    item.Total = cursor.ObtenhaDecimal("total");
                    itens.Add(item);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return itens;
        }

        /// <summary>
        /// Builds a brand summary for the chosen orders. It returns one row per distinct brand,
        /// phone, supplier corporate name and supplier email, optionally filtered by brand name and
        /// sorted by brand name. MontaListaMarcasResumoPorMarca then fills each brand with its
        /// order lines.
        /// </summary>
        public IList<IMarcaResumoPorMarca> ObtenhaResumoPorMarcas(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
        {
            if (pedidos.Count == 0) return new List<IMarcaResumoPorMarca>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);
            
            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT DISTINCT FAB.codigo, ");
            sqlConsulta.Append(" FAB.nome_fabricante as descricao, ");
            sqlConsulta.Append(" FAB.telefone as fone, ");
            sqlConsulta.Append(" FRN.razao_social,");
            sqlConsulta.Append(" FRN.email as email_fornecedor");
            sqlConsulta.Append(" FROM itens_de_pedido ITP ");
            sqlConsulta.Append(" INNER JOIN produto PRD ");
            sqlConsulta.Append(" ON ITP.codigo_produto = PRD.codigo ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sqlConsulta.Append(" ON CDC.codigo_produto = PRD.codigo ");
            sqlConsulta.Append(" INNER JOIN cadastro_fabricante FAB ");
            sqlConsulta.Append(" ON FAB.codigo = CDC.codigo_fabricante ");
            // The supplier join is outer, so a brand whose products have no matching supplier
            // still appears, with null supplier name and email. A brand with two suppliers yields
            // two rows with the same brand code.
            sqlConsulta.Append(" LEFT OUTER JOIN fornecedor FRN");
            sqlConsulta.Append(" ON FRN.codigo = CDC.codigo_fornecedor");
            sqlConsulta.Append(" INNER JOIN pedidos PED");
            sqlConsulta.Append(" ON PED.id = ITP.id_pedido");
            sqlConsulta.Append(string.Format(" WHERE ITP.id_pedido IN ({0}) ", strPedidosSelecionados));
            // Only the Marca key is read here. Its Criterio text is upper-cased and its quotes
            // doubled for the LIKE, so Sol matches any brand whose name contains SOL.
            if (criteriosDaConsulta.Keys.Contains(EFiltrosPesquisa.Marca))
                sqlConsulta.Append(string.Format(" AND UPPER(FAB.nome_fabricante) LIKE '%{0}%' ", ProtejaAspas(criteriosDaConsulta[EFiltrosPesquisa.Marca].Criterio.ToUpper())));
            sqlConsulta.Append(" ORDER BY FAB.nome_fabricante ASC ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1000);

            return MontaListaMarcasResumoPorMarca(cursor, pedidos);
        }

        /// <summary>
        /// The brand summary above uses this two-argument overload, and the vendor report uses the
        /// four-argument one further down. For each brand row it loads the order lines by brand
        /// code, so Codigo must be read first.
        /// </summary>
        private IList<IMarcaResumoPorMarca> MontaListaMarcasResumoPorMarca(ICursor cursor, IList<IPedido> pedidos)
        {
            IList<IMarcaResumoPorMarca> marcas = new List<IMarcaResumoPorMarca>();
            IMarcaResumoPorMarca marca = null;
            try
            {
                while (cursor.Proximo())
                {
                    marca = CriadorConceitosRelatoriosPedido.CrieMarcaResumoPorMarca();
                    marca.Codigo = cursor.ObtenhaLongo("codigo");
                    marca.Descricao = cursor.ObtenhaString("descricao");
                    marca.Fone = cursor.ObtenhaString("fone");
                    marca.ItensDePedidos = ObtenhaItensPedidoResumoPorMarca(marca.Codigo, pedidos);
                    marca.NomeFornecedor = cursor.ObtenhaString("razao_social");
                    marca.EmailFornecedor = cursor.ObtenhaString("email_fornecedor");
                    marcas.Add(marca);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return marcas;
        }

        /// <summary>
        /// Loads the order lines of one brand within the chosen orders. The inner query ITM works
        /// per item: net purchase price, by the same discount and surcharge rule as the supplier
        /// totals, pairs from the item's sizes, and box units. The outer query groups by order,
        /// client, reference, color and net price, and sums pairs, boxes and value. For example,
        /// two items at 47 with 12 and 24 pairs in boxes of 12 give 36 pairs, 3 boxes and 1692.
        /// </summary>
        private List<IItemResumoPorMarca> ObtenhaItensPedidoResumoPorMarca(long codigoMarca, IList<IPedido> pedidos)
        {
            if ( pedidos.Count == 0 ) return new List<IItemResumoPorMarca>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);
            
            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT PED.id as id, PED.data_pedido as data, ");
            sqlConsulta.Append("        PED.numero as numero, CLI.razao_social as cliente, CLI.email,");
            sqlConsulta.Append("        ITM.referencia as referencia, ITM.cor as cor, ");
            sqlConsulta.Append("        ITM.preco_compra as unitario, SUM(ITM.pares) as pares, SUM(ITM.pares/ITM.unidades_caixa) as caixas, ");
            sqlConsulta.Append("        SUM(ITM.pares *ITM.preco_compra) as total ");
            sqlConsulta.Append(" FROM  (SELECT ITP.id_pedido as pedido, ITP.codigo as item,  ");
            sqlConsulta.Append("        PRD.produto_fornecedor as referencia, COR.descricao as cor, ");
            sqlConsulta.Append("        PRD.custo as custo,  ");
            sqlConsulta.Append("        (ITP.preco_unitario_compra_bruto -  ");
            sqlConsulta.Append("         CASE WHEN ITP.tipo_desconto_preco_compra_unitario = 1 THEN ITP.desconto_preco_compra_unitario/100 * ITP.preco_unitario_compra_bruto ");
            sqlConsulta.Append("              ELSE ITP.desconto_preco_compra_unitario ");
            sqlConsulta.Append("         END + ");
            sqlConsulta.Append("         CASE WHEN ITP.tipo_acrescimo_preco_compra_unitario = 1 THEN ITP.acrescimo_preco_compra_unitario/100 * ITP.preco_unitario_compra_bruto ");
            sqlConsulta.Append("              ELSE ITP.acrescimo_preco_compra_unitario ");
            sqlConsulta.Append("         END) as preco_compra, ");
            sqlConsulta.Append("        PRD.preco_varejo, ");
            sqlConsulta.Append("        (ITP.preco_unitario_venda_bruto -  ");
            sqlConsulta.Append("         CASE WHEN ITP.tipo_desconto_preco_venda_unitario = 1 THEN ITP.desconto_preco_venda_unitario/100 * ITP.preco_unitario_venda_bruto ");
            sqlConsulta.Append("              ELSE ITP.desconto_preco_venda_unitario ");
            sqlConsulta.Append("         END + ");
            sqlConsulta.Append("         CASE WHEN ITP.tipo_acrescimo_preco_venda_unitario = 1 THEN ITP.acrescimo_preco_venda_unitario/100 * ITP.preco_unitario_venda_bruto ");
            sqlConsulta.Append("              ELSE ITP.acrescimo_preco_venda_unitario ");
            sqlConsulta.Append("         END) as preco_venda, ");
            // Pairs come from a scalar subquery over the item's sizes, so an item with no size
            // rows gets null pairs.
            sqlConsulta.Append("        (SELECT sum(quantidade)  ");
            sqlConsulta.Append("         FROM tamanhos_itens_de_pedido ");
            sqlConsulta.Append("         WHERE codigo_item_de_pedido = ITP.codigo) as pares, ");
            sqlConsulta.Append("        CXA.unidades as unidades_caixa ");
            sqlConsulta.Append("        FROM itens_de_pedido ITP ");
            sqlConsulta.Append("        INNER JOIN produto PRD ");
            sqlConsulta.Append("        ON ITP.codigo_produto = PRD.codigo ");
            sqlConsulta.Append("        INNER JOIN cadastro_cores COR ");
            sqlConsulta.Append("        ON ITP.codigo_cor = COR.codigo ");
            sqlConsulta.Append("        INNER JOIN cadastro_caracteristica CDC ");
            sqlConsulta.Append("        ON CDC.codigo_produto = PRD.codigo ");
            sqlConsulta.Append("        INNER JOIN cadastro_fabricante FAB ");
            sqlConsulta.Append("        ON FAB.codigo = CDC.codigo_fabricante ");
            sqlConsulta.Append("        INNER JOIN cadastro_caixas CXA ");
            sqlConsulta.Append("        ON ITP.codigo_caixa = CXA.codigo ");
            sqlConsulta.Append(string.Format("        WHERE FAB.codigo = {0} AND ITP.id_pedido IN ({1})) as ITM ", codigoMarca, strPedidosSelecionados));
            sqlConsulta.Append(" INNER JOIN pedidos PED ");
            sqlConsulta.Append(" ON PED.id = ITM.pedido ");
            sqlConsulta.Append(" INNER JOIN cliente CLI ");
            sqlConsulta.Append(" ON CLI.codigo = PED.codigo_cliente ");
            sqlConsulta.Append(" GROUP BY PED.id, PED.data_pedido, PED.numero, ");
            sqlConsulta.Append(" CLI.razao_social, CLI.email, ITM.referencia, ITM.cor, ITM.preco_compra ");
            // Lines are sorted by the client's corporate name, which the reader stores in
            // ClienteFantasia.
            sqlConsulta.Append(" ORDER BY CLI.razao_social ASC ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1200);

            return MontaListaItensResumoPorMarca(cursor);
        }

        /// <summary>
        /// Reads one line per grouped row. The column names must match the aliases of the query
        /// above.
        /// </summary>
        private List<IItemResumoPorMarca> MontaListaItensResumoPorMarca(ICursor cursor)
        {
            List<IItemResumoPorMarca> itens = new List<IItemResumoPorMarca>();
            IItemResumoPorMarca item = null;
            try
            {
                while (cursor.Proximo())
                {
                    item = CriadorConceitosRelatoriosPedido.CrieItemResumoPorMarca();
                    item.Id = cursor.ObtenhaLongo("id");
                    item.Data = cursor.ObtenhaData("data");
                    item.Numero = cursor.ObtenhaString("numero");
                    item.ClienteFantasia = cursor.ObtenhaString("cliente");
                    item.ClienteEmail = cursor.ObtenhaString("email");
                    item.ReferenciaProduto = cursor.ObtenhaString("referencia");
                    item.Cor = cursor.ObtenhaString("cor");
                    item.Unitario = cursor.ObtenhaDecimal("unitario");
                    item.Pares = cursor.ObtenhaDecimal("pares");
                    item.Caixas = cursor.ObtenhaDecimal("caixas");
                    item.Total = cursor.ObtenhaDecimal("total");
                    itens.Add(item);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return itens;
        }

        /// <summary>
        /// Builds the vendor report by brand. It loads the orders for the salesperson, brand and
        /// supplier through the order mapper. It then queries the brands in the logged-in company's
        /// orders, narrowed by whichever of the three arguments is not null, and passes everything
        /// to the four-argument MontaListaMarcasResumoPorMarca. A null argument removes that
        /// filter.
        /// </summary>
        public IList<IMarcaRelatorio> ObtenhaResumoPorMarcas(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor)
        {
            // The order mapper is created on every call. The orders it returns are only passed on
            // to the nested queries.
            GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao.IMapeadorPedido mp = GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao.CriadorMapeadoresPedido.CrieMapeadorPedido();
            IList<IPedido> pedidos = mp.ObtenhaPedidosPorVendedorMarcaFornecedor(vendedor, marca, fornecedor);

            StringBuilder sqlConsulta = new StringBuilder();
            // Brands are found from the company and the optional filters rather than from an IN
            // list of order ids. A brand sold by two salespeople gives two rows, one per
            // salesperson name.
            sqlConsulta.Append(" SELECT DISTINCT  FAB.codigo, FAB.nome_fabricante as descricao, FUN.nome as nome_vendedor, FAB.telefone as fone");
            sqlConsulta.Append(" FROM       pedidos PED   ");
            sqlConsulta.Append(" INNER JOIN itens_de_pedido ITP         ");
            sqlConsulta.Append(" 	ON      PED.id = ITP.id_pedido    ");
            sqlConsulta.Append(" INNER JOIN produto PROD ");
            sqlConsulta.Append(" 	ON	    PROD.codigo = ITP.codigo_produto ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CAR ");
            sqlConsulta.Append(" 	ON	    PROD.codigo = CAR.codigo_produto ");
            sqlConsulta.Append(" INNER JOIN cadastro_fabricante FAB ");
            sqlConsulta.Append("  	ON      FAB.codigo = CAR.codigo_fabricante ");
            sqlConsulta.Append(" INNER JOIN funcionario FUN ");
            sqlConsulta.Append("  	ON	    FUN.codigo = PED.codigo_vendedor ");
            // The company comes from the current session, so the same arguments return different
            // brands for different logged-in companies.
            sqlConsulta.Append(string.Format(" WHERE PED.empresa = {0} ", ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo));
            if (vendedor != null) sqlConsulta.Append(string.Format(" AND PED.codigo_vendedor =({0})", vendedor.Codigo));
            if (fornecedor != null) sqlConsulta.Append(string.Format(" AND CAR.codigo_fornecedor IN ({0}) ", fornecedor.Codigo));
            if (marca != null) sqlConsulta.Append(string.Format(" AND CAR.codigo_fabricante IN ({0}) ", marca.Codigo));
            sqlConsulta.Append(" Group By FAB.codigo, FAB.nome_fabricante , FUN.nome , FAB.telefone ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1000);

            return MontaListaMarcasResumoPorMarca(cursor, pedidos, vendedor, fornecedor);
        }
        
        /// <summary>
        /// Builds the supplier grid report. It lists each supplier with an item in the chosen
        /// orders, then for each supplier its references and grades, the sizes of each grade, the
        /// color lines of each reference, and the per-size quantities of each line. The number of
        /// queries grows with the data: 2 suppliers with 3 references of 2 colors each take 1 + 2 ×
        /// (1 + 3 × (1 + 1 + 2)) = 27 queries.
        /// </summary>
        public IList<IFornecedorRelatorio> ObtenhaDadosRelatorioPedidosPorFornecedorPorGrade(IList<IPedido> pedidos)
        {
            if (pedidos.Count == 0) return new List<IFornecedorRelatorio>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            // Returns one row per supplier code, trade name, corporate name, email and phone,
            // sorted by trade name.
            sqlConsulta.Append(" SELECT DISTINCT FRN.codigo, FRN.nome_fantasia, FRN.razao_social, FRN.email as email_fornecedor, FRN.telefone as fone ");
            sqlConsulta.Append(" FROM itens_de_pedido ITP ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sqlConsulta.Append(" ON CDC.codigo_produto = ITP.codigo_produto ");
            sqlConsulta.Append(" INNER JOIN fornecedor FRN ");
            sqlConsulta.Append(" ON FRN.codigo = CDC.codigo_fornecedor ");
            sqlConsulta.Append(string.Format(" WHERE id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(" ORDER BY FRN.nome_fantasia; ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1200);

            return MontaListaFornecedoresRelatorio(cursor, pedidos);
        }

        /// <summary>
        /// Builds the brand grid report. It lists each brand with an item in chosen orders whose
        /// order type is 1 to 4, one row per brand and salesperson name. Each brand then gets the
        /// same reference, size and quantity levels as the supplier report.
        /// </summary>
        public IList<IMarcaRelatorio> ObtenhaDadosRelatorioPedidosPorMarcaPorGrade(IList<IPedido> pedidos)
        {
            if (pedidos.Count == 0) return new List<IMarcaRelatorio>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            // The FRN alias here names the brand table cadastro_fabricante, so the codigo read
            // back is a brand code.
            sqlConsulta.Append(" SELECT DISTINCT FRN.codigo, FRN.nome_fabricante, FRN.telefone as fone, FUN.nome as nome_vendedor ");
            sqlConsulta.Append(" FROM itens_de_pedido ITP ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sqlConsulta.Append(" ON CDC.codigo_produto = ITP.codigo_produto ");
            sqlConsulta.Append(" INNER JOIN cadastro_fabricante FRN ");
            sqlConsulta.Append(" ON FRN.codigo = CDC.codigo_fabricante ");
            sqlConsulta.Append(" INNER JOIN pedidos PED ");
            sqlConsulta.Append(" ON ITP.id_pedido = PED.id ");
            sqlConsulta.Append(" INNER JOIN funcionario FUN ");
            sqlConsulta.Append(" ON PED.codigo_vendedor = FUN.codigo ");
            sqlConsulta.Append(string.Format(" WHERE id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(string.Format(" AND PED.codigo_tipo_de_pedido in (1,2,3,4)"));
            sqlConsulta.Append(" ORDER BY FRN.nome_fabricante; ");
            

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1200);

            return MontaListaMarcaRelatorio(cursor, pedidos);
        }
            
        /// <summary>
        /// Reads each supplier and loads its references by that row's supplier code before reading
        /// the email column. The nested query uses its own cursor, so this cursor stays positioned
        /// on the row.
        /// </summary>
        private IList<IFornecedorRelatorio> MontaListaFornecedoresRelatorio(ICursor cursor, IList<IPedido> pedidos)
        {
            IList<IFornecedorRelatorio> fornecedores = new List<IFornecedorRelatorio>();
            IFornecedorRelatorio fornecedorRelatorio = null;

            try
            {
                while (cursor.Proximo())
                {
                    fornecedorRelatorio = CriadorConceitosRelatoriosPedido.CrieFornecedor();
                    fornecedorRelatorio.Codigo = cursor.ObtenhaLongo("codigo");
                    fornecedorRelatorio.NomeFantasia = cursor.ObtenhaString("nome_fantasia");
                    fornecedorRelatorio.RazaoSocial = cursor.ObtenhaString("razao_social");
                    fornecedorRelatorio.Fone = cursor.ObtenhaString("fone");
                    fornecedorRelatorio.Referencias = ObtenhaReferencias(cursor.ObtenhaLongo("codigo"), pedidos);
                    fornecedorRelatorio.EmailFornecedor = cursor.ObtenhaString("email_fornecedor");
                    fornecedores.Add(fornecedorRelatorio);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return fornecedores;
        }

        /// <summary>
        /// Works like the supplier reader but is keyed by brand code. A brand listed under two
        /// salespeople loads its references twice, once per row.
        /// </summary>
        private IList<IMarcaRelatorio> MontaListaMarcaRelatorio(ICursor cursor, IList<IPedido> pedidos)
        {
            IList<IMarcaRelatorio> marcasRelatorio = new List<IMarcaRelatorio>();
            IMarcaRelatorio marcaRelatorio = null;

            try
            {
                while (cursor.Proximo())
                {
                    marcaRelatorio = CriadorConceitosRelatoriosPedido.CrieMarca();
                    marcaRelatorio.Codigo = cursor.ObtenhaLongo("codigo");
                    marcaRelatorio.NomeMarca = cursor.ObtenhaString("nome_fabricante");
                    marcaRelatorio.NomeVendedor = cursor.ObtenhaString("nome_vendedor");
                    marcaRelatorio.Fone = cursor.ObtenhaString("fone");
                    marcaRelatorio.Referencias = ObtenhaReferenciasPorMarca(cursor.ObtenhaLongo("codigo"), pedidos);
                    marcasRelatorio.Add(marcaRelatorio);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return marcasRelatorio;
        }

        
        /// <summary>
        /// Loads the references of one brand in the chosen orders: each distinct pair of reference
        /// and grade, with the brand name and the supplier code from the product characteristics. A
        /// reference whose sizes span two grades, or that has two supplier codes, gives one row per
        /// combination. No ORDER BY is set.
        /// </summary>
        private List<IReferenciaRelatorio> ObtenhaReferenciasPorMarca(long codigoMarca, IList<IPedido> pedidos)
        {
            if (pedidos.Count == 0) return new List<IReferenciaRelatorio>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT DISTINCT PRD.produto_fornecedor as referencia, ");
            sqlConsulta.Append(" GRD.grade_id as grade, CFA.nome_fabricante, CDC.codigo_fornecedor    ");
            sqlConsulta.Append(" FROM itens_de_pedido ITP ");
            sqlConsulta.Append(" INNER JOIN produto PRD ");
            sqlConsulta.Append(" ON ITP.codigo_produto = PRD.codigo ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sqlConsulta.Append(" ON CDC.codigo_produto = PRD.codigo ");
            sqlConsulta.Append(" INNER JOIN cadastro_fabricante CFA ");
            sqlConsulta.Append(" ON CDC.codigo_fabricante = CFA.codigo ");
            sqlConsulta.Append(" INNER JOIN tamanhos_itens_de_pedido TMI ");
            sqlConsulta.Append(" ON TMI.codigo_item_de_pedido = ITP.codigo ");
            sqlConsulta.Append(" INNER JOIN movimento_grade MVG ");
            sqlConsulta.Append(" ON MVG.codigo = TMI.codigo_tamanho ");
            sqlConsulta.Append(" INNER JOIN cad_grade GRD ");
            sqlConsulta.Append(" ON GRD.grade_id = MVG.movg_cadg_id ");
            sqlConsulta.Append(string.Format(" WHERE ITP.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(string.Format(" AND CDC.codigo_fabricante = {0} ", codigoMarca));

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1200);

            // Each reference row carries its own supplier code for the per-item queries.
            return MontaListaReferenciasRelatorioPorMarca(cursor, pedidos, codigoMarca);
        }

        /// <summary>
        /// Loads the references of one supplier: each distinct reference and grade among the chosen
        /// orders, sorted by grade description. The grade is found through the item's sizes, from
        /// movimento_grade to cad_grade.
        /// </summary>
        private List<IReferenciaRelatorio> ObtenhaReferencias(long codigoFornecedor, IList<IPedido> pedidos)
        {
            if (pedidos.Count == 0) return new List<IReferenciaRelatorio>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT DISTINCT PRD.produto_fornecedor as referencia, ");
            sqlConsulta.Append(" GRD.grade_id as grade, GRD.grade_descricao  ");
            sqlConsulta.Append(" FROM itens_de_pedido ITP ");
            sqlConsulta.Append(" INNER JOIN produto PRD ");
            sqlConsulta.Append(" ON ITP.codigo_produto = PRD.codigo ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sqlConsulta.Append(" ON CDC.codigo_produto = PRD.codigo ");
            sqlConsulta.Append(" INNER JOIN tamanhos_itens_de_pedido TMI ");
            sqlConsulta.Append(" ON TMI.codigo_item_de_pedido = ITP.codigo ");
            sqlConsulta.Append(" INNER JOIN movimento_grade MVG ");
            sqlConsulta.Append(" ON MVG.codigo = TMI.codigo_tamanho ");
            sqlConsulta.Append(" INNER JOIN cad_grade GRD ");
            sqlConsulta.Append(" ON GRD.grade_id = MVG.movg_cadg_id ");
            sqlConsulta.Append(string.Format(" WHERE ITP.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(string.Format(" AND CDC.codigo_fornecedor = {0} ", codigoFornecedor));
            sqlConsulta.Append(" ORDER BY GRD.grade_descricao ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1200);

            // The supplier code is passed on so each reference's color lines and quantities are
            // restricted to that supplier.
            return MontaListaReferenciasRelatorio(cursor, pedidos, codigoFornecedor);
        }
             
        /// <summary>
        /// For each reference row it builds the grade, loads the grade's size labels, and then
        /// loads the color lines. Grade.Codigo must be set before ObterItensReferencia, which reads
        /// it for its grade filter and for the per-size quantities.
        /// </summary>
        private List<IReferenciaRelatorio> MontaListaReferenciasRelatorio(ICursor cursor, IList<IPedido> pedidos, long codigoFornecedor)
        {
            List<IReferenciaRelatorio> referencias = new List<IReferenciaRelatorio>();
            IReferenciaRelatorio referenciaRelatorio = null;
            try
            {
                while (cursor.Proximo())
                {
                    referenciaRelatorio = CriadorConceitosRelatoriosPedido.CrieReferencia();
                    referenciaRelatorio.Codigo = cursor.ObtenhaString("referencia");

                    referenciaRelatorio.Grade = CriadorConceitosRelatoriosPedido.CrieGrade();
                    referenciaRelatorio.Grade.Codigo = cursor.ObtenhaLongo("grade");
                    referenciaRelatorio.Grade.Descricao = cursor.ObtenhaString("grade_descricao");
                    // Size labels are queried once per reference row, so a grade shared by many
                    // references is queried once for each of them.
                    referenciaRelatorio.Grade.Tamanhos = ObtenhaTamanhosGrade(referenciaRelatorio.Grade.Codigo);

                    referenciaRelatorio.Itens = ObterItensReferencia(pedidos, codigoFornecedor, referenciaRelatorio);

                    referencias.Add(referenciaRelatorio);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return referencias;
        }

        /// <summary>
        /// Follows the same steps as the supplier reader, plus the brand name taken from the row.
        /// </summary>
        private List<IReferenciaRelatorio> MontaListaReferenciasRelatorioPorMarca(ICursor cursor, IList<IPedido> pedidos, long codigoFornecedor)
        {
            List<IReferenciaRelatorio> referencias = new List<IReferenciaRelatorio>();
            IReferenciaRelatorio referenciaRelatorio = null;
            try
            {
                while (cursor.Proximo())
                {
                    referenciaRelatorio = CriadorConceitosRelatoriosPedido.CrieReferencia();
                    referenciaRelatorio.Codigo = cursor.ObtenhaString("referencia");

                    referenciaRelatorio.Grade = CriadorConceitosRelatoriosPedido.CrieGrade();
                    referenciaRelatorio.Grade.Codigo = cursor.ObtenhaLongo("grade");
                    referenciaRelatorio.Grade.Tamanhos = ObtenhaTamanhosGrade(referenciaRelatorio.Grade.Codigo);
                    referenciaRelatorio.NomeFabricante = cursor.ObtenhaString("nome_fabricante");

                    referenciaRelatorio.Itens = ObterItensReferencia(pedidos, cursor.ObtenhaLongo("codigo_fornecedor"), referenciaRelatorio);

                    referencias.Add(referenciaRelatorio);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return referencias;
        }

        
        /// <summary>
        /// Returns the size labels of one grade, sorted by movg_tamanho, as a non-generic IList
        /// that holds a List of strings. This sort must stay the same as the one in
        /// ObtenhaQuantidades.
        /// </summary>
        private IList ObtenhaTamanhosGrade(long codigoGrade)
        {
            StringBuilder sqlConsultaTamanhos = new StringBuilder();
            sqlConsultaTamanhos.Append(" SELECT movg_tamanho as tamanho ");
            sqlConsultaTamanhos.Append(" FROM movimento_grade  ");
            sqlConsultaTamanhos.Append(string.Format(" WHERE movg_cadg_id = {0} ", codigoGrade));
            sqlConsultaTamanhos.Append(" ORDER BY movg_tamanho ");

            ICursor cursorTamanhos = ObtenhaComando(sqlConsultaTamanhos.ToString()).ObtenhaCursor(1200);
            List<String> tamanhos = new List<string>();
            try
            {
                while (cursorTamanhos.Proximo())
                {
                    String tamanho = cursorTamanhos.ObtenhaString("tamanho");
                    tamanhos.Add(tamanho);
                }
            }
            finally
            {
                if (cursorTamanhos != null) cursorTamanhos.Dispose();
            }

            return tamanhos;
        }
        
        /// <summary>
        /// Loads the color lines of one reference within the chosen orders from the
        /// vw_itens_de_pedido view, grouped by reference, color and net purchase price, with pairs
        /// and boxes summed. A supplier code of 0 drops the supplier filter. The EXISTS clause
        /// keeps only items with at least one size in the reference's grade, so a reference sold in
        /// two grades splits its lines between them.
        /// </summary>
        private List<IItemReferenciaRelatorio> ObterItensReferencia(IList<IPedido> pedidos, long codigoFornecedor, 
            IReferenciaRelatorio referencia)
        {
            if (pedidos.Count == 0) return new List<IItemReferenciaRelatorio>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            sqlConsulta.Append(" SELECT ITP.referencia, ITP.codigo_cor, ITP.cor, ");
            sqlConsulta.Append(" SUM(ITP.quantidade_produtos) as pares, SUM(ITP.quantidade_caixas) as caixas, ");
            sqlConsulta.Append(" ITP.preco_unitario_compra_liquido as valor_unitario ");
            sqlConsulta.Append(" FROM vw_itens_de_pedido ITP ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CDC ");
            sqlConsulta.Append(" ON ITP.codigo_produto = CDC.codigo_produto ");
            sqlConsulta.Append(string.Format(" WHERE ITP.id_pedido IN ({0}) ", strPedidosSelecionados));
            // The reference text is placed in quotes with its single quotes doubled.
            sqlConsulta.Append(string.Format(" AND ITP.referencia = '{0}' ", ProtejaAspas(referencia.Codigo)));

            if (codigoFornecedor != 0)
                sqlConsulta.Append(string.Format(" AND CDC.codigo_fornecedor = {0} ", codigoFornecedor));

            sqlConsulta.Append(" AND EXISTS (SELECT * ");
            sqlConsulta.Append("             FROM movimento_grade MVG ");
            sqlConsulta.Append("             INNER JOIN tamanhos_itens_de_pedido TMI ");
            sqlConsulta.Append("             ON TMI.codigo_tamanho = MVG.codigo ");
            sqlConsulta.Append(string.Format(" WHERE MVG.movg_cadg_id = {0} AND ", referencia.Grade.Codigo));
            sqlConsulta.Append("             TMI.codigo_item_de_pedido = ITP.codigo) ");
            // Grouping by net price means one color bought at two prices produces two lines.
            sqlConsulta.Append(" GROUP BY ITP.referencia, ITP.codigo_cor, ITP.cor, itp.preco_unitario_compra_liquido ");

            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1200);

            return MontaListaItensReferenciasRelatorio(cursor, pedidos, codigoFornecedor, referencia);
        }

        /// <summary>
        /// Reads each line and loads its per-size quantities using that row's color code.
        /// codigo_cor is read before the nested call, and the remaining columns after it.
        /// </summary>
        private List<IItemReferenciaRelatorio> MontaListaItensReferenciasRelatorio(ICursor cursor, IList<IPedido> pedidos, long codigoFornecedor, 
            IReferenciaRelatorio referencia)
        {
            List<IItemReferenciaRelatorio> itens = new List<IItemReferenciaRelatorio>();

            IItemReferenciaRelatorio itemReferenciaRelatorio = null;
            try
            {
                while (cursor.Proximo())
                {
                    itemReferenciaRelatorio = CriadorConceitosRelatoriosPedido.CrieItemReferencia();
                    long codigoCor = cursor.ObtenhaLongo("codigo_cor");
                    itemReferenciaRelatorio.Referencia = cursor.ObtenhaString("referencia");
                    itemReferenciaRelatorio.Cor = cursor.ObtenhaString("cor");
                    // The cast works because MontaListaQuantidades builds a List<decimal>. If that
                    // method returned any other IList type, this line would throw
                    // InvalidCastException.
                    itemReferenciaRelatorio.Quantidades = (List<decimal>)ObtenhaQuantidades(pedidos, codigoFornecedor, referencia, codigoCor);
                    itemReferenciaRelatorio.Pares = cursor.ObtenhaDecimal("pares");
                    itemReferenciaRelatorio.Caixas = cursor.ObtenhaDecimal("caixas");
                    itemReferenciaRelatorio.ValorUnitario = cursor.ObtenhaDecimal("valor_unitario");
                    itens.Add(itemReferenciaRelatorio);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return itens;
        }

        /// <summary>
        /// Per-size net quantity for one reference, color, supplier and grade. Order types 1 and 3
        /// add to entrada, types 2 and 4 add to saida, and each size shows entrada minus saida. For
        /// example, 10 pairs of a size under type 1 and 3 under type 2 gives 7. Sizes with no items
        /// are returned as zero.
        /// </summary>
        private IList<decimal> ObtenhaQuantidades(IList<IPedido> pedidos, long codigoFornecedor,
            IReferenciaRelatorio referencia, long codigoCor)
        {
            if (pedidos.Count == 0) return new List<decimal>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            // Starting from movimento_grade and left-joining the totals is what keeps sizes that
            // have no items. The join matches on the size label only, and the grade restriction is
            // applied in the outer WHERE.
            sqlConsulta.Append(" SELECT COALESCE(SUM(TABELA.entrada - TABELA.saida), 0) AS QUANTIDADE, MVGG.movg_tamanho as tamanho FROM movimento_grade MVGG LEFT JOIN ");
            // Each branch sums first per size and order type in its inner query, then per size
            // across the types it keeps. UNION ALL keeps the rows of both branches, so the outer
            // SUM can subtract one from the other.
            sqlConsulta.Append(" 	(SELECT SUM(quantidade) as entrada,(0) as saida,referencia,cor,tamanho from  ");
            sqlConsulta.Append(" 		(SELECT PRD.produto_fornecedor as referencia, ITP.codigo_cor as cor,  MVG.movg_tamanho as tamanho,  SUM(TMI.quantidade) AS quantidade  , PED.codigo_tipo_de_pedido FROM itens_de_pedido ITP   ");
            sqlConsulta.Append(" 		INNER JOIN tamanhos_itens_de_pedido TMI   ");
            sqlConsulta.Append(" 			ON ITP.codigo = TMI.codigo_item_de_pedido   ");
            sqlConsulta.Append(" 		INNER JOIN movimento_grade MVG   ");
            sqlConsulta.Append(" 			ON TMI.codigo_tamanho = MVG.codigo   ");
            sqlConsulta.Append(" 		INNER JOIN produto PRD   ");
            sqlConsulta.Append(" 			ON PRD.codigo = ITP.codigo_produto   ");
            sqlConsulta.Append(" 		INNER JOIN cadastro_caracteristica CDC   ");
            sqlConsulta.Append(" 			ON CDC.codigo_produto = PRD.codigo   ");
            sqlConsulta.Append(" 		INNER JOIN pedidos PED ");
            sqlConsulta.Append(" 			ON PED.id = ITP.id_pedido ");
            sqlConsulta.Append(string.Format(" WHERE ITP.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(string.Format(" AND PRD.produto_fornecedor = '{0}' ", ProtejaAspas(referencia.Codigo)));
            // The supplier code is always written into this condition, including when it is 0.
            sqlConsulta.Append(string.Format(" AND CDC.codigo_fornecedor = {0} ", codigoFornecedor));
            sqlConsulta.Append(" 		AND EXISTS (SELECT *  FROM movimento_grade MVG  INNER JOIN tamanhos_itens_de_pedido TMI   ON TMI.codigo_tamanho = MVG.codigo    ");
            sqlConsulta.Append(string.Format("  WHERE MVG.movg_cadg_id = {0} ", referencia.Grade.Codigo));
            sqlConsulta.Append(" AND TMI.codigo_item_de_pedido = ITP.codigo)   ");
            // The color code narrows the totals to the line being filled.
            sqlConsulta.Append(string.Format("   AND ITP.codigo_cor = {0} ", codigoCor));
            sqlConsulta.Append(" 		GROUP BY PRD.produto_fornecedor, ITP.codigo_cor, MVG.movg_tamanho  , PED.codigo_tipo_de_pedido)  ");
            sqlConsulta.Append(" 	as tabela WHERE codigo_tipo_de_pedido IN (1,3) GROUP BY referencia,cor,tamanho ");
            sqlConsulta.Append(" 	UNION ALL  ");
            sqlConsulta.Append(" 	SELECT SUM(0) as entrada,SUM(quantidade) as saida,referencia,cor,tamanho from  ");
            sqlConsulta.Append(" 		(SELECT PRD.produto_fornecedor as referencia, ITP.codigo_cor as cor,  MVG.movg_tamanho as tamanho,  SUM(TMI.quantidade) AS quantidade  , PED.codigo_tipo_de_pedido ");
            sqlConsulta.Append(" 		FROM itens_de_pedido ITP   ");
            sqlConsulta.Append(" 		INNER JOIN tamanhos_itens_de_pedido TMI   ");
            sqlConsulta.Append(" 			ON ITP.codigo = TMI.codigo_item_de_pedido   ");
            sqlConsulta.Append(" 		INNER JOIN movimento_grade MVG   ");
            sqlConsulta.Append(" 			ON TMI.codigo_tamanho = MVG.codigo   ");
            sqlConsulta.Append(" 		INNER JOIN produto PRD   ");
            sqlConsulta.Append(" 			ON PRD.codigo = ITP.codigo_produto   ");
            sqlConsulta.Append(" 		INNER JOIN cadastro_caracteristica CDC   ");
            sqlConsulta.Append(" 			ON CDC.codigo_produto = PRD.codigo   ");
            sqlConsulta.Append(" 		INNER JOIN pedidos PED ");
            sqlConsulta.Append(" 			ON PED.id = ITP.id_pedido ");
            sqlConsulta.Append(string.Format(" WHERE ITP.id_pedido IN ({0}) ", strPedidosSelecionados));
            sqlConsulta.Append(string.Format(" AND PRD.produto_fornecedor = '{0}' ", ProtejaAspas(referencia.Codigo)));
            sqlConsulta.Append(string.Format(" AND CDC.codigo_fornecedor = {0} ", codigoFornecedor));
            sqlConsulta.Append(" 		AND EXISTS (SELECT *  FROM movimento_grade MVG  INNER JOIN tamanhos_itens_de_pedido TMI   ON TMI.codigo_tamanho = MVG.codigo    ");
            sqlConsulta.Append(string.Format("  WHERE MVG.movg_cadg_id = {0}  ", referencia.Grade.Codigo));
            sqlConsulta.Append(" AND TMI.codigo_item_de_pedido = ITP.codigo)   ");
            sqlConsulta.Append(string.Format("   AND ITP.codigo_cor = {0} ", codigoCor));
            sqlConsulta.Append(" 		GROUP BY PRD.produto_fornecedor, ITP.codigo_cor, MVG.movg_tamanho  , PED.codigo_tipo_de_pedido)  ");
            sqlConsulta.Append(" 	as tabela WHERE codigo_tipo_de_pedido IN (2,4) GROUP BY referencia,cor,tamanho) ");
            sqlConsulta.Append(" AS TABELA  ");
            sqlConsulta.Append(" ON TABELA.tamanho = MVGG.movg_tamanho ");
            sqlConsulta.Append(string.Format(" WHERE MVGG.movg_cadg_id = {0} ", referencia.Grade.Codigo));
            // One row per size of the grade, sorted as in ObtenhaTamanhosGrade. The caller lines the
            // values up with the grade's sizes by position, so the two orders must agree.
            sqlConsulta.Append(" GROUP BY MVGG.movg_tamanho  ");
            sqlConsulta.Append(" ORDER BY MVGG.movg_tamanho ");
            ICursor cursor = ObtenhaComando(sqlConsulta.ToString()).ObtenhaCursor(1200);

            return MontaListaQuantidades(cursor);
        }

        /// <summary>
        /// Keeps the cursor order, one value per size row, with no labels attached. Only position
        /// links each value to its size.
        /// </summary>
        private IList<decimal> MontaListaQuantidades(ICursor cursor)
        {
            List<decimal> produtos = new List<decimal>();
            try
            {
                while (cursor.Proximo())
                {
                    decimal quantidade = cursor.ObtenhaDecimal("quantidade");
                    produtos.Add(quantidade);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return produtos;
        }
        /// <summary>
        /// Reads brand rows for the vendor report. Each brand gets its own references, loaded with
        /// the brand code and the vendor and supplier filters.
        /// </summary>
        private IList<IMarcaRelatorio> MontaListaMarcasResumoPorMarca(ICursor cursor, IList<IPedido> pedidos, IFuncionario vendedor, IFornecedor fornecedor)
        {
            IList<IMarcaRelatorio> marcas = new List<IMarcaRelatorio>();
            IMarcaRelatorio marca = null;
            try
            {
                while (cursor.Proximo())
                {
                    marca = CriadorConceitosRelatoriosPedido.CrieMarcaRelatorio();
                    marca.Codigo = cursor.ObtenhaLongo("codigo");
                    marca.NomeMarca = cursor.ObtenhaString("descricao");
                    marca.NomeVendedor = cursor.ObtenhaString("nome_vendedor");
                    marca.Fone = cursor.ObtenhaString("fone");
                    // The brand code read from this row is what the nested query binds as :marca.
                    marca.Referencias = ObtenhaItensPedidoResumoPorMarca(marca.Codigo, vendedor, pedidos, fornecedor);
                    marcas.Add(marca);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return marcas;
        }

        /// <summary>
        /// References for the vendor report, restricted to the given brand, to the logged-in company
        /// and to the given salesperson. A null salesperson means no restriction on that field.
        /// </summary>
        private List<IReferenciaRelatorio> ObtenhaItensPedidoResumoPorMarca(long codigoMarca, IFuncionario vendedor, IList<IPedido> pedidos, IFornecedor fornecedor)
        {
            if (pedidos.Count == 0) return new List<IReferenciaRelatorio>();
            IList<long> pedidosSelecionados = ObtenhaListaIdentificadoresPedidos(pedidos);
            string strPedidosSelecionados = UtilitarioGeral.ObtenhaValoresSeparadosPorVirgula(pedidosSelecionados);

            StringBuilder sqlConsulta = new StringBuilder();
            // The -- starts an SQL line comment that hides the remaining columns of this line. The
            // trailing \n ends that comment, so the FROM clause in the next append is still read.
            // Rows are per size of each item, carrying pairs and pairs divided by the box units.
            sqlConsulta.Append(" SELECT DISTINCT  TIP.quantidade as pares,  (TIP.quantidade/ CX.unidades) AS caixas,  ITP. codigo as cosigo_pedido,   GRD.grade_descricao, GRD.grade_id as grade, PROD.produto_fornecedor as referencia, ITP.codigo_produto as codigo, FAB.nome_fabricante --FAB.codigo, FAB.nome_fabricante as descricao, FUN.nome as nome_vendedor, FAB.telefone as fone   \n");
            sqlConsulta.Append(" FROM  pedidos PED     ");
            sqlConsulta.Append(" INNER JOIN itens_de_pedido ITP           ");
            sqlConsulta.Append(" 	ON  PED.id = ITP.id_pedido      ");
            sqlConsulta.Append(" INNER JOIN produto PROD   ");
            sqlConsulta.Append(" 	ON  PROD.codigo = ITP.codigo_produto   ");
            sqlConsulta.Append(" INNER JOIN cadastro_caracteristica CAR   ");
            sqlConsulta.Append(" 	ON  PROD.codigo = CAR.codigo_produto ");
            sqlConsulta.Append(" INNER JOIN cadastro_fabricante FAB    ");
            sqlConsulta.Append(" 	ON  FAB.codigo = CAR.codigo_fabricante   ");
            sqlConsulta.Append(" INNER JOIN funcionario FUN    ");
            sqlConsulta.Append(" 	ON  FUN.codigo = PED.codigo_vendedor   ");
            sqlConsulta.Append(" INNER JOIN tamanhos_itens_de_pedido TIP ");
            sqlConsulta.Append(" 	ON  TIP.codigo_item_de_pedido = ITP.codigo ");
            sqlConsulta.Append(" INNER JOIN  movimento_grade MGR ");
            sqlConsulta.Append(" 	ON  TIP.codigo_tamanho  = MGR.codigo ");
            sqlConsulta.Append(" INNER JOIN  cad_grade GRD ");
            sqlConsulta.Append(" 	ON	GRD.grade_id = MGR.movg_cadg_id ");
            sqlConsulta.Append(" INNER JOIN cadastro_caixas CX ");
            sqlConsulta.Append(" 	ON  CX.codigo = ITP.codigo_caixa ");
            // The company comes from the session, as in the public vendor report, so both queries
            // see the same company.
            sqlConsulta.Append(string.Format(" WHERE PED.empresa = {0} ", ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo));
            // The brand code is the one value here bound as a parameter; it is added as marca on
            // the command below before the cursor opens.
            sqlConsulta.Append(" AND FAB.codigo = :marca ");
            if (vendedor != null) sqlConsulta.Append(string.Format(" AND PED.codigo_vendedor =({0})", vendedor.Codigo));


            // The command is kept in a variable so the parameter can be added before ObtenhaCursor
            // runs the query.
            IComando comando = ObtenhaComando(sqlConsulta.ToString());
            comando.Parametros.Adicione("marca", codigoMarca);
            ICursor cursor = comando.ObtenhaCursor(1200);

            // This call goes to the three-argument reader, which loads color lines only when a
            // supplier is given.
            return MontaListaItensResumoPorMarca(cursor, pedidos, fornecedor);
        }

        /// <summary>
        /// Builds one reference per row of the query above. Those rows are item sizes, so the same
        /// reference and grade can appear many times in the result.
        /// </summary>
        private List<IReferenciaRelatorio> MontaListaItensResumoPorMarca(ICursor cursor, IList<IPedido> pedidos, IFornecedor fornecedor)
        {
            List<IReferenciaRelatorio> referencias = new List<IReferenciaRelatorio>();
            IReferenciaRelatorio referenciaRelatorio = null;
            try
            {
                while (cursor.Proximo())
                {
                    referenciaRelatorio = CriadorConceitosRelatoriosPedido.CrieReferencia();
                    referenciaRelatorio.Codigo = cursor.ObtenhaString("referencia");

                    referenciaRelatorio.Grade = CriadorConceitosRelatoriosPedido.CrieGrade();
                    referenciaRelatorio.Grade.Codigo = cursor.ObtenhaLongo("grade");
                    referenciaRelatorio.Grade.Descricao = cursor.ObtenhaString("grade_descricao");
                    referenciaRelatorio.Grade.Tamanhos = ObtenhaTamanhosGrade(referenciaRelatorio.Grade.Codigo);

                    // Color lines are loaded only when a supplier is given, using its code. With a
                    // null supplier, Itens stays as CrieReferencia left it.
                    if (fornecedor != null)
                        referenciaRelatorio.Itens = ObterItensReferencia(pedidos, fornecedor.Codigo, referenciaRelatorio);
                    referencias.Add(referenciaRelatorio);
                }
            }
            finally
            {
                if (cursor != null) cursor.Dispose();
            }

            return referencias;
        }


        #endregion
    }
}
