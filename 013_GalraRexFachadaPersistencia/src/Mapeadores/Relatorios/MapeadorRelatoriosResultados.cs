/*
 * Builds report data for the password log, the trial balance and the accounting entries listing.
 * Each method composes SQL text, runs it through the base class's command and cursor, and maps the
 * rows into result objects. The constructor reads the chart-of-accounts format once into two mask
 * fields: the formatted mask is used to display accounts, and the length of the digit-only mask is
 * treated as the length of a full account. The trial balance picks one of two query builders, by
 * closing or by movements, and turns balances into text with a D or C suffix. The entries report
 * calls the opening-balance helper again each time the ordered rows reach a new account.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Relatorios
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using DominioProblema.Contabil;
    using DominioProblema.DTO;
    using DominioProblema.Relatorios.Balancete;
    using DominioProblema.Relatorios.MovimentoContabil;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;
    using PrototipoCriador.Uteis;
    using BRIREVAN.Utilidades;
    using JalteTia.Utilitarios;
    using GalraRex.DominioProblema.Enumeradores;

    /// <summary>
    /// Both report methods read MascaraLimpa.Length, so the masks must already be loaded by the
    /// constructor. If the settings table returns no row, the masks stay null and those methods
    /// throw a NullReferenceException.
    /// </summary>
    public class MapeadorRelatoriosResultados : MapeadorAbstrato
    {
        /// <summary>
        /// Account format with every '@' turned into '#' and the dots kept. It is passed to
        /// UtilitarioTexto.FormatarConta to display account codes.
        /// </summary>
        private string MascaraConta;

        /// <summary>
        /// The same format with every '@' turned into '0' and the dots removed. Only its Length is
        /// used, as the digit count of a full account.
        /// </summary>
        private string MascaraLimpa;

        /// <summary>
        /// Overrides the base hook with no work; loading the masks is done in the constructor
        /// instead.
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Each new instance runs one settings query here, before any report method can be used.
        /// </summary>
        public MapeadorRelatoriosResultados()
        {
            this.ObterMascaraConta();
        }

        /// <summary>
        /// Obtém a máscara de plano de contas.
        /// </summary>
        private void ObterMascaraConta()
        {
            // Only the first row is read. The column is read twice, so each mask is derived from
            // the raw format text rather than from the other mask.
            ICursor cursor = this.ObtenhaComando("SELECT formato_plano FROM dados_impressora").ObtenhaCursor();
            if (cursor.Proximo())
            {
                // máscara formatada (usado para os pontos).
                this.MascaraConta = cursor.ObtenhaString("formato_plano");
                // For example, a format of '@.@@.@@@' gives '#.##.###'.
                this.MascaraConta = this.MascaraConta.Replace("@", "#");
                // máscara cru, contendo os zeros.
                this.MascaraLimpa = cursor.ObtenhaString("formato_plano");
                // The same '@.@@.@@@' becomes '0.00.000' and then '000000', whose length of 6
                // counts as a full account.
                this.MascaraLimpa = this.MascaraLimpa.Replace('@', '0');
                this.MascaraLimpa = this.MascaraLimpa.Replace(".", "");
            }

            // Released whether or not a row was found.
            cursor.Dispose();
        }

        /// <summary>
        /// Duplica as aspas simples de um texto usado em comando SQL.
        /// </summary>
        /// <param name="valor">texto a ser tratado.</param>
        /// <returns>texto tratado.</returns>
        private string EscaparAspas(string valor)
        {
            // Null is returned as it is. For example, d'agua becomes d''agua, so the quote stays
            // inside the SQL string literal it is put into.
            return valor == null ? valor : valor.Replace("'", "''");
        }

        /// <summary>
        /// Obtém os registros do log de senhas.
        /// </summary>
        /// <param name="dataInicial">Data inicial</param>
        /// <param name="dataFinal">data final</param>
        /// <param name="complementoHistorico">historico para filtrar</param>
        /// <param name="codigoUsuario">codigo de usuario</param>
        /// <param name="agrupamentoGeral">indica se é por agrupamento(data e hora) ou por usuario.</param>
        /// <returns>Lista de registros do log de senhas.</returns>
		public List<DTOLogSenhas> ObterLogDeSenhas(string dataInicial, string dataFinal, string complementoHistorico, string codigoUsuario, bool agrupamentoGeral)
        {
            var lista = new List<DTOLogSenhas>();
            string consultaSql = string.Empty;
            // Both dates go through DateTime.Parse under the current culture and are then
            // rewritten by ToBdData; a string that cannot be parsed throws FormatException before
            // any query runs. The LEFT JOIN keeps log rows whose user code has no matching user,
            // leaving nome_usuario empty.
            consultaSql = " SELECT LS.data," +
                                 "LS.hora," +
                                 "LS.codigo_usuario," +
                                 "(US.nome) as nome_usuario," +
                                 "LS.historico," +
                                 "LS.observacoes," +
                                 "LS.tela " +
                                 " FROM log_senhas LS " +
                                 " LEFT JOIN usuario US ON US.codigo = LS.codigo_usuario " +
                                 " WHERE LS.data BETWEEN '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dataInicial)) + "' AND '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dataFinal)) + "'";

            // A null or empty user code or history skips its filter. The history filter matches
            // the text anywhere in the column, through LIKE '%...%'.
            if (!string.IsNullOrEmpty(codigoUsuario))
                consultaSql += " AND LS.codigo_usuario = '" + this.EscaparAspas(codigoUsuario) + "'";

            if (!string.IsNullOrEmpty(complementoHistorico))
                consultaSql += " AND LS.historico Like '%" + this.EscaparAspas(complementoHistorico) + "%'";

            // The general grouping orders by date and time only; otherwise rows are first grouped
            // by user code.
            if (agrupamentoGeral)
            {
                consultaSql += " ORDER BY LS.data asc, LS.hora asc";
            }
            else
            {
                consultaSql += " ORDER BY LS.codigo_usuario asc, LS.data asc, LS.hora asc ";
            }

            ICursor cursor = this.ObtenhaComando(consultaSql).ObtenhaCursor(30);
            while (cursor.Proximo())
            {
                DTOLogSenhas logSenhas = new DTOLogSenhas();
                logSenhas.CodigoUsuario = cursor.ObtenhaLongo("codigo_usuario");
                logSenhas.NomeUsuario = cursor.ObtenhaString("nome_usuario");
                // The '/' in this pattern is replaced by the current culture's date separator.
                logSenhas.Data = cursor.ObtenhaData("data").ToString("dd/MM/yyyy");
                logSenhas.Hora = cursor.ObtenhaString("hora");
                logSenhas.Observacoes = cursor.ObtenhaString("observacoes");

                // Observations are appended to the history unless they are empty or equal 'TELA
                // PRINCIPAL', ignoring case and surrounding spaces. For example, history 'Login'
                // with observations 'Caixa' gives 'Login - Caixa'.
                if (logSenhas.Observacoes != "" && logSenhas.Observacoes.Trim().ToUpper() != "TELA PRINCIPAL")
                {
                    logSenhas.Historico = cursor.ObtenhaString("historico") + " - " + logSenhas.Observacoes;
                }
                else
                {
                    logSenhas.Historico = cursor.ObtenhaString("historico");
                }

                logSenhas.Tela = cursor.ObtenhaString("tela");
                lista.Add(logSenhas);
            }

            return lista;
        }

        /// <summary>
        /// Builds the trial balance. It reads the default accounts to get the two stock accounts,
        /// chooses the closing-based or the movement-based query, then maps each grouped row into
        /// an item with formatted balances.
        /// </summary>
        public List<ItemRelatorioBalancete> ObterItensRelatorioBalancete(IDTOParametrosRelatorioBalancete dtoParametrosRelatorio)
        {
            List<ItemRelatorioBalancete> itens = new List<ItemRelatorioBalancete>();
            // Digit count of a full account, for example 6 for '000000'. It is passed to the query
            // builder, which uses it to keep only shorter accounts in synthetic reports.
            int mascaraConta = this.MascaraLimpa.Length;
            string sql = string.Empty;
            ContasPadrao contas = new Mapeadores.Contabil.MapeadorContasPadrao().ObterContasPadrao();

            if (dtoParametrosRelatorio.RelatorioPorMovimentacao)
            {
                // Both builders return SQL with the same column aliases, so the reading loop below
                // works for either one.
                sql = this.ObtenhaDadosPorMovimentacao(dtoParametrosRelatorio, mascaraConta, contas.ContaEstoqueInicial.Conta, contas.ContaEstoqueFinal.Conta);
            }
            else
            {
                sql = this.ObtenhaDadosPorFechamento(dtoParametrosRelatorio, mascaraConta, contas.ContaEstoqueInicial.Conta, contas.ContaEstoqueFinal.Conta);
            }

            ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor();

            while (cursor.Proximo())
            {
                ItemRelatorioBalancete item = new ItemRelatorioBalancete();
                string contaContabil = cursor.ObtenhaString("ContaContabil");
                // In synthetic mode only one-character accounts get Analitico set. Otherwise every
                // account shorter than the mask gets it. With a mask length of 6, '11' is flagged
                // and '110001' is not.
                if (dtoParametrosRelatorio.Sintetico)
                {
                    if (contaContabil.Length == 1)
                        item.Analitico = true;
                }
                else
                {
                    if (contaContabil.Length < mascaraConta)
                        item.Analitico = true;
                }

                // The description is indented by one space per account character, so '11' gets two
                // leading spaces and '1101' gets four.
                item.Descricao = new string(' ', contaContabil.Length);
                item.Descricao = item.Descricao + cursor.ObtenhaString("DescricaoContaContabil");

                item.ContaContabil = UtilitarioTexto.FormatarConta(contaContabil, this.MascaraConta);
                // Balances become text such as '1,234.50D'. Credits and debits are shown as
                // absolute values, whatever sign they have in the database.
                item.SaldoInicial = this.FormaValorPorConceitoCreditoOuDebito(cursor.ObtenhaDecimal("SaldoInicial"));
                item.Creditos = Math.Abs(cursor.ObtenhaDouble("ValorCredito"));
                item.Debitos = Math.Abs(cursor.ObtenhaDouble("ValorDebito"));
                item.Saldo = this.FormaValorPorConceitoCreditoOuDebito(cursor.ObtenhaDecimal("SaldoFinal"));

                itens.Add(item);
            }

            return itens;
        }

        /// <summary>
        /// Obtém os dados para emissão de relatório de balancete por fechamento.
        /// </summary>
        /// <param name="dtoParametrosRelatorio">Parametros filtro que vem da tela de relatorio de balancete.</param>
        /// <param name="contaMovimento">Numeral de caracteres da configuração de conta.</param>
        /// <param name="contaEstoqueInicial">conta estoque inicial.</param>
        /// <param name="contaEstoqueFinal">conta estoque final.</param>
        /// <returns>script sql com os dados agrupados.</returns>
        private string ObtenhaDadosPorFechamento(IDTOParametrosRelatorioBalancete dtoParametrosRelatorio, int contaMovimento, string contaEstoqueInicial, string contaEstoqueFinal)
        {
            StringBuilder sbsql = new StringBuilder();
            // Defaults used when result accounts are accumulated: the opening balance keeps every
            // saldo_final, and the final balance is the item's own saldo_final.
            string tipoContaAberturaRetultado = string.Empty;
            string saldoFinal = "FCI.saldo_final";
            if (!dtoParametrosRelatorio.AcumularSaldoContasDeResultado)
            {
                // Without accumulation, accounts starting with '3' add 0 to the opening balance,
                // and their final balance is only this closing's credit minus debit.
                tipoContaAberturaRetultado = " WHEN TFCI.fk_conta_contabil LIKE '3%' THEN 0 ";
                saldoFinal = "(CASE WHEN FCI.fk_conta_contabil LIKE '3%' THEN (FCI.credito - FCI.debito) ELSE FCI.saldo_final END)";
            }

            sbsql.Append(" SELECT (PL.conta) as ContaContabil,(PL.nome) as DescricaoContaContabil, ");
            // For each item of the chosen closing, this subquery finds the highest-keyed closed,
            // non-replaced closing that ended before the chosen one begins. It takes that
            // account's saldo_final there, counting the two stock accounts as 0. COALESCE turns a
            // missing earlier closing into 0.
            sbsql.Append(" SUM(COALESCE((SELECT sum( CASE WHEN TFCI.fk_conta_contabil IN('" + this.EscaparAspas(contaEstoqueInicial) + "','" + this.EscaparAspas(contaEstoqueFinal) + "') THEN 0 " + tipoContaAberturaRetultado + " ELSE TFCI.saldo_final END) ");
            sbsql.Append(" FROM tb_fechamento_contabil_item TFCI ");
            sbsql.Append(" INNER JOIN tb_fechamento_contabil TFC ON TFC.pk_fechamento_contabil = TFCI.fk_fechamento_contabil ");
            sbsql.Append(" WHERE TFC.data_final < FC.data_inicial AND TFCI.fk_conta_contabil =  FCI.fk_conta_contabil AND TFC.fechado = TRUE AND TFC.substituido = FALSE GROUP BY TFC.pk_fechamento_contabil ORDER BY TFC.pk_fechamento_contabil DESC LIMIT 1),0)) as SaldoInicial, ");
            sbsql.Append(" SUM(FCI.credito) as ValorCredito,SUM(FCI.debito) as ValorDebito,SUM(" + saldoFinal + ") as SaldoFinal ");
            sbsql.Append(" FROM plano_conta PL ");
            // The closing id is both the join condition and the WHERE filter, so only that
            // closing's items are joined, and only if it is closed and not replaced.
            sbsql.Append(" LEFT JOIN tb_fechamento_contabil_item FCI ON FCI.fk_fechamento_contabil = " + dtoParametrosRelatorio.IdFechamentoContabil + " ");
            sbsql.Append(" INNER JOIN tb_fechamento_contabil FC ON FC.pk_fechamento_contabil = FCI.fk_fechamento_contabil ");
            sbsql.Append(" WHERE FC.pk_fechamento_contabil = " + dtoParametrosRelatorio.IdFechamentoContabil + " AND FC.fechado = TRUE AND FC.substituido = FALSE ");
            // Prefix match: each chart account collects every item whose account starts with its
            // code, so the parent '1' sums '11', '1101' and itself.
            sbsql.Append(" AND FCI.fk_conta_contabil LIKE PL.conta || '%' ");
            // Synthetic reports keep only accounts shorter than a full account; with a mask length
            // of 6, lengths 1 to 5 remain.
            if (dtoParametrosRelatorio.Sintetico)
                sbsql.Append(" AND length(PL.conta) < " + contaMovimento.ToString() + " ");
            // The grouping by account and name adds up the prefix matches into one row per chart
            // account.
            sbsql.Append(" GROUP BY PL.conta,PL.nome ORDER BY ContaContabil ASC ");

            return sbsql.ToString();
        }

        /// <summary>
        /// Obtém os dados para emissão de relatório de balancete por movimentação.
        /// </summary>
        /// <param name="dtoParametrosRelatorio">Parametros filtro que vem da tela de relatorio de balancete.</param>
        /// <param name="contaMovimento">Numeral de caracteres da configuração de conta.</param>
        /// <param name="contaEstoqueInicial">conta estoque inicial.</param>
        /// <param name="contaEstoqueFinal">conta estoque final.</param>
        /// <returns>script sql com os dados agrupados.</returns>
        private string ObtenhaDadosPorMovimentacao(IDTOParametrosRelatorioBalancete dtoParametrosRelatorio, int contaMovimento, string contaEstoqueInicial, string contaEstoqueFinal)
        {
            StringBuilder sbsql = new StringBuilder();
            string substituiContaResultado = string.Empty;
            // Without accumulation, accounts starting with '3' add 0 to the opening balance. Stock
            // accounts are always counted as 0 in the CASE built below.
            if (!dtoParametrosRelatorio.AcumularSaldoContasDeResultado)
                substituiContaResultado = " WHEN fci.fk_conta_contabil LIKE '3%' THEN 0 ";

            // Debits are stored negated in the inner queries, so SaldoFinal adds all three parts.
            // For example, an opening balance of 100, credits of 50 and debits of 30 (held as -30)
            // give 120.
            sbsql.Append(" select fk_conta_contabil as ContaContabil,DescricaoContaContabil, sum(saldo_inicial) as SaldoInicial, sum(credito) as ValorCredito, sum(debito) as ValorDebito, sum(saldo_inicial + credito + debito) as SaldoFinal ");
            sbsql.Append(" from ( ");
            if (dtoParametrosRelatorio.ExibirSaldoAnterior)
            {
                // The opening balance comes from the latest closed, non-replaced closing that
                // ended before DataInicial. Stock accounts count as zero, and so do accounts
                // starting with '3' unless result balances are accumulated.
                sbsql.Append(" (select (pl.conta) as fk_conta_contabil,pl.nome as descricaocontacontabil, sum(CASE WHEN fci.fk_conta_contabil IN('" + this.EscaparAspas(contaEstoqueInicial) + "','" + this.EscaparAspas(contaEstoqueFinal) + "') THEN 0 " + substituiContaResultado + " ELSE fci.saldo_final END) as saldo_inicial, (0) as credito, (0) as debito from tb_fechamento_contabil_item fci ");
                sbsql.Append(" inner join tb_fechamento_contabil fc on fci.fk_fechamento_contabil = fc.pk_fechamento_contabil ");
                // Prefix join: every parent account in the chart sums the balances of its child
                // accounts.
                sbsql.Append(" inner join plano_conta pl on fk_conta_contabil like pl.conta ||'%' ");
                // The "latest" closing is the one with the highest pk_fechamento_contabil among
                // the closings that qualify, not the one with the latest date.
                sbsql.Append(" where fc.pk_fechamento_contabil = (select pk_fechamento_contabil from tb_fechamento_contabil where data_final < '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dtoParametrosRelatorio.DataInicial)) + "' AND fechado = true and substituido = false ");
                sbsql.Append(" order by pk_fechamento_contabil desc limit 1) ");
                sbsql.Append(" group by pl.conta,pl.nome) ");
                sbsql.Append(" union all ");
            }

            // Credits in the date range, rolled up by prefix into every parent account, with the
            // other two columns set to 0 so the UNION ALL columns line up.
            sbsql.Append(" (select pl.conta as fk_conta_contabil,pl.nome as descricaocontacontabil,(0) as saldo_inicial, sum(valor) as credito,(0) as debito from tb_movimento_conta_contabil mcc ");
            sbsql.Append(" inner join tb_movimento_contabil mc on mc.pk_movimento_contabil = mcc.fk_movimento_contabil ");
            sbsql.Append(" inner join plano_conta pl on fk_conta_contabil like pl.conta || '%' ");
            sbsql.Append(" where mc.data_movimento BETWEEN '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dtoParametrosRelatorio.DataInicial)) + "' AND '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dtoParametrosRelatorio.DataFinal)) + "' ");
            sbsql.Append(" and mcc. tipo_movimento = 'C' ");
            sbsql.Append(" group by pl.conta,pl.nome) ");
            sbsql.Append(" union all ");

            // Debits are multiplied by -1 here, which is why SaldoFinal above adds debito instead
            // of subtracting it.
            sbsql.Append(" (select pl.conta as fk_conta_contabil,pl.nome as descricaocontacontabil, (0) as saldo_inicial,(0) as credito, sum(valor * -1) as debito from tb_movimento_conta_contabil mcc ");
            sbsql.Append(" inner join tb_movimento_contabil mc on mc.pk_movimento_contabil = mcc.fk_movimento_contabil ");
            sbsql.Append(" inner join plano_conta pl on fk_conta_contabil like pl.conta || '%' ");
            sbsql.Append(" where mc.data_movimento BETWEEN '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dtoParametrosRelatorio.DataInicial)) + "' AND '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dtoParametrosRelatorio.DataFinal)) + "' ");
            sbsql.Append(" AND mcc. tipo_movimento = 'D' ");
            // The union is wrapped as the derived table tabela, so that the outer query can group
            // the three parts by account.
            sbsql.Append(" group by pl.conta,pl.nome)) as tabela ");

            sbsql.Append(" group by fk_conta_contabil, descricaocontacontabil ");
            sbsql.Append(" order by fk_conta_contabil asc ");

            return sbsql.ToString();
        }

        /// <summary>
        /// Formata conceito de valor '(attr|' ou 'D ou C')
        /// </summary>
        /// <param name="valor">valor a ser formatado.</param>
        /// <returns>valor formatado.</returns>
        private string FormaValorPorConceitoCreditoOuDebito(decimal valor)
        {
            // The absolute value is formatted with N2 under the current culture, then the sign
            // becomes a suffix. For example, -1234.5 gives '1,234.50D' under an en-US culture, 80
            // gives '80.00C', and 0 gives '0.00' with no suffix.
            string retorno = string.Empty;
            retorno = Math.Abs(valor).ToString("N2");
            if (valor < 0)
                retorno = retorno + "D";
            if (valor > 0)
                retorno = retorno + "C";
            return retorno;
        }

        /// <summary>
        /// Preenche DTO.
        /// </summary>
        /// <param name="cursor">cursor contendo os dados.</param>
        /// <returns>DTO preenchido.</returns>
        private LancamentosContabeis PreencheDominioProblemaLancamentosContabeis(ICursor cursor)
        {
            // Maps one entry row, with credit and debit taken as absolute values. Account,
            // description and opening balance are left unset.
            LancamentosContabeis lancamento = new LancamentosContabeis();
            lancamento.Identificador = cursor.ObtenhaString("pk_movimento_contabil");
            lancamento.Data = cursor.ObtenhaData("data_movimento");
            lancamento.Historico = cursor.ObtenhaString("historico");
            lancamento.Credito = Math.Abs(cursor.ObtenhaDouble("credito"));
            lancamento.Debito = Math.Abs(cursor.ObtenhaDouble("debito"));
            return lancamento;
        }

        /// <summary>
        /// Metodo que retorna o saldo inicial, para dados da Movimentação contabil.
        /// </summary>
        /// <param name="contaContabil">Conta Contabil.</param>
        /// <param name="dataInicial">Data Inicial do filtro</param>
        /// <param name="dataFinal">Data Final do filtro.</param>
        /// <returns>saldo encontrado.</returns>
        private double ObtenhaSaldoInicialRelatorioMovimentoContabil(string contaContabil, string dataInicial, string dataFinal)
        {
            // Computes an account's opening balance for the entries report. It takes the balance
            // from the latest closed, non-replaced closing that ended before dataInicial, then
            // adds the entries between the end of that closing and the day before dataInicial.
            // With no such closing the result is 0.
            bool buscaSaldoPorDiferenca = false;
            // These placeholders are only used after a closing row has set them.
            DateTime dataFinalDCFAnterior = DateTime.Now;
            DateTime buscaSaldos = DateTime.Now;
            double soma = 0;
            double saldoInicial = 0;

            soma = 0;

            StringBuilder sbSaldoAnteriorTxt = new StringBuilder();
				// The closing's saldo_final is negated, so that it has the same sign as the
				// debit-minus-credit sum added further down.
				sbSaldoAnteriorTxt.Append(" (select (fci.saldo_final * (-1))  as saldo_inicial,data_final from tb_fechamento_contabil_item fci ");
				sbSaldoAnteriorTxt.Append(" inner join tb_fechamento_contabil fc on fci.fk_fechamento_contabil = fc.pk_fechamento_contabil ");
				// The account must match exactly, with no prefix rollup, so the balance belongs to
				// this account alone.
				sbSaldoAnteriorTxt.Append(" where fci.fk_conta_contabil = '" + this.EscaparAspas(contaContabil) + "' AND pk_fechamento_contabil = (select pk_fechamento_contabil from tb_fechamento_contabil where data_final < '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dataInicial)) + "' AND fechado = true and substituido = false ");
				sbSaldoAnteriorTxt.Append(" order by pk_fechamento_contabil desc limit 1) ) ");

				ICursor cursorSaldoAnterior = this.ObtenhaComando(sbSaldoAnteriorTxt.ToString()).ObtenhaCursor();
				while (cursorSaldoAnterior.Proximo())
				{
					// Accounts starting with '3' take 0 from the closing, but can still gain the
					// entries found in the gap below.
					saldoInicial = contaContabil.Substring(0, 1) == "3" ? 0 : cursorSaldoAnterior.ObtenhaDouble("saldo_inicial");
					dataFinalDCFAnterior = cursorSaldoAnterior.ObtenhaData("data_final");
					// Verifica o dia subsquente.
					buscaSaldos = dataFinalDCFAnterior.AddDays(1);
					// If the closing ended on 31/01 and dataInicial is 01/02, there is no gap and
					// no query. If dataInicial is 15/02, the entries from 01/02 to 14/02 are
					// summed.
					if (buscaSaldos == DateTime.Parse(dataInicial))
					{
						buscaSaldoPorDiferenca = false;
					}
					else
					{
						buscaSaldoPorDiferenca = true;
					}
				}

				cursorSaldoAnterior.Dispose();

				// Busca movimentações no intervalo para obter o saldo.
				if (buscaSaldoPorDiferenca)
				{
					DateTime dataFinalCalculaSaldoInicial = DateTime.Parse(dataInicial).AddDays(-1);
					StringBuilder sql = new StringBuilder();
					// Debits minus credits over the gap days, for this one account only.
					sql.Append(" SELECT (sum(debito) - sum(credito)) as saldo FROM( ");
					sql.Append(" select (CASE WHEN mcc. tipo_movimento = 'C' THEN valor ELSE 0 END) as credito,(CASE WHEN mcc.tipo_movimento = 'D' THEN (valor) ELSE 0 END)  as debito ");
					sql.Append(" from tb_movimento_conta_contabil mcc ");
					sql.Append(" inner join tb_movimento_contabil mc on mc.pk_movimento_contabil = mcc.fk_movimento_contabil ");
					sql.Append(" where mc.data_movimento BETWEEN '" + UtilitarioDateTime.ToBdData(buscaSaldos) + "' AND '" + UtilitarioDateTime.ToBdData(dataFinalCalculaSaldoInicial) + "' AND MCC.fk_conta_contabil = '" + this.EscaparAspas(contaContabil) + "') as saldomovimentacao ");

					ICursor cursorConsultaSaldo = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();
					while (cursorConsultaSaldo.Proximo())
					{
						soma = cursorConsultaSaldo.ObtenhaDouble("saldo");
					}

					cursorConsultaSaldo.Dispose();
				}

				// With no qualifying closing, both parts are still 0, so the opening balance is 0.
				saldoInicial = saldoInicial + soma;
				return saldoInicial;
        }

        /// <summary>
        /// Obter os dados para relatório de Movimento Contabil.
        /// </summary>
        /// <param name="dtoFiltros">DTO que possui os parametros de filtro.</param>
        /// <returns>Lista com os dados a serem impressos.</returns>
        public List<LancamentosContabeis> ObterRelatorioMovimentoContabil(IDTOFiltroMovimencoesContabeis dtoFiltros)
        {
            // Lists the entries in the date range, one row per account movement, with optional
            // filters on account, account type, balance flag and movement type.
            List<LancamentosContabeis> retorno = new List<LancamentosContabeis>();
            int mascaraCru = this.MascaraLimpa.Length;
            StringBuilder sbSql = new StringBuilder();
            // Holds the previous row's account, so the loop can tell when the rows move on to a
            // new account.
            string automata = string.Empty;
            double saldoInicial = 0;

            // Only the sales filter uses these accounts, to limit the rows to the cash and credit
            // sales accounts.
            var contas = new Mapeadores.Contabil.MapeadorContasPadrao().ObterContasPadrao();

            sbSql.Append(" select mc.pk_movimento_contabil, pl.conta as fk_conta_contabil,pl.nome as descricaocontacontabil,MC.data_movimento,MC.historico, ");
            sbSql.Append(" (CASE WHEN mcc. tipo_movimento = 'C' THEN valor ELSE 0 END) as credito, ");
            sbSql.Append(" (CASE WHEN mcc. tipo_movimento = 'D' THEN valor ELSE 0 END)  as debito ");
            sbSql.Append(" from tb_movimento_conta_contabil mcc ");
            sbSql.Append(" inner join tb_movimento_contabil mc on mc.pk_movimento_contabil = mcc.fk_movimento_contabil ");
            // Exact join here, unlike the prefix joins in the trial balance, so each entry appears
            // once, under its own account.
            sbSql.Append(" inner join plano_conta pl on fk_conta_contabil = pl.conta ");
            // -1 means no movement-type filter. Otherwise the link table and the matching fiscal
            // header are joined. The aliases joined in this switch are used by the number filters
            // in the second switch, so the two switches must stay matched.
            if (dtoFiltros.TipoMovimento != -1)
            {
                sbSql.Append(" INNER JOIN tb_movimento_fiscal_movimento_contabil AS MFMC ON MFMC.fk_movimento_contabil = MC.pk_movimento_contabil ");
                switch ((ETipoMovimento)dtoFiltros.TipoMovimento)
                {
                    case ETipoMovimento.COMPRA:
                        sbSql.Append(" INNER JOIN movimento_cabecalho_nota_fiscal_entrada AS MCNFE ON MFMC.sequencia_entrada = MCNFE.sequencia ");
                        break;
                    case ETipoMovimento.VENDA:
                        // Sales and sales returns join the same header table; the link's
                        // tipo_movimento 'S' or 'DC' tells them apart.
                        sbSql.Append(" INNER JOIN movimento_cabecalho_nota_fiscal_saida AS MCNFS ON MFMC.sequencia_saida = MCNFS.sequencia AND MFMC.tipo_movimento = 'S' ");
                        break;
                    case ETipoMovimento.DEVOLUCAO_COMPRA:
                        sbSql.Append(" INNER JOIN movimento_cabecalho_nota_fiscal_devolvida AS MCNFD ON MFMC.sequencia_devolucao = MCNFD.sequencia ");
                        break;
                    case ETipoMovimento.DEVOLUCAO_VENDA:
                        sbSql.Append(" INNER JOIN movimento_cabecalho_nota_fiscal_saida AS MCNFS ON MFMC.sequencia_saida = MCNFS.sequencia AND MFMC.tipo_movimento = 'DC' ");
                        break;
                    case ETipoMovimento.SERVICOS:
                        sbSql.Append(" INNER JOIN tb_nfse AS NFS ON MFMC.fk_nfse = NFS.pk_nfse INNER JOIN tb_auditoria_nfse AS AUD ON NFS.pk_nfse = AUD.fk_nfse ");
                        break;
                }
            }

            sbSql.Append(" WHERE mc.data_movimento BETWEEN '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dtoFiltros.DataInicial)) + "' AND '" + UtilitarioDateTime.ToBdData(DateTime.Parse(dtoFiltros.DataFinal)) + "' ");

            // Prefix filter: '11' also returns the entries of '1101'.
            if (!string.IsNullOrEmpty(dtoFiltros.ContaContabil))
                sbSql.Append(" AND PL.conta LIKE '" + this.EscaparAspas(dtoFiltros.ContaContabil) + "%' ");

            if (!string.IsNullOrEmpty(dtoFiltros.TipoConta))
                sbSql.Append(" AND PL.tipo_conta = '" + this.EscaparAspas(dtoFiltros.TipoConta) + "' ");

            if (dtoFiltros.BalanceteAnalitico)
                sbSql.Append(" AND PL.balancete = 1 ");

            if (dtoFiltros.TipoMovimento != -1)
            {
                sbSql.Append(" AND MFMC.tipo_movimento = ");
                // An empty number gives 0, which skips the number filter. double.Parse uses the
                // current culture and throws on text that is not a number. The 'R' format with the
                // invariant culture writes, for example, 1500 as '1500', with no group separator
                // inside the SQL.
                double valorNumeroMovimento = !string.IsNullOrEmpty(dtoFiltros.NumeroMovimento) ? double.Parse(dtoFiltros.NumeroMovimento) : 0;
                bool numeroMovimento = valorNumeroMovimento > 0;
                string textoNumeroMovimento = valorNumeroMovimento.ToString("R", CultureInfo.InvariantCulture);
                switch ((ETipoMovimento)dtoFiltros.TipoMovimento)
                {
                    case ETipoMovimento.COMPRA:
                        sbSql.Append(" 'E' ");
                        if (numeroMovimento)
                            sbSql.Append(" AND MCNFE.numero = " + textoNumeroMovimento + " ");
                        break;
                    case ETipoMovimento.VENDA:
                        sbSql.Append(" 'S' ");
                        sbSql.Append(" AND MCC.fk_conta_contabil IN ('" + this.EscaparAspas(contas.ContaVendaAVista.Conta) + "','" + this.EscaparAspas(contas.ContaVendaAPrazo.Conta) + "') ");
                        if (numeroMovimento)
                            sbSql.Append("AND MCNFS.numero_nf = " + textoNumeroMovimento + " ");
                        break;
                    case ETipoMovimento.DEVOLUCAO_COMPRA:
                        sbSql.Append(" 'DV' ");
                        if (numeroMovimento)
                            sbSql.Append("AND MCNFD.numero_nf = " + textoNumeroMovimento + " ");
                        break;
                    case ETipoMovimento.DEVOLUCAO_VENDA:
                        sbSql.Append(" 'DC' ");
                        if (numeroMovimento)
                            sbSql.Append(" AND MCNFS.numero_nf = " + textoNumeroMovimento + " ");
                        break;
                    // Direct and general cost types join no fiscal header, so they offer no number
                    // filter.
                    case ETipoMovimento.CUSTO_DIRETO:
                        sbSql.Append(" 'CD' ");
                        break;
                    case ETipoMovimento.CUSTO_GERAL:
                        sbSql.Append(" 'CG' ");
                        break;
                    case ETipoMovimento.SERVICOS:
                        sbSql.Append(" 'SV' ");
                        if (numeroMovimento)
                            sbSql.Append(" AND AUD.numero = " + textoNumeroMovimento + " ");
                        break;
                }
            }

            // Sorting by account first is what lets the loop compute the opening balance once for
            // each account.
            sbSql.Append(" ORDER BY fk_conta_contabil,data_movimento,pk_movimento_contabil ASC ");

            ICursor cursor = this.ObtenhaComando(sbSql.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                string contaContabil = cursor.ObtenhaString("fk_conta_contabil");
                // Rows for '1101', '1101' and '1102' run two opening-balance lookups. Every row of
                // one account carries the same opening value; it is not a running balance.
                if (automata != contaContabil)
                {
                    saldoInicial = 0;
                    if (dtoFiltros.ExibirSaldoAnterior)
                        saldoInicial = this.ObtenhaSaldoInicialRelatorioMovimentoContabil(contaContabil, dtoFiltros.DataInicial, dtoFiltros.DataFinal);
                }

                var lancamento = new LancamentosContabeis();
                lancamento.ContaContabil = UtilitarioTexto.FormatarConta(contaContabil, this.MascaraConta);
                lancamento.Descricao = cursor.ObtenhaString("descricaocontacontabil");
                lancamento.Identificador = cursor.ObtenhaString("pk_movimento_contabil");
                lancamento.SaldoInicial = saldoInicial;
                lancamento.Data = cursor.ObtenhaData("data_movimento");
                lancamento.Historico = cursor.ObtenhaString("historico");
                lancamento.Credito = Math.Abs(cursor.ObtenhaDouble("credito"));
                lancamento.Debito = Math.Abs(cursor.ObtenhaDouble("debito"));

                retorno.Add(lancamento);
                automata = contaContabil;
            }

            return retorno;
        }
    }
}
