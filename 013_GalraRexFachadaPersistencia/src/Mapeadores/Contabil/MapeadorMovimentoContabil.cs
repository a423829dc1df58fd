/*
 * Loads the accounting entries in a date range as a three-level tree. Each entry from
 * tb_movimento_contabil gets its items from tb_movimento_conta_contabil joined with plano_conta.
 * Each item then gets its cost-center splits from tb_movimento_centro_custo joined with
 * cadastro_centro_custo. Every level runs one query per parent while the parent's cursor is still
 * open. For example, one entry with three items costs five queries: the range query, one item
 * query and three split queries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Contabil;

namespace GalraRex.FachadaPersistencia.Mapeadores.Contabil
{
    public class MapeadorMovimentoContabil : MapeadorAbstrato
    {
        #region Métodos

        protected override void iniciar()
        {
        }

        /// <summary>
        /// Doubles single quotes so each date text stays inside its literal.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            return texto == null ? null : texto.Replace("'", "''");
        }

        /// <summary>
        /// The inner join keeps only splits whose fk_centro_custo matches a cost center. codigo and
        /// descricao are read from the cost-center side of SELECT *. An item with no splits gets an
        /// empty list.
        /// </summary>
        private List<MovimentoCentroCusto> ObterMovimentosCentroCusto(long codigo)
        {
            List<MovimentoCentroCusto> movimentos = new List<MovimentoCentroCusto>();

            ICursor cursor = ObtenhaComando("SELECT * FROM tb_movimento_centro_custo AS MCC INNER JOIN cadastro_centro_custo AS CC ON MCC.fk_centro_custo = CC.codigo WHERE fk_movimento_conta_contabil = " + codigo.ToString()).ObtenhaCursor();

            while (cursor.Proximo())
            {
                MovimentoCentroCusto movimento = new MovimentoCentroCusto();
                movimento.Codigo = cursor.ObtenhaLongo("pk_movimento_centro_custo");
                movimento.CentroCusto.Codigo = cursor.ObtenhaLongo("codigo");
                movimento.CentroCusto.Nome = cursor.ObtenhaString("descricao");
                movimento.Valor = cursor.ObtenhaDouble("valor");
                movimentos.Add(movimento);
            }

            cursor.Dispose();

            return movimentos;
        }

        /// <summary>
        /// The inner join leaves out items whose fk_conta_contabil has no plano_conta row. Each
        /// item's splits are loaded right after it is read, using its pk_movimento_conta_contabil.
        /// </summary>
        private List<MovimentoContabilItem> ObterItens(long codigo)
        {
            List<MovimentoContabilItem> movimentos = new List<MovimentoContabilItem>();

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT MCC.*,PC.conta_contabilidade,PC.conta_reduzida,PC.conta_reduzida_contabilidade,PC.nome_contabilidade ");
            sql.Append("FROM tb_movimento_conta_contabil AS MCC INNER JOIN plano_conta AS PC ON MCC.fk_conta_contabil = PC.conta ");
            sql.Append("WHERE fk_movimento_contabil = " + codigo.ToString());

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

            while (cursor.Proximo())
            {
                MovimentoContabilItem movimentoContabil = new MovimentoContabilItem();
                movimentoContabil.Codigo = cursor.ObtenhaLongo("pk_movimento_conta_contabil");
                movimentoContabil.Tipo = cursor.ObtenhaString("tipo_movimento");
                movimentoContabil.Valor = cursor.ObtenhaDouble("valor");
                // Only these four plan fields are filled on Conta, from the columns named in the
                // SELECT.
                movimentoContabil.Conta.ContaReduzida = cursor.ObtenhaLongo("conta_reduzida");
                movimentoContabil.Conta.ContaContabilidade = cursor.ObtenhaString("conta_contabilidade");
                movimentoContabil.Conta.ContaReduzidaContabilidade = cursor.ObtenhaLongo("conta_reduzida_contabilidade");
                movimentoContabil.Conta.NomeContabilidade = cursor.ObtenhaString("nome_contabilidade");
                movimentoContabil.MovimentosCentroCusto = ObterMovimentosCentroCusto(movimentoContabil.Codigo);
                movimentos.Add(movimentoContabil);
            }

            cursor.Dispose();

            return movimentos;
        }

        /// <summary>
        /// BETWEEN includes both given bounds. When no entry falls in the range, the list comes
        /// back empty rather than null.
        /// </summary>
        public List<MovimentoContabil> ObterMovimentacoesContabeis(string dataInicial, string dataFinal)
        {
            List<MovimentoContabil> movimentos = new List<MovimentoContabil>();

            ICursor cursor = ObtenhaComando("SELECT * FROM tb_movimento_contabil WHERE data_movimento BETWEEN '" + EscaparTexto(dataInicial) + "' AND '" + EscaparTexto(dataFinal) + "'").ObtenhaCursor();

            while (cursor.Proximo())
            {
                MovimentoContabil movimentoContabil = new MovimentoContabil();
                movimentoContabil.Codigo = cursor.ObtenhaLongo("pk_movimento_contabil");
                movimentoContabil.Data = cursor.ObtenhaData("data_movimento");
                movimentoContabil.Historico = cursor.ObtenhaString("historico");
                // Items are loaded per entry through its pk_movimento_contabil, which nests
                // ObterItens, and through it ObterMovimentosCentroCusto, inside this loop.
                movimentoContabil.Itens = ObterItens(movimentoContabil.Codigo);
                movimentos.Add(movimentoContabil);
            }

            cursor.Dispose();

            return movimentos;
        }

        #endregion
    }
}
