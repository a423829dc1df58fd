/*
 * Builds a DRE result tree from a result structure stored in the database, reading groups level by
 * level and summing credits and debits for their accounts. ObterResultados starts a recursion in
 * ObterGruposNivel, which loads each group through PreencherGrupo; analytic groups get their
 * account totals from ObterResultadosGrupo, which picks invoice-based SQL for five parameter
 * accounts and cash-movement SQL for every other account. Each child is added into its parent only
 * after the child's own subtree is finished, so sums flow bottom-up. The five parameter account
 * codes and the account display mask are read once in the constructor and shared by all later
 * queries. When the tree is extended, each analytic group also gets one leaf node per account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.DominioProblema.Papel;
using JalteTia.Persistencia.ConexaoBancoDados;
using GalraRex.DominioProblema.Relatorios.DRE;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;

namespace GalraRex.FachadaPersistencia.Mapeadores.Relatorios
{
    /// <summary>
    /// Builds WinForms TreeNode objects whose Name keys match the keys in the grupos dictionary, so
    /// a group and its node can be found by the same string.
    /// </summary>
    public class MapeadorRelatorioDRE : MapeadorAbstrato
    {
        #region Campos

        /// <summary>
        /// Custom numeric format built from formato_plano, such as "{0:0\.00\.000}" for "@.@@.@@@";
        /// the dots are escaped so .NET prints them as literal separators instead of treating the
        /// first one as a decimal point.
        /// </summary>
        private string MascaraConta;
        /// <summary>
        /// Digit-only copy of the same mask, used only for its length: FormatarConta pads account
        /// codes to it, e.g. six characters for "@.@@.@@@".
        /// </summary>
        private string MascaraLimpa;
        /// <summary>
        /// Reduced account codes (conta_reduzida) of the five parameter accounts. An account whose
        /// ContaReduzida equals one of them is totalled from invoice or stock tables instead of
        /// cash movements, and all five are left out of the cash queries. They keep 0 when
        /// dados_impressora has no row.
        /// </summary>
        private long ContaAvista;
        private long ContaPrazo;
        private long ContaCMV;
        private long ContaDevolucao;
        private long ContaEstoque;

        #endregion

        #region Ciclo De Vida

        /// <summary>
        /// Empty override; this mapper does its loading in the constructor.
        /// </summary>
        protected override void iniciar()
        {
            
        }

        public MapeadorRelatorioDRE()
        {
            // Both loaders must run before any report call, since FormatarConta and every SQL
            // builder read the fields they fill. Each one reads only the first row of
            // dados_impressora.
            this.ObterMascaraConta();
            this.PreencherContasParametros();
        }


        #endregion

        #region Metodos Privados

        private void ObterMascaraConta()
        {
            ICursor cursor = this.ObtenhaComando("SELECT formato_plano FROM dados_impressora").ObtenhaCursor();
            // With no row, both mask fields stay null.
            if (cursor.Proximo())
            {
                this.MascaraConta = cursor.ObtenhaString("formato_plano");
                // Example: "@.@@.@@@" becomes "0.00.000", then "0\.00\.000", then
                // "{0:0\.00\.000}"; the '0' placeholders keep leading zeros when a code is
                // printed.
                this.MascaraConta = this.MascaraConta.Replace('@', '0');
                this.MascaraConta = this.MascaraConta.Replace(".","\\.");
                this.MascaraConta = "{0:" + this.MascaraConta + "}";
                // Read again from the cursor for the plain version; removing the dots leaves only
                // placeholders, so its length is the digit count of a full account code.
                this.MascaraLimpa = cursor.ObtenhaString("formato_plano");
                this.MascaraLimpa = this.MascaraLimpa.Replace('@', '0');
                this.MascaraLimpa = this.MascaraLimpa.Replace(".", "");
            }
            cursor.Dispose();
        }

        private void PreencherContasParametros()
        {
            // The same first row supplies the five parameter accounts. With no row they stay 0,
            // and the nonzero check in the callers then sends no account to the invoice queries.
            ICursor cursor = this.ObtenhaComando("SELECT conta_vista_dre,conta_prazo_dre,conta_cmv_dre,conta_devolucao_dre,conta_estoque FROM dados_impressora").ObtenhaCursor();
            if (cursor.Proximo())
            {
                this.ContaAvista = cursor.ObtenhaLongo("conta_vista_dre");
                this.ContaPrazo = cursor.ObtenhaLongo("conta_prazo_dre");
                this.ContaCMV = cursor.ObtenhaLongo("conta_cmv_dre");
                this.ContaDevolucao = cursor.ObtenhaLongo("conta_devolucao_dre");
                this.ContaEstoque = cursor.ObtenhaLongo("conta_estoque");
            }
            cursor.Dispose();
        }

        private string FormatarConta(string conta)
        {
            string valorConta = "";
            // Pads short codes with trailing zeros to the full mask length, parses them as Int64
            // and applies the mask. With mask "@.@@.@@@": "1011" becomes "101100", then 101100,
            // then "1.01.100"; "0101" becomes "010100", parses as 10100, and the leading '0'
            // placeholder brings back "0.10.100".
            valorConta = conta.PadRight(this.MascaraLimpa.Length, '0');
            valorConta = String.Format(this.MascaraConta, Int64.Parse(valorConta));
            return valorConta;
        }

        private List<ContaContabil> ObterContas(long codigoGrupo)
        {
            // Links come from tb_grupo_resultado_conta_contabil by exact match on account and
            // digit, so an account appears once per link row of the group. padrao_grupo marks the
            // group's default account, which ObterResultadosGrupo, the extended leaf builder and
            // PreencherGrupo treat apart from the others.
            StringBuilder sql = new StringBuilder();
            List<ContaContabil> contas = new List<ContaContabil>();
            sql.Append("SELECT PC.*, GRCC.padrao_grupo ");
            sql.Append("FROM plano_conta as PC INNER JOIN ");
            sql.Append("     tb_grupo_resultado_conta_contabil AS GRCC ON PC.conta = GRCC.conta_contabil AND PC.digito = GRCC.digito_conta ");
            sql.Append("WHERE fk_grupo_resultados = " + codigoGrupo.ToString());
            ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();
            while (cursor.Proximo())
            {
                ContaContabil conta = new ContaContabil();
                conta.Conta = cursor.ObtenhaString("conta");
                conta.Digito = cursor.ObtenhaString("digito");
                conta.Nome = cursor.ObtenhaString("nome");
                conta.Natureza = cursor.ObtenhaString("natureza");
                conta.ContaReduzida = (long)cursor.ObtenhaInteiro("conta_reduzida");
                conta.ContaContabilidade = cursor.ObtenhaString("conta_contabilidade");
                conta.DigitoContabilidade = (long)cursor.ObtenhaInteiro("digito_contabilidade");
                conta.NomeContabilidade = cursor.ObtenhaString("nome_contabilidade");
                conta.NaturezaContabilidade = cursor.ObtenhaString("natureza_contabilidade");
                conta.ContaReduzidaContabilidade = (long)cursor.ObtenhaInteiro("conta_reduzida_contabilidade");
                conta.DigitoContaReduzidaContabilidade = (long)cursor.ObtenhaInteiro("digito_conta_reduzida_contabilidade");
                conta.TipoConta = cursor.ObtenhaString("tipo_conta");
                conta.Balancete = cursor.ObtenhaShort("balancete");
                conta.ContaMestre = cursor.ObtenhaShort("conta_mestre");
                conta.Inativo = cursor.ObtenhaShort("inativo");
                conta.CodigoEmpresa = (long)cursor.ObtenhaInteiro("empresa");
                conta.Padrao = cursor.ObtenhaBoleano("padrao_grupo");
                contas.Add(conta);
            }
            return contas;
        }

        private string ObterFiltroPortador(List<Portador> portadores)
        {
            StringBuilder filtro = new StringBuilder();
            // index is 1-based so no comma follows the last element: codes 3, 7 and 9 give " AND
            // MC.codigo_banco IN(3,7,9) ". An empty list would give "IN() ", and every caller
            // checks Count first.
            int index = 1;
            filtro.Append(" AND MC.codigo_banco IN(");
            foreach( Portador portador in portadores)
            {
                filtro.Append(portador.Codigo);
                if (index != portadores.Count)
                    filtro.Append(",");
                index++;
            }
            filtro.Append(") ");
            return filtro.ToString();
        }

        private string ObterFiltroCentroCusto(List<CentroCusto> centrosCusto)
        {
            // Same comma rule as ObterFiltroPortador, applied to the cost-center column.
            StringBuilder filtro = new StringBuilder();
            int index = 1;
            filtro.Append(" AND MC.centro_custo IN(");
            foreach (CentroCusto centroCusto in centrosCusto)
            {
                filtro.Append(centroCusto.Codigo);
                if (index != centrosCusto.Count)
                    filtro.Append(",");
                index++;
            }
            filtro.Append(") ");
            return filtro.ToString();
        }

        private string ObterFiltroVendedor(List<Funcionario> Funcionarios)
        {
            // Same pattern on the seller column; only the invoice queries apply it.
            StringBuilder filtro = new StringBuilder();
            int index = 1;
            filtro.Append(" AND MC.codigo_do_vendedor IN(");
            foreach (Funcionario funcionario in Funcionarios)
            {
                filtro.Append(funcionario.Codigo);
                if (index != Funcionarios.Count)
                    filtro.Append(",");
                index++;
            }
            filtro.Append(") ");
            return filtro.ToString();
        }

        private string ObterSQLMovimentacoesNotas(long conta,DateTime dataInicial,DateTime dataFinal,GeracaoDRE geracao)
        {
            // Returns one row per month and year with creditos and debitos columns, the shape
            // ObterResultadosGrupo reads. Rows are selected by emission date but grouped by the
            // month of MC.data. Of the filters in geracao, only the seller list applies here; bank
            // and cost-center choices do not.
            StringBuilder sql = new StringBuilder();
            //Conta de vendas a vista
            if (conta == this.ContaAvista)
            {
                // Cash sales are notes whose payment condition has forma_prazo 3. The shared
                // filters drop notes with entrega 'S' or 'I', saida_dev 'D' or venda 'O', and
                // conditions with atacado_varejo 'O'. Term sales below use the same filters with
                // forma_prazo 2 or less.
                sql.Append(" SELECT SUM(MC.total_da_nota) AS creditos, 0 AS debitos, date_part('month', MC.data) AS mes, date_part('year', MC.data) AS ano ");
                sql.Append(" FROM movimento_cabecalho_nota_fiscal_saida AS MC ");
                sql.Append(" INNER JOIN condicao_pagamento AS CP ON CP.codigo = MC.forma_pagamento AND CP.atacado_varejo <> 'O' ");
                sql.Append(" WHERE MC.data_de_emissao BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' ");
                sql.Append("   AND MC.entrega NOT IN('S','I') AND MC.saida_dev <> 'D' AND MC.venda <> 'O' AND CP.forma_prazo = 3 ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
                sql.Append(" GROUP BY mes, ano ");
            }
            //Conta de vendas a prazo
            else if (conta == this.ContaPrazo)
            {
                sql.Append(" SELECT SUM(MC.total_da_nota) AS creditos, 0 AS debitos, date_part('month', MC.data) AS mes, date_part('year', MC.data) AS ano ");
                sql.Append(" FROM movimento_cabecalho_nota_fiscal_saida AS MC INNER JOIN condicao_pagamento AS CP ON CP.codigo = MC.forma_pagamento AND CP.atacado_varejo <> 'O' ");
                sql.Append(" WHERE MC.data_de_emissao BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' AND MC.entrega NOT IN('S','I') AND MC.saida_dev <> 'D' AND MC.venda <> 'O' AND CP.forma_prazo <= 2 ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
                sql.Append(" GROUP BY mes,ano ");
            }
            //Conta de custo de mercadorias vendidas
            else if (conta == this.ContaCMV)
            {
                // Cost of goods sold: sale cost is a debit and returned cost a credit, one
                // subquery each per month, and the outer GROUP BY merges them. Example: March
                // sales cost 1000 and March returns cost 150 give one March row with creditos 150
                // and debitos 1000, so saldo -850.
                sql.Append(" SELECT SUM(creditos) AS creditos, SUM(debitos) AS debitos, mes, ano ");
                sql.Append(" FROM( ");
                sql.Append("       SELECT 0 AS creditos, SUM(MC.total_custo) AS debitos, date_part('month', MC.data) AS mes, date_part('year', MC.data) AS ano ");
                sql.Append("       FROM movimento_cabecalho_nota_fiscal_saida AS MC ");
                sql.Append("       INNER JOIN condicao_pagamento AS CP ON CP.codigo = MC.forma_pagamento AND CP.atacado_varejo <> 'O' ");
                sql.Append("       WHERE MC.data_de_emissao BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' ");
                sql.Append("         AND MC.entrega NOT IN('S','I') AND MC.saida_dev <> 'D' AND MC.venda <> 'O' ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
                sql.Append("       GROUP BY mes, ano ");
                sql.Append("       UNION ALL ");
                sql.Append("       SELECT SUM(MC.total_custo) AS creditos, 0 as debitos, date_part('month', MC.data) AS mes, date_part('year', MC.data) AS ano ");
                sql.Append("       FROM movimento_cabecalho_nota_fiscal_devolvida AS MC ");
                sql.Append("       WHERE MC.data_emissao_devolvida BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' ");
                sql.Append("         AND MC.venda <> 'O' ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
                sql.Append("       GROUP BY mes, ano ");
                sql.Append("      ) AS movimentacoes ");
                sql.Append(" GROUP BY mes, ano ");
            }
            //Conta de devolucoes de vendas
            else if(conta == this.ContaDevolucao)
            {
                // Sales returns: the full value of returned notes is a debit, selected by the
                // return's emission date.
                sql.Append(" SELECT 0 AS creditos, SUM(MC.total_da_nota) AS debitos, date_part('month', MC.data) AS mes, date_part('year', MC.data) AS ano ");
                sql.Append(" FROM movimento_cabecalho_nota_fiscal_devolvida AS MC ");
                sql.Append(" WHERE MC.data_emissao_devolvida BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' and MC.venda <> 'O' ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
                sql.Append(" GROUP BY mes,ano ");
            }
            //Estoque
            else
            {
                // Callers only get here with ContaEstoque. This values the stock on hand at
                // average cost, ignores the date range and the seller filter, and labels the
                // single row with the current month and year.
                sql.Append(" SELECT SUM(EST.quantidade * PRO.custo_medio) AS creditos, 0 AS debitos,date_part('month',CURRENT_DATE) AS mes,date_part('year',CURRENT_DATE) AS ano ");
                sql.Append(" FROM produto AS PRO INNER JOIN estoque AS EST ON PRO.codigo = EST.codigo_do_produto ");
                sql.Append(" WHERE EST.quantidade > 0");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Variant for the extended tree. For cash sales, term sales, returns and stock it returns
        /// one total row with an average per document, not per-month rows. For cost of goods sold
        /// it also returns one total row, with the average taken over its monthly rows. The
        /// caller reads only the first row.
        /// </summary>
        private string ObterSQLMovimentacoesNotasEstendido(long conta, DateTime dataInicial, DateTime dataFinal, GeracaoDRE geracao)
        {
            StringBuilder sql = new StringBuilder();
            //Conta de vendas a vista
            if (conta == this.ContaAvista)
            {
                // There is no GROUP BY, so each branch of this builder yields exactly one
                // aggregate row even when no note matches; the caller's first Proximo therefore
                // always finds a row.
                sql.Append(" SELECT SUM(MC.total_da_nota) AS creditos, 0 AS debitos, AVG(MC.total_da_nota) AS media ");
                sql.Append(" FROM movimento_cabecalho_nota_fiscal_saida AS MC ");
                sql.Append(" INNER JOIN condicao_pagamento AS CP ON CP.codigo = MC.forma_pagamento AND CP.atacado_varejo <> 'O' ");
                sql.Append(" WHERE MC.data_de_emissao BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' ");
                sql.Append("   AND MC.entrega NOT IN('S','I') AND MC.saida_dev <> 'D' AND MC.venda <> 'O' AND CP.forma_prazo = 3 ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
            }
            //Conta de vendas a prazo
            else if (conta == this.ContaPrazo)
            {
                sql.Append(" SELECT SUM(MC.total_da_nota) AS creditos, 0 AS debitos,AVG(MC.total_da_nota) AS media ");
                sql.Append(" FROM movimento_cabecalho_nota_fiscal_saida AS MC INNER JOIN condicao_pagamento AS CP ON CP.codigo = MC.forma_pagamento AND CP.atacado_varejo <> 'O' ");
                sql.Append(" WHERE MC.data_de_emissao BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' AND MC.entrega NOT IN('S','I') AND MC.saida_dev <> 'D' AND MC.venda <> 'O' AND CP.forma_prazo <= 2 ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
            }
            //Conta de custo de mercadorias vendidas
            else if (conta == this.ContaCMV)
            {
                // The subquery keeps one row per source per month, so AVG runs over those rows:
                // January sales cost 100 and January returns cost 20 give rows (0,100) and (20,0),
                // and media (-100 + 20) / 2 = -40.
                sql.Append(" SELECT SUM(creditos) AS creditos, SUM(debitos) AS debitos, AVG(creditos - debitos) AS media ");
                sql.Append(" FROM( ");
                sql.Append("       SELECT 0 AS creditos, SUM(MC.total_custo) AS debitos, date_part('month', MC.data) AS mes, date_part('year', MC.data) AS ano ");
                sql.Append("       FROM movimento_cabecalho_nota_fiscal_saida AS MC ");
                sql.Append("       INNER JOIN condicao_pagamento AS CP ON CP.codigo = MC.forma_pagamento AND CP.atacado_varejo <> 'O' ");
                sql.Append("       WHERE MC.data_de_emissao BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' ");
                sql.Append("         AND MC.entrega NOT IN('S','I') AND MC.saida_dev <> 'D' AND MC.venda <> 'O' ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
                sql.Append("       GROUP BY mes, ano ");
                sql.Append("       UNION ALL ");
                sql.Append("       SELECT SUM(MC.total_custo) AS creditos, 0 as debitos, date_part('month', MC.data) AS mes, date_part('year', MC.data) AS ano ");
                sql.Append("       FROM movimento_cabecalho_nota_fiscal_devolvida AS MC ");
                sql.Append("       WHERE MC.data_emissao_devolvida BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' ");
                sql.Append("         AND MC.venda <> 'O' ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
                sql.Append("       GROUP BY mes, ano ");
                sql.Append("      ) AS movimentacoes ");
            }
            //Conta de devolucoes de vendas
            else if (conta == this.ContaDevolucao)
            {
                // The average is negated so it has the same sign as saldo, which is creditos minus
                // debitos: two returns of 30 and 50 give debitos 80, saldo -80 and media -40.
                sql.Append("    SELECT 0 AS creditos, SUM(MC.total_da_nota) AS debitos,AVG(0-MC.total_da_nota) AS media  ");
                sql.Append("    FROM movimento_cabecalho_nota_fiscal_devolvida AS MC ");
                sql.Append(" WHERE MC.data_emissao_devolvida BETWEEN '" + dataInicial.ToString("yyyy-MM-dd") + "' AND '" + dataFinal.ToString("yyyy-MM-dd") + "' and MC.venda <> 'O' ");
                if (geracao.Funcionarios.Count > 0)
                    sql.Append(this.ObterFiltroVendedor(geracao.Funcionarios));
            }
            //Estoque
            else
            {
                // Average value per stock row with positive quantity, taken over the whole current
                // stock.
                sql.Append(" SELECT SUM(EST.quantidade * PRO.custo_medio) AS creditos, 0 AS debitos, AVG(EST.quantidade * PRO.custo_medio) AS media ");
                sql.Append(" FROM produto AS PRO INNER JOIN estoque AS EST ON PRO.codigo = EST.codigo_do_produto ");
                sql.Append(" WHERE EST.quantidade > 0");
            }
            return sql.ToString();
        }

        private string ObterSQLMovimentacoesCaixas(GeracaoDRE geracao, string conta)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlConta = new StringBuilder();
            // Quotes are doubled because the code is placed inside ILIKE literals. A null code
            // concatenates as an empty string, giving ILIKE '%', which matches every account.
            if (conta != null)
                conta = conta.Replace("'", "''");
            // Subquery listing the plano_conta codes of the five parameter accounts. Movements
            // posted to them are left out here because ObterResultadosGrupo totals those accounts
            // from invoice or stock tables.
            sqlConta.Append("SELECT conta FROM plano_conta WHERE conta_reduzida IN(");
            sqlConta.Append(this.ContaAvista.ToString() + ",");
            sqlConta.Append(this.ContaPrazo.ToString() + ",");
            sqlConta.Append(this.ContaCMV.ToString() + ",");
            sqlConta.Append(this.ContaEstoque.ToString() + ",");
            sqlConta.Append(this.ContaDevolucao.ToString());
            sqlConta.Append(")");
            // Up to four branches, each giving one row per month: general-cash credits,
            // general-cash debits and, when IncluirCaixaDiario is set, daily-cash credits and
            // debits. Rows are not merged, so a month with both credits and debits yields separate
            // rows, and ObterResultadosGrupo counts each one as a period.
            sql.Append("SELECT creditos,debitos,mes,ano FROM (");
            sql.Append(" SELECT SUM(MC.valor) AS creditos, 0 AS debitos,date_part('month',MC.data) AS mes,date_part('year',MC.data) AS ano ");
            sql.Append(" FROM movimento_caixa_geral AS MC ");
            // ILIKE with a trailing '%' is a case-insensitive prefix match: code "301" also picks
            // up "3010" and "301205", so an account gathers the movements of its sub-accounts.
            sql.Append(" WHERE MC.numero_da_conta ilike '" + conta + "%' AND ");
            sql.Append("       MC.credito_ou_debito = 'C' AND ");
            sql.Append("       MC.data BETWEEN '" + geracao.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + geracao.DataFinal.ToString("yyyy-MM-dd") + "' AND ");
            sql.Append("       MC.numero_da_conta NOT IN(" + sqlConta.ToString() + ") ");
            // Bank and cost-center filters are added only when their lists are non-empty.
            if(geracao.Portadores.Count > 0)
                sql.Append(this.ObterFiltroPortador(geracao.Portadores));
            if(geracao.CentrosCusto.Count > 0)
                sql.Append(this.ObterFiltroCentroCusto(geracao.CentrosCusto));
            sql.Append(" GROUP BY mes,ano ");
            sql.Append(" UNION ALL ");
            sql.Append(" SELECT 0 AS creditos, SUM(MC.valor) AS debitos, date_part('month', MC.data) AS mes, date_part('year', MC.data) AS ano ");
            sql.Append(" FROM movimento_caixa_geral AS MC ");
            sql.Append(" WHERE MC.numero_da_conta ilike '" + conta + "%' AND ");
            sql.Append("       MC.credito_ou_debito = 'D' AND ");
            sql.Append("       MC.data BETWEEN '" + geracao.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + geracao.DataFinal.ToString("yyyy-MM-dd") + "' AND ");
            sql.Append("       MC.numero_da_conta NOT IN(" + sqlConta.ToString() + ") ");
            if (geracao.Portadores.Count > 0)
                sql.Append(this.ObterFiltroPortador(geracao.Portadores));
            if (geracao.CentrosCusto.Count > 0)
                sql.Append(this.ObterFiltroCentroCusto(geracao.CentrosCusto));
            sql.Append(" GROUP BY mes,ano ");
            // The daily-cash branches take the cost-center filter but not the bank filter.
            if (geracao.IncluirCaixaDiario)
            {
                sql.Append(" UNION ALL ");
                sql.Append(" SELECT SUM(MC.valor) AS creditos, 0 AS debitos,date_part('month',MC.data) AS mes,date_part('year',MC.data) AS ano ");
                sql.Append(" FROM movimento_caixa AS MC ");
                sql.Append(" WHERE MC.numero_da_conta ilike '" + conta + "%' AND ");
                sql.Append("       MC.credito_ou_debito = 'C' AND ");
                sql.Append("       MC.data BETWEEN '" + geracao.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + geracao.DataFinal.ToString("yyyy-MM-dd") + "' AND ");
                sql.Append("       MC.numero_da_conta NOT IN(" + sqlConta.ToString() + ") ");
                if (geracao.CentrosCusto.Count > 0)
                    sql.Append(this.ObterFiltroCentroCusto(geracao.CentrosCusto));
                sql.Append(" GROUP BY mes,ano ");
                sql.Append(" UNION ALL ");
                sql.Append(" SELECT 0 AS creditos, SUM(MC.valor) AS debitos, date_part('month', MC.data) AS mes, date_part('year', MC.data) AS ano ");
                sql.Append(" FROM movimento_caixa AS MC ");
                sql.Append(" WHERE MC.numero_da_conta ilike '" + conta + "%' AND ");
                sql.Append("       MC.credito_ou_debito = 'D' AND ");
                sql.Append("       MC.data BETWEEN '" + geracao.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + geracao.DataFinal.ToString("yyyy-MM-dd") + "' AND ");
                sql.Append("       MC.numero_da_conta NOT IN(" + sqlConta.ToString() + ") ");
                if (geracao.CentrosCusto.Count > 0)
                    sql.Append(this.ObterFiltroCentroCusto(geracao.CentrosCusto));
                sql.Append(" GROUP BY mes,ano ");
            }
            // Sorts by month before year, so with a range across two years January 2024 comes
            // before February 2023.
            sql.Append(") AS periodos ORDER BY mes,ano ");
            return sql.ToString();
        }

        private string ObterSQLMovimentacoesCaixasEstendido(GeracaoDRE geracao, long codigoPai, string conta)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlConta = new StringBuilder();
            if (conta != null)
                conta = conta.Replace("'", "''");
            // Unlike the non-extended builder, this compares conta_reduzida directly with the five
            // parameter codes instead of matching account numbers through a subquery.
            sqlConta.Append("NOT IN(");
            sqlConta.Append(this.ContaAvista.ToString() + ",");
            sqlConta.Append(this.ContaPrazo.ToString() + ",");
            sqlConta.Append(this.ContaCMV.ToString() + ",");
            sqlConta.Append(this.ContaEstoque.ToString() + ",");
            sqlConta.Append(this.ContaDevolucao.ToString());
            sqlConta.Append(")");
            // Returns one row per account code and name under group codigoPai. Creditos and
            // debitos are summed across the branches. Each branch takes the AVG of MC.valor, which
            // is never negated, and the outer query averages those branch averages: credits
            // averaging 100 and debits averaging 40 give media 70.
            sql.Append("SELECT conta,nome,SUM(creditos) as creditos,SUM(debitos) as debitos, AVG(media) AS media FROM (");
            sql.Append(" SELECT PC.conta,PC.nome,SUM(MC.valor) AS creditos,0 AS debitos, AVG(MC.valor) AS media ");
            sql.Append(" FROM movimento_caixa_geral AS MC INNER JOIN ");
            sql.Append("      plano_conta AS PC ON MC.numero_da_conta = PC.conta AND MC.digito_da_conta = PC.digito INNER JOIN ");
            // An account belongs to the group when its code starts with any conta_contabil linked
            // to that group. The later ILIKE on GRCC.conta_contabil keeps only links that start
            // with the account passed in.
            sql.Append("      tb_grupo_resultado_conta_contabil AS GRCC ON PC.conta ILIKE GRCC.conta_contabil || '%' ");
            sql.Append(" WHERE GRCC.fk_grupo_resultados = " + codigoPai.ToString() + " AND ");
            sql.Append("       MC.credito_ou_debito = 'C' AND ");
            sql.Append("       MC.data BETWEEN '" + geracao.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + geracao.DataFinal.ToString("yyyy-MM-dd") + "' AND ");
            sql.Append("       GRCC.conta_contabil ILIKE '" + conta + "%' AND ");
            sql.Append("       PC.conta_reduzida " + sqlConta.ToString() + " ");
            if (geracao.Portadores.Count > 0)
                sql.Append(this.ObterFiltroPortador(geracao.Portadores));
            if (geracao.CentrosCusto.Count > 0)
                sql.Append(this.ObterFiltroCentroCusto(geracao.CentrosCusto));
            sql.Append(" GROUP BY PC.conta,PC.nome ");
            sql.Append(" UNION ALL ");
            sql.Append(" SELECT PC.conta,PC.nome,0 AS creditos,SUM(MC.valor) AS debitos, AVG(MC.valor) AS media ");
            sql.Append(" FROM movimento_caixa_geral AS MC INNER JOIN ");
            sql.Append("      plano_conta AS PC ON MC.numero_da_conta = PC.conta AND MC.digito_da_conta = PC.digito INNER JOIN ");
            sql.Append("      tb_grupo_resultado_conta_contabil AS GRCC ON PC.conta ILIKE GRCC.conta_contabil || '%'");
            sql.Append(" WHERE GRCC.fk_grupo_resultados = " + codigoPai.ToString() + " AND ");
            sql.Append("       MC.credito_ou_debito = 'D' AND ");
            sql.Append("       MC.data BETWEEN '" + geracao.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + geracao.DataFinal.ToString("yyyy-MM-dd") + "' AND ");
            sql.Append("       GRCC.conta_contabil ILIKE '" + conta + "%' AND ");
            sql.Append("       PC.conta_reduzida " + sqlConta.ToString() + " ");
            if (geracao.Portadores.Count > 0)
                sql.Append(this.ObterFiltroPortador(geracao.Portadores));
            if (geracao.CentrosCusto.Count > 0)
                sql.Append(this.ObterFiltroCentroCusto(geracao.CentrosCusto));
            sql.Append(" GROUP BY PC.conta,PC.nome ");
            // Daily cash again takes only the cost-center filter.
            if (geracao.IncluirCaixaDiario)
            {
                sql.Append(" UNION ALL ");
                sql.Append(" SELECT PC.conta,PC.nome,SUM(MC.valor) AS creditos,0 AS debitos, AVG(MC.valor) AS media ");
                sql.Append(" FROM movimento_caixa AS MC INNER JOIN ");
                sql.Append("      plano_conta AS PC ON MC.numero_da_conta = PC.conta AND MC.digito_da_conta = PC.digito INNER JOIN ");
                sql.Append("      tb_grupo_resultado_conta_contabil AS GRCC ON PC.conta ILIKE GRCC.conta_contabil || '%' ");
                sql.Append(" WHERE GRCC.fk_grupo_resultados = " + codigoPai.ToString() + " AND ");
                sql.Append("       MC.credito_ou_debito = 'C' AND ");
                sql.Append("       MC.data BETWEEN '" + geracao.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + geracao.DataFinal.ToString("yyyy-MM-dd") + "' AND ");
                sql.Append("       GRCC.conta_contabil ILIKE '" + conta + "%' AND ");
                sql.Append("       PC.conta_reduzida " + sqlConta.ToString() + " ");
                if (geracao.CentrosCusto.Count > 0)
                    sql.Append(this.ObterFiltroCentroCusto(geracao.CentrosCusto));
                sql.Append(" GROUP BY PC.conta,PC.nome ");
                sql.Append(" UNION ALL ");
                sql.Append(" SELECT PC.conta,PC.nome,0 AS creditos,SUM(MC.valor) AS debitos, AVG(MC.valor) AS media ");
                sql.Append(" FROM movimento_caixa AS MC INNER JOIN ");
                sql.Append("      plano_conta AS PC ON MC.numero_da_conta = PC.conta AND MC.digito_da_conta = PC.digito INNER JOIN ");
                sql.Append("      tb_grupo_resultado_conta_contabil AS GRCC ON PC.conta ILIKE GRCC.conta_contabil || '%'");
                sql.Append(" WHERE GRCC.fk_grupo_resultados = " + codigoPai.ToString() + " AND ");
                sql.Append("       MC.credito_ou_debito = 'D' AND ");
                sql.Append("       MC.data BETWEEN '" + geracao.DataInicial.ToString("yyyy-MM-dd") + "' AND '" + geracao.DataFinal.ToString("yyyy-MM-dd") + "' AND ");
                sql.Append("       GRCC.conta_contabil ILIKE '" + conta + "%' AND ");
                sql.Append("       PC.conta_reduzida " + sqlConta.ToString() + " ");
                if (geracao.CentrosCusto.Count > 0)
                    sql.Append(this.ObterFiltroCentroCusto(geracao.CentrosCusto));
                sql.Append(" GROUP BY PC.conta,PC.nome ");
            }
            sql.Append(") AS valores GROUP BY conta,nome");
            return sql.ToString();
        }

        private List<ResultadoContas> ObterResultadosGrupo(GeracaoDRE geracao,GrupoResultados grupo)
        {
            // Mutates grupo: every account processed adds to its Creditos, Debitos and Saldo, so
            // the totals build on whatever the group held before this call.
            List<ResultadoContas> resultados = new List<ResultadoContas>();
            foreach (ContaContabil conta in grupo.Contas)
            {
                //So preenche a conta padrao caso seja a unica conta do grupo
                if (!conta.Padrao || grupo.Contas.Count == 1)
                {
                    // Example: a group with a default account and two others reports only the two
                    // others, while a group whose only account is the default reports that
                    // account.
                    ResultadoContas resultadoConta = new ResultadoContas();
                    List<ResultadoPorPeriodo> resultadosPeriodos = new List<ResultadoPorPeriodo>();
                    string sql = "";
                    //Conta de estoque,vendas avista,vendas a prazo,cmv ou devolucao de vendas.
                    if (conta.ContaReduzida != 0  && ( conta.ContaReduzida == this.ContaAvista || 
                                                        conta.ContaReduzida == this.ContaPrazo || 
                                                            conta.ContaReduzida == this.ContaCMV || 
                                                                conta.ContaReduzida == this.ContaDevolucao ||
                                                                    conta.ContaReduzida == this.ContaEstoque ))
                    {
                        // The nonzero test keeps accounts without a reduced code out of this
                        // branch even when a parameter is still 0.
                        sql = this.ObterSQLMovimentacoesNotas(conta.ContaReduzida, geracao.DataInicial, geracao.DataFinal, geracao);
                    }
                    //Conta de caixa diario.
                    else
                    {
                        //Preenche as contas
                        sql = this.ObterSQLMovimentacoesCaixas(geracao, conta.Conta);
                    }
                    ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor();
                    while (cursor.Proximo())
                    {
                        ResultadoPorPeriodo resultado = new ResultadoPorPeriodo();
                        // The period label is month and year joined by '/'; it is not parsed again
                        // here.
                        resultado.Periodo = cursor.ObtenhaString("mes") + "/" + cursor.ObtenhaString("ano");
                        resultado.Creditos = cursor.ObtenhaDouble("creditos");
                        resultado.Debitos = cursor.ObtenhaDouble("debitos");
                        resultado.Saldo = resultado.Creditos - resultado.Debitos;
                        // Account totals add every row, whichever branch of the union produced it.
                        resultadoConta.Creditos += resultado.Creditos;
                        resultadoConta.Debitos += resultado.Debitos;
                        resultadoConta.Saldo = resultadoConta.Creditos - resultadoConta.Debitos;
                        resultadosPeriodos.Add(resultado);
                    }
                    cursor.Dispose();

                    //Totaliza o saldo do grupo
                    grupo.Creditos += resultadoConta.Creditos;
                    grupo.Debitos += resultadoConta.Debitos;
                    grupo.Saldo = grupo.Creditos - grupo.Debitos;
                    resultadoConta.Conta = conta;
                    // Media divides by the number of rows, not by distinct months: a cash-query
                    // month with credit 500 and debit 200 is two rows, so saldo 300 gives media
                    // 150. With no rows, Media keeps its default.
                    if (resultadosPeriodos.Count > 0)
                        resultadoConta.Media = resultadoConta.Saldo / resultadosPeriodos.Count;
                    resultadoConta.Resultados = resultadosPeriodos;
                    resultados.Add(resultadoConta);
                }
            }
            return resultados;
        }

        /// <summary>
        /// Adds one leaf node per account under an analytic group when the tree is extended. Leaf
        /// keys are parent code, a dot, account code and "A", and the "A" keeps them apart from group
        /// keys, which end in a level number. The default account is always skipped here.
        /// </summary>
        private void PreencherGruposAnaliticosArvoreEstendida(GeracaoDRE geracao,GrupoResultados grupoPai,TreeNode arvore, Dictionary<string, GrupoResultados> grupos)
        {
            // Leaf values go only to the leaf nodes and to grupos; the parent's totals are not
            // changed here.
            foreach (ContaContabil conta in grupoPai.Contas)
                if (!conta.Padrao)
                {
                    string sql = "";
                    //Conta de estoque,vendas avista,vendas a prazo,cmv ou devolucao de vendas.
                    if (conta.ContaReduzida != 0 && (conta.ContaReduzida == this.ContaAvista ||
                                                        conta.ContaReduzida == this.ContaPrazo ||
                                                            conta.ContaReduzida == this.ContaCMV ||
                                                                conta.ContaReduzida == this.ContaDevolucao ||
                                                                    conta.ContaReduzida == this.ContaEstoque))
                    {
                        // This query has no GROUP BY, so it always returns one row and a leaf is
                        // built from it.
                        sql = this.ObterSQLMovimentacoesNotasEstendido(conta.ContaReduzida, geracao.DataInicial, geracao.DataFinal, geracao);
                        ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor();
                        GrupoResultados itemArvore = new GrupoResultados();
                        if (cursor.Proximo())
                        {
                            itemArvore.CodigoAnalitico = conta.Conta;
                            itemArvore.CodigoPai = grupoPai.Codigo;
                            itemArvore.CodigoEstrutura = geracao.Estrutura;
                            itemArvore.DescricaoTotalizador = "TOTALIZADOR " + conta.Nome;
                            itemArvore.Creditos = cursor.ObtenhaDouble("creditos");
                            itemArvore.Debitos = cursor.ObtenhaDouble("debitos");
                            itemArvore.Saldo = itemArvore.Creditos - itemArvore.Debitos;
                            itemArvore.Media = cursor.ObtenhaDouble("media");
                            itemArvore.Descricao = conta.Nome;
                            // The tooltip shows the account code padded and masked by
                            // FormatarConta.
                            itemArvore.DescricaoNivel = this.FormatarConta(conta.Conta);
                            itemArvore.Nivel = grupoPai.Nivel + 1;
                            // The first leaf registered under a key wins and later ones with the
                            // same key are skipped, so the tree and grupos always hold matching
                            // entries.
                            if (!grupos.ContainsKey(grupoPai.Codigo.ToString() + "." + itemArvore.CodigoAnalitico + "A"))
                            {
                                grupos.Add(grupoPai.Codigo.ToString() + "." + itemArvore.CodigoAnalitico + "A", itemArvore);
                                // The balance is appended with "{0:0,0.00}": 1234.5 prints as
                                // "1,234.50" and 5 as "05.00", because the pattern has two integer
                                // placeholders. Separators follow the current culture.
                                arvore.Nodes.Add(grupoPai.Codigo.ToString() + "." + itemArvore.CodigoAnalitico + "A", itemArvore.Descricao + " - VALOR: " + String.Format("{0:0,0.00}",itemArvore.Saldo));
                                TreeNode nodeFolha = arvore.Nodes[grupoPai.Codigo.ToString() + "." + itemArvore.CodigoAnalitico + "A"];
                                nodeFolha.ToolTipText = itemArvore.DescricaoNivel;
                            }
                        }
                        cursor.Dispose();

                    }
                    //Conta de caixa diario.
                    else
                    {
                        //Preenche as contas
                        sql = this.ObterSQLMovimentacoesCaixasEstendido(geracao, grupoPai.Codigo, conta.Conta);
                        ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor();
                        // The cash query returns one row per sub-account under this group, so one
                        // linked account can add several leaves.
                        while (cursor.Proximo())
                        {
                            GrupoResultados itemArvore = new GrupoResultados();
                            itemArvore.CodigoAnalitico = cursor.ObtenhaString("conta");
                            itemArvore.CodigoPai = grupoPai.Codigo;
                            itemArvore.CodigoEstrutura = geracao.Estrutura;
                            itemArvore.DescricaoTotalizador = "TOTALIZADOR " + cursor.ObtenhaString("nome");
                            itemArvore.Creditos = cursor.ObtenhaDouble("creditos");
                            itemArvore.Debitos = cursor.ObtenhaDouble("debitos");
                            itemArvore.Saldo = itemArvore.Creditos - itemArvore.Debitos;
                            itemArvore.Media = cursor.ObtenhaDouble("media");
                            itemArvore.Descricao = cursor.ObtenhaString("nome");
                            itemArvore.DescricaoNivel = this.FormatarConta(cursor.ObtenhaString("conta"));
                            itemArvore.Nivel = grupoPai.Nivel + 1;
                            if (!grupos.ContainsKey(grupoPai.Codigo.ToString() + "." + itemArvore.CodigoAnalitico + "A"))
                            {
                                grupos.Add(grupoPai.Codigo.ToString() + "." + itemArvore.CodigoAnalitico + "A", itemArvore);
                                arvore.Nodes.Add(grupoPai.Codigo.ToString() + "." + itemArvore.CodigoAnalitico + "A", itemArvore.Descricao + " - VALOR: " + String.Format("{0:0,0.00}", itemArvore.Saldo));
                                TreeNode nodeFolha = arvore.Nodes[grupoPai.Codigo.ToString() + "." + itemArvore.CodigoAnalitico + "A"];
                                nodeFolha.ToolTipText = itemArvore.DescricaoNivel;
                            }
                        }
                        cursor.Dispose();
                    }
                }
        }

        /// <summary>
        /// Reads one tb_grupo_resultados row into a group, loads its accounts and, for analytic
        /// groups, its totals. It registers the group in grupos under parent code, group code and
        /// level, joined by dots. ObterGruposNivel relies on that key matching the tree node name.
        /// </summary>
        private GrupoResultados PreencherGrupo(GeracaoDRE geracao,GrupoResultados grupoPai, TreeNode arvore, Dictionary<string, GrupoResultados> grupos,ICursor cursor)
        {
            GrupoResultados grupo = new GrupoResultados();
            grupo.Codigo = cursor.ObtenhaLongo("pk_grupo_resultados");
            grupo.CodigoPai = grupoPai.Codigo;
            grupo.CodigoEstrutura = geracao.Estrutura;
            // Children of the root call's empty parent keep the default level, which matches the
            // nivel = 0 filter used to find the root.
            if(grupoPai.Codigo > 0)
                grupo.Nivel = grupoPai.Nivel + 1;
            grupo.Descricao = cursor.ObtenhaString("descricao");
            grupo.DescricaoTotalizador = cursor.ObtenhaString("descricao_totalizador");
            grupo.Analitico = cursor.ObtenhaBoleano("analitico");
            // Accounts are loaded for every group, analytic or not, because the default account's
            // formatted code becomes DescricaoNivel.
            grupo.Contas = this.ObterContas(grupo.Codigo);
            if (grupo.Analitico)
            {
                // Totals are filled here only for analytic groups; non-analytic groups get theirs
                // later, as ObterGruposNivel adds each child in.
                grupo.ResultadosContas = this.ObterResultadosGrupo(geracao, grupo);
                // Average per reported account: saldo 900 over three account results gives 300.
                grupo.Media = grupo.Saldo / grupo.ResultadosContas.Count();
            }
            if(grupo.Contas.Count > 0)
            {
                ContaContabil contaPadrao = grupo.Contas.Where(c => c.Padrao == true).FirstOrDefault();
                if(contaPadrao != null)
                    grupo.DescricaoNivel = this.FormatarConta(contaPadrao.Conta);
            }
            // Dictionary.Add throws if the same parent, group and level key is added twice.
            grupos.Add(grupoPai.Codigo.ToString() + "." + grupo.Codigo.ToString() + "." + grupo.Nivel.ToString(), grupo);
            return grupo;
        }

        private TreeNode ObterGruposNivel(GeracaoDRE geracao, GrupoResultados grupoPai, TreeNode arvore, Dictionary<string,GrupoResultados> grupos)
        {
            
            // A call whose parent has Codigo 0 is the root call: it keeps this new node and reads
            // the single level-0 group. A call for a level-0 group works directly on the node
            // passed in. Deeper calls look up their own node in arvore by the parent.group.level
            // name that the loop below gave it.
            TreeNode arvoreRaiz = new TreeNode();
            StringBuilder sql = new StringBuilder();
            // null marks the root call; the fresh object acts as the parent of level 0.
            if(grupoPai == null)
                grupoPai = new GrupoResultados();
            
            //Se for raiz atribui a variavel recorrente
            if(grupoPai.CodigoPai == 0 && grupoPai.Codigo > 0)
            {
                arvoreRaiz = arvore;
            }
            //Se nao for raiz pega o nodo superior
            else if(grupoPai.CodigoPai > 0)
            {
                // This lookup depends on the name used when the caller's loop added this group's
                // node; TreeNodeCollection returns null for a name it does not hold.
                arvoreRaiz = arvore.Nodes[grupoPai.CodigoPai.ToString() + "." + grupoPai.Codigo.ToString() + "." + grupoPai.Nivel.ToString()];
            }

            
            sql.Append(" SELECT * ");
            sql.Append(" FROM tb_grupo_resultados ");
            sql.Append(" WHERE ");
            // Children are rows of this structure whose fk_grupo_pai is the parent and whose nivel
            // is one level deeper, e.g. a parent at level 1 selects level 2.
            sql.Append("       fk_estrutura_resultados = " + geracao.Estrutura.ToString() + " AND ");
            if (grupoPai.Codigo > 0)
            {
                sql.Append("   fk_grupo_pai = " + grupoPai.Codigo.ToString() + " AND ");
                sql.Append("   nivel = " + (grupoPai.Nivel + 1).ToString());
            }
            else
            {
                sql.Append("       nivel = 0");
            }
            ICursor cursor = this.ObtenhaComando(sql.ToString()).ObtenhaCursor();
            //Caso seja raiz cria o unico no raiz
            if (grupoPai.Codigo == 0)
            {
                // Only the first level-0 row is used, so the tree has a single root.
                if (cursor.Proximo())
                {
                    GrupoResultados grupo = this.PreencherGrupo(geracao, grupoPai, arvoreRaiz, grupos,cursor);
                    // The "0." prefix is the root's parent code, which keeps the name in the same
                    // format as other group keys.
                    arvoreRaiz.Name = "0." + grupo.Codigo.ToString() + "." + grupo.Nivel;
                    arvoreRaiz.Text = grupo.Descricao;
                    arvoreRaiz.ToolTipText = grupo.DescricaoNivel;
                    // The recursion runs before the VALOR text is added, so the root's Saldo
                    // already includes every descendant.
                    this.ObterGruposNivel(geracao, grupo, arvoreRaiz, grupos);
                    if (geracao.ArvoreEstendida)
                    {
                        arvoreRaiz.Text = arvoreRaiz.Text + " - VALOR: " + String.Format("{0:0,0.00}",grupo.Saldo);
                        if (grupo.Analitico)
                            this.PreencherGruposAnaliticosArvoreEstendida(geracao, grupo, arvoreRaiz, grupos);
                    }
                }
            }
            //Caso nao seja raiz cria os nodos filhos recursivamente
            else
            {
                
                while (cursor.Proximo())
                {
                    GrupoResultados grupo = this.PreencherGrupo(geracao, grupoPai, arvoreRaiz, grupos,cursor);
                    // The node name uses the same parent.group.level key as grupos, and the
                    // recursive call needs it to find this node.
                    arvoreRaiz.Nodes.Add(grupoPai.Codigo.ToString() + "." + grupo.Codigo.ToString() + "." + grupo.Nivel, grupo.Descricao);
                    arvoreRaiz.ToolTipText = grupo.DescricaoNivel;
                    // Recursing before reading grupo's totals is what makes sums flow upward: the
                    // child's subtree adds into grupo first, and grupo adds into grupoPai below.
                    this.ObterGruposNivel(geracao, grupo, arvoreRaiz,grupos);
                    TreeNode backupNode = arvoreRaiz.Nodes[grupoPai.Codigo.ToString() + "." + grupo.Codigo.ToString() + "." + grupo.Nivel];
                    if (geracao.ArvoreEstendida)
                    {
                        backupNode.Text = backupNode.Text + " - VALOR: " + String.Format("{0:0,0.00}", grupo.Saldo);
                        if (grupo.Analitico)
                        {
                            this.PreencherGruposAnaliticosArvoreEstendida(geracao, grupo, backupNode, grupos);
                            // In extended mode, an analytic group's average becomes saldo per leaf
                            // node.
                            if (backupNode.Nodes.Count > 0)
                                grupo.Media = grupo.Saldo / backupNode.Nodes.Count;
                            
                        }
                        
                    }
                    // Adds the finished child into the parent. Media is recomputed on every pass,
                    // so after the last child it is saldo divided by the parent node's child
                    // count, e.g. saldo 1200 over 4 children gives 300.
                    grupoPai.Creditos += grupo.Creditos;
                    grupoPai.Debitos += grupo.Debitos;
                    grupoPai.Saldo = grupoPai.Creditos - grupoPai.Debitos;
                    if (arvoreRaiz.Nodes.Count > 0)
                        grupoPai.Media = grupoPai.Saldo / arvoreRaiz.Nodes.Count;
                }
            }
            cursor.Dispose();
            return arvoreRaiz;
        }

        #endregion

        #region Metodos Publicos

        public ResultadoDRE ObterResultados(GeracaoDRE geracao)
        {
            ResultadoDRE resultado = new ResultadoDRE();
            // The root call builds its own node, so resultado.Arvore is replaced by the returned
            // tree, and resultado.Grupos ends up holding every group and leaf under the keys used
            // in the tree.
            resultado.Arvore = this.ObterGruposNivel(geracao, null, resultado.Arvore,resultado.Grupos);
            return resultado;
        }

        #endregion
    }
}
