/*
 * Keeps one running total of invoice amounts per client and month in tb_retencao_servico, and
 * decides when service withholdings apply. CalculeRetencaoServico first asks the item mapper for
 * the withholding items of an invoice sequence. It then reads the invoice header, finds or inserts
 * the client's record for the month of emission, adds the invoice total and stores the items under
 * that record. ObtenhaRetencaoServico reads the same header and record and, once the month's total
 * passes 5000, has the item mapper retain pending amounts up to the invoice total. Records are
 * located by the month-and-year suffix of the stored period text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;

namespace GalraRex.FachadaPersistencia.Mapeadores.Tributacao
{
    public class MapeadorRetencaoServico : MapeadorAbstrato, IMapeadorRetencaoServico
    {
        protected override void iniciar()
        {
            // Dummy.
        }

        public void CalculeRetencaoServico(int sequencia)
        {

            IMapeadorItemRetencaoServico mapItemRetencao = this.GetMapeadorItemRetencaoServico();
            IList<IItemRetencaoServico> itensRetencaoServico = mapItemRetencao.ObtenhaProdutosQuePossuemRetencao(sequencia);
            // Invoices without withholding products leave the monthly totals untouched.
            if (itensRetencaoServico.Count == 0) return;

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT mv.* ");
            sql.Append("FROM movimento_cabecalho_nota_fiscal_saida mv ");
            sql.Append("WHERE sequencia = " + sequencia);
            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                if (!cursor.Proximo()) return;

                // The record key must exist before the items are inserted, because each item row
                // refers to it.
                long codigoRetencao = InsiraRetencaoNoPeriodo(cursor);
                mapItemRetencao.InsiraItensRetencao(itensRetencaoServico, codigoRetencao, sequencia);
            }

        }

        public string ObtenhaRetencaoServico(int sequencia)
        {
            // Overloads are chosen by argument type: an int sequence selects this string form and
            // a long sequence selects the list form.
            return (string)this.ObtenhaRetencaoServico<string>(sequencia);
        }

        private object ObtenhaRetencaoServico<T>(long sequencia)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT mv.* FROM movimento_cabecalho_nota_fiscal_saida mv ");
            sql.Append("WHERE sequencia = " + sequencia);
            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                // Null is returned when the invoice header is missing or, on the next lines, when
                // the client has no record for that month.
                if (!cursor.Proximo()) return null;

                IRetencaoServico retencaoServico = this.ObtenhaRetencaoDoPeriodo(cursor.ObtenhaData("data_de_emissao"), cursor.ObtenhaLongo("codigo_do_cliente"));
                if (retencaoServico == null) return null;
                // The threshold is strict, so a month total of exactly 5000 yields null; with 5200
                // and an invoice total of 300, the 300 is passed as the retention cap.
                if (retencaoServico.ValorAcumulado > 5000)
                    if (typeof(T).Equals(typeof(string)))
                        return this.GetMapeadorItemRetencaoServico().ObtenhaRetencoesParaNotaInterop(retencaoServico.Codigo, cursor.ObtenhaDouble("total_da_nota"));
                    else
                        return this.GetMapeadorItemRetencaoServico().ObtenhaRetencoesParaNota(retencaoServico.Codigo, cursor.ObtenhaDouble("total_da_nota"));
                else
                    return null;
            }
        }

        public IList<dtoTributoRetido> ObtenhaRetencaoServico(long sequencia)
        {
            return (IList<dtoTributoRetido>)this.ObtenhaRetencaoServico<IList<dtoTributoRetido>>(sequencia);
        }

        /// <summary>
        /// Finds the client's record for a month by client key plus a LIKE on the period text; only
        /// the first match is used, and no match gives null.
        /// </summary>
        private IRetencaoServico ObtenhaRetencaoDoPeriodo(DateTime periodo, long codigoCliente)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_retencao_servico WHERE ");
            sql.Append("fk_cliente = " + codigoCliente);
            sql.Append(" AND ");
            sql.Append("periodo_retencao LIKE '%-");
            // Insira stores periodo_retencao as dd-MM-yyyy text, so the month is matched by the
            // MM-yyyy suffix.
            sql.Append(periodo.ToString("MM-yyyy", CultureInfo.InvariantCulture) + "'");
            using (ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                if (!cursor.Proximo()) return null;
                return this.PreenchaRetencaoServico(cursor);
            }
        }

        private long InsiraRetencaoNoPeriodo(ICursor cursor)
        {
            IRetencaoServico retencaoPeriodo = null;
            retencaoPeriodo = this.ObtenhaRetencaoDoPeriodo(cursor.ObtenhaData("data_de_emissao"), cursor.ObtenhaLongo("codigo_do_cliente"));
            // The first invoice of the month creates the record with the invoice total; later
            // invoices add their total to the loaded record and update it.
            if (retencaoPeriodo == null) return this.Insira(this.PreenchaRetencaoServicoPorMovimentacao(cursor));
            retencaoPeriodo.ValorAcumulado += cursor.ObtenhaDouble("total_da_nota");
            return this.Atualize(retencaoPeriodo, cursor.ObtenhaLongo("sequencia"));
        }

        private IRetencaoServico PreenchaRetencaoServicoPorMovimentacao(ICursor cursor)
        {
            IRetencaoServico retencaoServico = CriadorConceitosTributacao.CrieRetencaoServico();
            retencaoServico.Cliente = CriadorConceitosPessoa.CrieCliente();
            retencaoServico.Cliente.Codigo = cursor.ObtenhaLongo("codigo_do_cliente");
            retencaoServico.Periodo = cursor.ObtenhaData("data_de_emissao");
            retencaoServico.ValorAcumulado = cursor.ObtenhaDouble("total_da_nota");
            return retencaoServico;
        }

        private long Insira(IRetencaoServico retencaoServico)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO tb_retencao_servico (fk_cliente,periodo_retencao,valor_acumulado) ");
            sql.Append("VALUES (" + retencaoServico.Cliente.Codigo + ",");
            sql.Append("'" + retencaoServico.Periodo.ToString("dd-MM-yyyy") + "',");
            // The accumulated total is written with the invariant culture, so its decimal
            // separator is a point.
            sql.Append(retencaoServico.ValorAcumulado.ToString(CultureInfo.InvariantCulture) + ")");
            this.ObtenhaComando(sql.ToString()).Execute();
            // The new record's key is taken as the highest pk_retencao_servico after the insert.
            return this.ObtenhaUltimoCodigo();
        }

        /// <summary>
        /// Writes the new accumulated total, then inserts, under the given sequence, the items that
        /// PreenchaRetencaoServico loaded into the record, and returns the record's key.
        /// </summary>
        private long Atualize(IRetencaoServico retencaoServico, long sequencia)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE tb_retencao_servico SET ");
            sql.Append("valor_acumulado = " + retencaoServico.ValorAcumulado.ToString(CultureInfo.InvariantCulture) + " ");
            sql.Append("WHERE pk_retencao_servico = " + retencaoServico.Codigo);
            this.ObtenhaComando(sql.ToString()).Execute();
            // The record keeps its own key.
            this.GetMapeadorItemRetencaoServico().InsiraItensRetencao(retencaoServico.ItensRetencaoServico, retencaoServico.Codigo, sequencia);
            return retencaoServico.Codigo;
        }
        private long ObtenhaUltimoCodigo()
        {
            string sql = "SELECT MAX(pk_retencao_servico) FROM tb_retencao_servico";
            using (ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor())
            {
                if (cursor.Proximo()) return cursor.ObtenhaLongo("max");
                // With no row the key returned is 0.
                return 0;

            }
        }

        private IRetencaoServico PreenchaRetencaoServico(ICursor dr)
        {
            IRetencaoServico retencaoServico = CriadorConceitosTributacao.CrieRetencaoServico();
            retencaoServico.Codigo = dr.ObtenhaLongo("pk_retencao_servico");
            retencaoServico.Cliente = CriadorConceitosPessoa.CrieCliente();
            retencaoServico.Cliente.Codigo = dr.ObtenhaLongo("fk_cliente");
            retencaoServico.Periodo = dr.ObtenhaData("periodo_retencao");
            retencaoServico.ValorAcumulado = dr.ObtenhaDouble("valor_acumulado");
            // Loading a record also loads all of its items through the item mapper.
            retencaoServico.ItensRetencaoServico = this.GetMapeadorItemRetencaoServico().ObtenhaItensDaRetencao(retencaoServico.Codigo);
            return retencaoServico;
        }

        private IMapeadorItemRetencaoServico GetMapeadorItemRetencaoServico()
        {
            // A new item mapper is created on each call; none is kept in a field.
            return (IMapeadorItemRetencaoServico)new MapeadorItemRetencaoServico();
        }
    }
}
