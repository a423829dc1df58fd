/*
 * Stores per-tax withholding items in tb_item_retencao_servico and applies them to invoices. Items
 * come from invoice movement lines whose product is flagged to withhold: each such line yields one
 * PIS and one COFINS item with its whole amount pending, and InsiraItensRetencao writes these
 * items under a retention record and an invoice sequence. Later the items of a retention are read
 * back, and their pending amounts are moved to retained, in order, until a cap is reached; each
 * item is updated in the database as it is processed. The generic core uses its type argument only
 * to choose between returning a list of DTOs and returning the retained total as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SQLite;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Tributacao
{
    public class MapeadorItemRetencaoServico : MapeadorAbstrato, IMapeadorItemRetencaoServico
    {
        protected override void iniciar()
        {
            // Dummy.
        }

        public IList<IItemRetencaoServico> ObtenhaItensDaRetencao(long codigoRetencaoServico)
        {
            string sql = "SELECT * FROM tb_item_retencao_servico WHERE fk_retencao_servico = " + codigoRetencaoServico;
            List<IItemRetencaoServico> itensRetencao = new List<IItemRetencaoServico>();
            using (ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor())
            {
                // Advancing once before the do-while returns the empty list when there are no rows
                // and lets the loop start on the first row.
                if (!cursor.Proximo()) return itensRetencao;
                do
                {
                    itensRetencao.Add(this.PreenchaItemRetencaoServico(cursor));
                } while (cursor.Proximo());

                return itensRetencao;
            }
        }

        public IList<IItemRetencaoServico> ObtenhaProdutosQuePossuemRetencao(long sequencia)
        {
            StringBuilder sql = new StringBuilder();
            List<IItemRetencaoServico> itensRetencaoServico = new List<IItemRetencaoServico>();
            // Only the product's withholding flag is taken from produto; the PIS and COFINS prices
            // of each line come from mv.*.
            sql.Append("SELECT produto.servico_retem_contribuicao_social, mv.* FROM movimento_nota_fiscal_saida mv ");
            sql.Append("INNER JOIN produto ON produto.codigo = mv.codigo_do_produto ");
            sql.Append("WHERE mv.sequencia = " + sequencia);
            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                if (!cursor.ExisteProximo()) return itensRetencaoServico;
                while (cursor.Proximo())
                {
                    // Lines whose product does not withhold add nothing, and each flagged line
                    // adds two items.
                    if (cursor.ObtenhaBoleano("servico_retem_contribuicao_social"))
                    {
                        itensRetencaoServico.AddRange(this.PreenchaItemRetencaoServicoPorMovimentacao(cursor));
                    }
                }
                return itensRetencaoServico;
            }

        }

        private dtoTributoRetido ObtenhaDtoTributoRetidoPorItemRetencaoServico(IItemRetencaoServico itemRetencaoServico)
        {
            dtoTributoRetido tributoRetido = new dtoTributoRetido();
            tributoRetido.TipoTributo = itemRetencaoServico.TipoTributo;
            tributoRetido.ValorRetido = itemRetencaoServico.ValorRetido;
            return tributoRetido;
        }

        public IList<dtoTributoRetido> ObtenhaRetencoesParaNota(long codigo, double valorMaximoDeRetencao)
        {
            // Typed entry point; the generic core returns object, so the result is cast back to
            // the list type.
            return (IList<dtoTributoRetido>)this.ObtenhaRetencoesParaNota<IList<dtoTributoRetido>>(codigo, valorMaximoDeRetencao);
        }

        public string ObtenhaRetencoesParaNotaInterop(long codigo, double valorMaximoDeRetencao)
        {
            // Entry point for callers that need the retained total as text rather than as a list.
            return (string)this.ObtenhaRetencoesParaNota<string>(codigo, valorMaximoDeRetencao);
        }

        private object ObtenhaRetencoesParaNota<T>(long codigo, double valorMaximoDeRetencao)
        {
            IList<IItemRetencaoServico> itensRetencaoServico = this.ObtenhaItensDaRetencao(codigo);
            double valorRetido = 0;
            List<dtoTributoRetido> tributosRetidos = new List<dtoTributoRetido>();
            // With no items nothing is updated, and the result is an empty string or an empty list
            // depending on T.
            if (itensRetencaoServico.Count == 0)
            {
                if (typeof(T).Equals(typeof(string)))
                    return string.Empty;
                else
                    return tributosRetidos;
            }
            for (int i = 0; i < itensRetencaoServico.Count; i++)
            {
                // Worked example with cap 100 and pending amounts 60 then 70. The first item fits,
                // so 60 moves to retained and the running total is 60. The second would reach 130,
                // so only 40 moves, leaving 30 pending and a total of 100. Later items then move
                // nothing, because the remainder added or subtracted is zero.
                if (itensRetencaoServico[i].ValorNaoRetido + valorRetido > valorMaximoDeRetencao)
                {
                    // The remainder up to the cap moves from pending to retained before valorRetido
                    // is raised to the cap.
                    itensRetencaoServico[i].ValorRetido += (valorMaximoDeRetencao - valorRetido);
                    itensRetencaoServico[i].ValorNaoRetido -= (valorMaximoDeRetencao - valorRetido);
                    valorRetido += (valorMaximoDeRetencao - valorRetido);
                    // Every processed item is written back, including items whose amounts did not
                    // change.
                    this.AtualizeItemRetencao(itensRetencaoServico[i]);
                }
                else
                {
                    valorRetido += itensRetencaoServico[i].ValorNaoRetido;
                    itensRetencaoServico[i].ValorRetido += itensRetencaoServico[i].ValorNaoRetido;
                    itensRetencaoServico[i].ValorNaoRetido = 0;
                    this.AtualizeItemRetencao(itensRetencaoServico[i]);
                }
                // The DTO is taken after the update, so it carries the item's new retained amount.
                if (!typeof(T).Equals(typeof(string)))
                    tributosRetidos.Add(this.ObtenhaDtoTributoRetidoPorItemRetencaoServico(itensRetencaoServico[i]));
            }
            // The text form is the sum moved in this call, formatted with N2 in the current
            // culture, so its separators follow that culture.
            if (typeof(T).Equals(typeof(string)))
                return valorRetido.ToString("N2");
            else
                return tributosRetidos;
        }

        private void AtualizeItemRetencao(IItemRetencaoServico itemRetencaoServico)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE tb_item_retencao_servico SET ");
            // Doubles are concatenated with the invariant culture's format, so the decimal separator
            // is always a point.
            sql.Append("valor_retido = " + itemRetencaoServico.ValorRetido.ToString(CultureInfo.InvariantCulture) + ", ");
            sql.Append("valor_pendente_retencao = " + itemRetencaoServico.ValorNaoRetido.ToString(CultureInfo.InvariantCulture) + " ");
            // Items are matched by their pk_item_retencao_servico key, so only items read from the
            // table, with Codigo set, can be updated.
            sql.Append("WHERE pk_item_retencao_servico = " + itemRetencaoServico.Codigo);
            this.ObtenhaComando(sql.ToString()).Execute();
        }

        private IList<IItemRetencaoServico> PreenchaItemRetencaoServicoPorMovimentacao(ICursor cursor)
        {
            List<IItemRetencaoServico> itensRetencaoServico = new List<IItemRetencaoServico>();
            // Items built from a movement line carry no Codigo and no retained amount; the whole
            // PIS or COFINS price starts as pending.
            IItemRetencaoServico itemRetencaoServico = CriadorConceitosTributacao.CrieItemRetencaoServico();
            itemRetencaoServico.TipoTributo = ETipoTributo.Pis;
            itemRetencaoServico.ValorNaoRetido = cursor.ObtenhaDouble("preco_pis");
            itensRetencaoServico.Add(itemRetencaoServico);

            itemRetencaoServico = CriadorConceitosTributacao.CrieItemRetencaoServico();
            itemRetencaoServico.TipoTributo = ETipoTributo.Cofins;
            itemRetencaoServico.ValorNaoRetido = cursor.ObtenhaDouble("preco_cofins");
            itensRetencaoServico.Add(itemRetencaoServico);
            return itensRetencaoServico;

        }

        /// <summary>
        /// Each item becomes its own INSERT, executed at once; valor_retido is not written, so it
        /// takes whatever value the table assigns.
        /// </summary>
        public void InsiraItensRetencao(IList<IItemRetencaoServico> itensRetencaoServico, long codigoRetencao, long sequencia)
        {
            foreach (IItemRetencaoServico item in itensRetencaoServico)
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO tb_item_retencao_servico ");
                sql.Append("(tipo_tributo,fk_retencao_servico,fk_movimento_cabecalho_nota_fiscal_saida,valor_pendente_retencao) ");
                sql.Append("VALUES (" + item.TipoTributo.Id + ",");
                sql.Append(codigoRetencao + ",");
                sql.Append(sequencia + ",");
                sql.Append(item.ValorNaoRetido.ToString(CultureInfo.InvariantCulture) + ")");
                this.ObtenhaComando(sql.ToString()).Execute();
            }
        }

        private IItemRetencaoServico PreenchaItemRetencaoServico(ICursor dr)
        {
            IItemRetencaoServico item = CriadorConceitosTributacao.CrieItemRetencaoServico();
            item.Codigo = dr.ObtenhaLongo("pk_item_retencao_servico");
            // The tax type was inserted as its Id, so the short read here is turned back into an
            // ETipoTributo item with ObtenhaItem.
            item.TipoTributo = ETipoTributo.ObtenhaItem(dr.ObtenhaShort("tipo_tributo"));
            item.ValorNaoRetido = dr.ObtenhaDouble("valor_pendente_retencao");
            item.ValorRetido = dr.ObtenhaDouble("valor_retido");
            return item;
        }
    }
}
