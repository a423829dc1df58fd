/*
 * Reads purchase invoices that contain fixed-asset products, building a three-level tree: invoice
 * header, then its asset items, then each item's ICMS appropriation installments.
 * ObterComprasMercadoriaBensImobilizado drives the reads, calling ObterItensBensImobilizado for
 * each header, which in turn calls ObterParcelasApropriacao and the account mapper for each item.
 * Writes only touch installments: InserirParcelamentoApropriacaoICMS replaces an item's
 * installments inside a transaction using the single-row insert, and
 * ExcluirParcelamentoApropriacaoICMS removes them.
 */
using GalraRex.DominioProblema.BemImobilizado;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros;
using JalteTia.DominioProblema;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    public class MapeadorComprasImobilizado : MapeadorAbstrato
    {
        /// <summary>
        /// Empty override of the base setup hook.
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Loads every ICMS appropriation installment of one purchase item. The inner join leaves
        /// out installments whose utilization row is missing.
        /// </summary>
        private List<ParcelaApropriacaoICMS> ObterParcelasApropriacao(long codigoItem)
        {
            StringBuilder sb = new StringBuilder();

            List<ParcelaApropriacaoICMS> ListaParcelas = new List<ParcelaApropriacaoICMS>();

            sb.Append("SELECT * ");
            sb.Append("FROM tb_parcela_apropriacao_icms AS PAR INNER JOIN");
            sb.Append("     tb_utilizacao_bem AS UTI ON PAR.fk_utilizacao_bem = UTI.pk_utilizacao_bem ");
            sb.Append("WHERE fk_item_compra =" + codigoItem.ToString());

            ICursor dr = ObtenhaComando(sb.ToString()).ObtenhaCursor();
            
            while (dr.Proximo())
            {
                ParcelaApropriacaoICMS Parcela = new ParcelaApropriacaoICMS();
                Parcela.Codigo = dr.ObtenhaLongo("pk_parcela_apropriacao_icms");                
                Parcela.NumeroNF = dr.ObtenhaLongo("numero_nf");
                Parcela.DataAquisicao = dr.ObtenhaData("data_aquisicao");
                Parcela.DataParcela = dr.ObtenhaData("data_parcela");
                Parcela.QtdParcelas = dr.ObtenhaInteiro("numero_parcelas");
                Parcela.Parcela = dr.ObtenhaInteiro("parcela");
                Parcela.IcmsTotal = dr.ObtenhaDouble("icms_total");
                Parcela.ValorParcela = dr.ObtenhaDouble("parcela_icms");
                Parcela.Status = dr.ObtenhaString("status");
                Parcela.CodigoItem = codigoItem;
                // Relies on a new ParcelaApropriacaoICMS already holding a UtilizacaoBem object to
                // fill.
                Parcela.UtilizacaoBem.Codigo = dr.ObtenhaLongo("fk_utilizacao_bem");
                Parcela.UtilizacaoBem.Descricao = dr.ObtenhaString("descricao");
                ListaParcelas.Add(Parcela);
            }
            dr.Dispose();

            return ListaParcelas;
        }

        /// <summary>
        /// Returns the items of one entry invoice whose product is registered as a fixed asset; an
        /// item matching several asset rows comes back once per asset row.
        /// </summary>
        private List<ItemCompraMercadoria> ObterItensBensImobilizado(long codigo, DateTime emissao)
        {
            StringBuilder sb = new StringBuilder();

            List<ItemCompraMercadoria> list = new List<ItemCompraMercadoria>();

            sb.Append("SELECT * ");
            sb.Append("FROM ");
            sb.Append("    movimento_nota_fiscal_entrada AS MNFE INNER JOIN ");
            sb.Append("    tb_bem_imobilizado AS BEM ON MNFE.codigo_do_produto = BEM.fk_produto ");
            sb.Append("WHERE MNFE.sequencia =" + codigo.ToString()) ;

            ICursor dr = ObtenhaComando(sb.ToString()).ObtenhaCursor();

            while (dr.Proximo())
            {
                ItemCompraMercadoria item = new ItemCompraMercadoria();
                item.Codigo = dr.ObtenhaLongo("pk_codigo");
                // The acquisition date is the header's emission date passed in by the caller, not
                // a column of the item.
                item.DataAquisicao = emissao;
                item.NumeroNota = dr.ObtenhaLongo("numero");
                item.CodigoProduto = dr.ObtenhaString("codigo_do_produto");
                item.DescricaoProduto = dr.ObtenhaString("nome_do_produto");
                item.Unidade = dr.ObtenhaString("unidade");
                item.Quantidade = dr.ObtenhaDouble("quantidade");
                item.ValorUnitario = dr.ObtenhaDouble("valor_unitario");
                item.PercDesconto = dr.ObtenhaDouble("porc_desconto");
                item.BcIcms = dr.ObtenhaDouble("base_calculo_icms");
                item.PercIcms = dr.ObtenhaDouble("perc_icms");
                item.ValorIcms = dr.ObtenhaDouble("valor_icms");
                item.BcIcmsSub = dr.ObtenhaDouble("base_calculo_subst");
                item.PercIcmsSub = dr.ObtenhaDouble("perc_icms_subst");
                item.ValorIcmsSub = dr.ObtenhaDouble("icms_substituicao");
                item.ValorTotal = dr.ObtenhaDouble("valor_total");
                item.Cfop = dr.ObtenhaLongo("codificacao_fiscal");
                item.BemImobilizado.Codigo = dr.ObtenhaLongo("pk_bem_imobilizado");
                // The asset description reuses the item's product name column.
                item.BemImobilizado.Descricao = dr.ObtenhaString("nome_do_produto");
                item.BemImobilizado.CodigoProduto = dr.ObtenhaString("fk_produto");
                // Each item triggers an account lookup here and an installment query below, so the
                // query count grows with the number of items.
                item.BemImobilizado.ContaContabil = new MapeadorContaContabil().ObterContaContabil(dr.ObtenhaInteiro("fk_conta_contabil"));                
                // The stored short is cast straight to ETipoBem; a value with no matching member
                // still casts, without error.
                item.BemImobilizado.Tipo = (ETipoBem)dr.ObtenhaShort("tipo_mercadoria");
                item.BemImobilizado.ParcelasApropriacao = ObterParcelasApropriacao(item.Codigo);
                list.Add(item);
            }
            dr.Dispose();

            return list;
        }

        /// <summary>
        /// Lists the entry invoice headers in the date range that have at least one fixed-asset
        /// item, each filled with its items and installments.
        /// </summary>
        public List<CompraMercadoria> ObterComprasMercadoriaBensImobilizado(ConsultaCompras consulta)
        {
            StringBuilder sb = new StringBuilder();
            List<CompraMercadoria> list = new List<CompraMercadoria>();

            sb.Append("SELECT ");
            sb.Append("    MCNFE.sequencia, MCNFE.numero, MCNFE.serie, MCNFE.modelo_nf, MCNFE.data_de_entrada, MCNFE.data_de_emissao, ");
            sb.Append("    MCNFE.codigo_do_fornecedor, MCNFE.nome_fornecedor, MCNFE.total_da_nota ");
            sb.Append("FROM ");
            sb.Append("    movimento_cabecalho_nota_fiscal_entrada AS MCNFE INNER JOIN ");
            sb.Append("    movimento_nota_fiscal_entrada AS MNFE ON MCNFE.sequencia = MNFE.sequencia INNER JOIN ");
            sb.Append("    tb_bem_imobilizado AS BEM ON MNFE.codigo_do_produto = BEM.fk_produto ");
            sb.Append("WHERE " );

            // Only the exact text "Emissão" selects the emission date; any other value, including
            // null, filters by entry date.
            if (consulta.TipoData == "Emissão")            
                sb.Append(" MCNFE.data_de_emissao ");
            else
                sb.Append(" MCNFE.data_de_entrada ");

            // Dates are cut to yyyy-MM-dd and BETWEEN is inclusive, so 2024-01-01 to 2024-01-31
            // includes both end days whatever the time parts were.
            sb.Append(" BETWEEN '" + consulta.DataInicial.ToString("yyyy-MM-dd") + "' and '" + consulta.DataFinal.ToString("yyyy-MM-dd") + "' ");

            // Zero or negative values turn a filter off, so 0 means any document, supplier or
            // billing form.
            if (consulta.NumeroDocumento > 0)
                sb.Append(" AND MCNFE.numero = " + consulta.NumeroDocumento.ToString() + " ");

            if (consulta.CodigoFornecedor > 0)
                sb.Append(" AND MCNFE.codigo_do_fornecedor = " + consulta.CodigoFornecedor.ToString() + " ");
            
            if (consulta.CodigoFormaFaturamento > 0)
                sb.Append(" AND MCNFE.tipo_do_documento = " + consulta.CodigoFormaFaturamento.ToString() + " ");

            // Grouping on every selected header column collapses the one-row-per-item result of
            // the joins, so an invoice with three asset items appears once.
            sb.Append("GROUP BY ");
            sb.Append("	MCNFE.sequencia, MCNFE.numero, MCNFE.serie, MCNFE.modelo_nf,MCNFE.data_de_entrada,MCNFE.data_de_emissao,");
            sb.Append("	MCNFE.codigo_do_fornecedor, MCNFE.nome_fornecedor,MCNFE.total_da_nota");
                      
            ICursor dr = ObtenhaComando(sb.ToString()).ObtenhaCursor();

            while (dr.Proximo())
            {
                CompraMercadoria compra = new CompraMercadoria();
                compra.Codigo = dr.ObtenhaLongo("sequencia");
                compra.NumeroNf = dr.ObtenhaLongo("numero");
                compra.Serie = dr.ObtenhaString("serie");
                compra.Modelo = dr.ObtenhaString("modelo_nf");
                compra.DtEmissao = dr.ObtenhaData("data_de_emissao");
                compra.DtEntrada = dr.ObtenhaData("data_de_entrada");
                compra.CodigoFornecedor = dr.ObtenhaLongo("codigo_do_fornecedor");
                compra.NomeFornecedor = dr.ObtenhaString("nome_fornecedor");
                compra.ValorNota = dr.ObtenhaDouble("total_da_nota");

                // Items are loaded per header with that header's sequencia and emission date.
                compra.Itens = ObterItensBensImobilizado(compra.Codigo, compra.DtEmissao);

                list.Add(compra);
            }
            dr.Dispose();

            return list;
        }

        /// <summary>
        /// Inserts one installment and reports failure as Retorno(false, message) instead of
        /// throwing, which lets the caller decide on rollback.
        /// </summary>
        private Retorno InserirParcelaApropriacaoICMS(ParcelaApropriacaoICMS parcela)
        {
            try
            {
                string campos = "numero_nf,data_aquisicao,data_parcela,numero_parcelas,parcela,icms_total,parcela_icms,status,fk_item_compra,fk_utilizacao_bem";
                StringBuilder valores = new StringBuilder();
                valores.Append(parcela.NumeroNF.ToString() + ",");
                valores.Append("'" + parcela.DataAquisicao.ToString("yyyy-MM-dd") + "',");
                valores.Append("'" + parcela.DataParcela.ToString("yyyy-MM-dd") + "',");
                valores.Append(parcela.QtdParcelas.ToString() + ",");
                valores.Append(parcela.Parcela.ToString() + ",");
                // Double.ToString uses the current culture, so a comma decimal separator is turned
                // into a dot: 1234,5 becomes 1234.5.
                valores.Append(parcela.IcmsTotal.ToString().Replace(",",".") + ",");
                valores.Append(parcela.ValorParcela.ToString().Replace(",", ".") + ",");
                // A null status is stored as '' and single quotes are doubled.
                valores.Append("'" + (parcela.Status ?? "").Replace("'", "''") + "',");
                valores.Append(parcela.CodigoItem.ToString() + ",");
                valores.Append(parcela.UtilizacaoBem.Codigo);
                ObtenhaComando("INSERT INTO tb_parcela_apropriacao_icms(" + campos + ") VALUES(" + valores.ToString() + ")").Execute();
                return new Retorno(true);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Replaces an item's installments inside one transaction. Only the first element's
        /// CodigoItem decides which rows are deleted, while each insert uses its own element's
        /// CodigoItem. An empty list makes FirstOrDefault return null, the property access throws,
        /// and the catch rolls back and returns false.
        /// </summary>
        public Retorno InserirParcelamentoApropriacaoICMS(List<ParcelaApropriacaoICMS> parcelas)
        {
            InicieTransacao();
            try
            {
                ObtenhaComando("DELETE FROM tb_parcela_apropriacao_icms WHERE fk_item_compra = " + parcelas.FirstOrDefault().CodigoItem.ToString()).Execute();
                foreach (var parcela in parcelas)
                {
                    Retorno retorno = InserirParcelaApropriacaoICMS(parcela);
                    if (!retorno.Status)
                    {
                        // Rolls back both the delete and the earlier inserts, then passes on the
                        // failing insert's message.
                        RejeiteTransacao();
                        return retorno;
                    }
                }
                AceiteTransacao();
                return new Retorno(true);
            }
            catch (Exception e)
            {
                RejeiteTransacao();
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Deletes every installment of the item in its own transaction; deleting zero rows still
        /// returns success.
        /// </summary>
        public Retorno ExcluirParcelamentoApropriacaoICMS(long codigoItem)
        {
            InicieTransacao();
            try
            {
                ObtenhaComando("DELETE FROM tb_parcela_apropriacao_icms WHERE fk_item_compra = " + codigoItem.ToString()).Execute();
                AceiteTransacao();
                return new Retorno(true);
            }
            catch (Exception e)
            {
                RejeiteTransacao();
                return new Retorno(false, e.Message);
            }
        }
    }
}
