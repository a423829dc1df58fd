/*
 * Keeps the default accounting accounts and plan-format settings as columns of dados_impressora.
 * SalvarContas writes them all in one UPDATE, records password-log entries through the
 * MapeadorAbstrato base, then registers the same UPDATE text with UtilitarioReplicacao.
 * ObterContasPadrao reads the first row back and resolves each stored reference into an account
 * object through MapeadorContaContabil. Four initial accounts are stored as account text, the
 * others as a reduced account number where 0 means none, so a null account survives the round
 * trip. ObterPermissaoFormatoPlanoContas tells whether a user's access type is 1.
 */
using System;
using System.Text;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Contabil;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros;
using GalraRex.FachadaPersistencia.Uteis;

namespace GalraRex.FachadaPersistencia.Mapeadores.Contabil
{
    public class MapeadorContasPadrao : MapeadorAbstrato
    {
        #region Métodos

        /// <summary>
        /// No table or identifier is set here, since every query in this mapper is written out by
        /// hand.
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its '...' literal. Null turns into an
        /// empty '' literal once concatenated.
        /// </summary>
        private static string EscaparTexto(string texto)
        {
            return texto == null ? null : texto.Replace("'", "''");
        }

        /// <summary>
        /// Builds the SET list once and reuses that exact text for both execution and replication.
        /// Any exception along the way is caught and returned as a failed Retorno carrying the
        /// exception message, rather than thrown.
        /// </summary>
        public Retorno SalvarContas(ContasPadrao contas)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                // Only this first assignment has no leading comma, and each one after it starts
                // with one, so lines can be added or moved below without breaking the list.
                sql.Append("formato_plano = '" + EscaparTexto(contas.FormatoPlanoContas) + "'");
                // Both control flags are written unquoted, as the text their ToString gives.
                sql.Append(",controlar_conta_cliente = " + contas.ControlarContaCliente.ToString());
                sql.Append(",controlar_conta_funcionario = " + contas.ControlarContaFuncionario.ToString());

                // Initial accounts are saved as the quoted, escaped text of Conta, or as '' when
                // the account is null. For example, a Conta of 2.1.01 gives
                // ,conta_contabil_fornecedor = '2.1.01'. ObterContasPadrao passes this text to
                // ObterRegistro.
                if (contas.ContaInicialFornecedor != null) sql.Append(",conta_contabil_fornecedor = '" + EscaparTexto(Convert.ToString(contas.ContaInicialFornecedor.Conta)) + "'"); else sql.Append(",conta_contabil_fornecedor = ''");
                if (contas.ContaInicialTransporte != null) sql.Append(",conta_contabil_transporte = '" + EscaparTexto(Convert.ToString(contas.ContaInicialTransporte.Conta)) + "'"); else sql.Append(",conta_contabil_transporte = ''");
                if (contas.ContaInicialCliente != null) sql.Append(",conta_contabil_cliente = '" + EscaparTexto(Convert.ToString(contas.ContaInicialCliente.Conta)) + "'"); else sql.Append(",conta_contabil_cliente = ''");
                if (contas.ContaInicialFuncionario != null) sql.Append(",conta_contabil_funcionario = '" + EscaparTexto(Convert.ToString(contas.ContaInicialFuncionario.Conta)) + "'"); else sql.Append(",conta_contabil_funcionario = ''");

                // From here on, each account is saved as its ContaReduzida number, or 0 when the
                // account is null. For example, a reduced number of 120 gives ,conta_cancelamento
                // = 120. ObterContasPadrao ignores any value not above 0, so a null account reads
                // back as null.
                if (contas.ContaCancelamento != null) sql.Append(",conta_cancelamento = " + contas.ContaCancelamento.ContaReduzida.ToString()); else sql.Append(",conta_cancelamento = 0");
                if (contas.ContaFechamentoCaixaDiario != null) sql.Append(",conta_fechamento_caixa = " + contas.ContaFechamentoCaixaDiario.ContaReduzida.ToString()); else sql.Append(",conta_fechamento_caixa = 0");
                if (contas.ContaCaixaDiario != null) sql.Append(",conta_caixa_diario = " + contas.ContaCaixaDiario.ContaReduzida.ToString()); else sql.Append(",conta_caixa_diario = 0");
                // The _dre columns follow the same rule for the cash-sale, credit-sale,
                // cost-of-goods and return accounts. Only the column names differ from the
                // property names.
                if (contas.ContaVendaAVista != null) sql.Append(",conta_vista_dre = " + contas.ContaVendaAVista.ContaReduzida.ToString()); else sql.Append(",conta_vista_dre = 0");
                if (contas.ContaVendaAPrazo != null) sql.Append(",conta_prazo_dre = " + contas.ContaVendaAPrazo.ContaReduzida.ToString()); else sql.Append(",conta_prazo_dre = 0");
                if (contas.ContaCMV != null) sql.Append(",conta_cmv_dre = " + contas.ContaCMV.ContaReduzida.ToString()); else sql.Append(",conta_cmv_dre = 0");
                if (contas.ContaDevolucao != null) sql.Append(",conta_devolucao_dre = " + contas.ContaDevolucao.ContaReduzida.ToString()); else sql.Append(",conta_devolucao_dre = 0");
                if (contas.ContaDevolucaoCompras != null) sql.Append(",conta_devolucao_compras = " + contas.ContaDevolucaoCompras.ContaReduzida.ToString()); else sql.Append(",conta_devolucao_compras = 0");
                if (contas.ContaConsignacao != null) sql.Append(",conta_consignacao = " + contas.ContaConsignacao.ContaReduzida.ToString()); else sql.Append(",conta_consignacao = 0");
                if (contas.ContaFunRural != null) sql.Append(",conta_funrural = " + contas.ContaFunRural.ContaReduzida.ToString()); else sql.Append(",conta_funrural = 0");
                if (contas.ContaEstoque != null) sql.Append(",conta_estoque = " + contas.ContaEstoque.ContaReduzida.ToString()); else sql.Append(",conta_estoque = 0");
                if (contas.ContaOutrasSaidas != null) sql.Append(",conta_outras_saidas = " + contas.ContaOutrasSaidas.ContaReduzida.ToString()); else sql.Append(",conta_outras_saidas = 0");
                if (contas.ContaOutrasEntradas != null) sql.Append(",conta_outras_entradas = " + contas.ContaOutrasEntradas.ContaReduzida.ToString()); else sql.Append(",conta_outras_entradas = 0");
                if (contas.ContaCompras != null) sql.Append(",conta_compras = " + contas.ContaCompras.ContaReduzida.ToString()); else sql.Append(",conta_compras = 0");
                // Service, client, interest, discount, stock and title accounts use the same
                // number-or-0 pattern. Each line must name a column that ObterContasPadrao also
                // selects.
                if (contas.ContaServicoAVista != null) sql.Append(",conta_servico_avista = " + contas.ContaServicoAVista.ContaReduzida.ToString()); else sql.Append(",conta_servico_avista = 0");
                if (contas.ContaServicoAPrazo != null) sql.Append(",conta_servico_aprazo = " + contas.ContaServicoAPrazo.ContaReduzida.ToString()); else sql.Append(",conta_servico_aprazo = 0");
                if (contas.ContaCliente != null) sql.Append(",conta_cliente = " + contas.ContaCliente.ContaReduzida.ToString()); else sql.Append(",conta_cliente = 0");
                if (contas.ContaFuncionario != null) sql.Append(",conta_funcionario = " + contas.ContaFuncionario.ContaReduzida.ToString()); else sql.Append(",conta_funcionario = 0");
                if (contas.ContaJurosRecebidos != null) sql.Append(",conta_juros_recebidos = " + contas.ContaJurosRecebidos.ContaReduzida.ToString()); else sql.Append(",conta_juros_recebidos = 0");
                if (contas.ContaJurosPagos != null) sql.Append(",conta_juros_pagos = " + contas.ContaJurosPagos.ContaReduzida.ToString()); else sql.Append(",conta_juros_pagos = 0");
                if (contas.ContaDescontoConcedido != null) sql.Append(",conta_desconto_concedido = " + contas.ContaDescontoConcedido.ContaReduzida.ToString()); else sql.Append(",conta_desconto_concedido = 0");
                if (contas.ContaDescontoObtido != null) sql.Append(",conta_desconto_obtido = " + contas.ContaDescontoObtido.ContaReduzida.ToString()); else sql.Append(",conta_desconto_obtido = 0");
                if (contas.ContaFornecedor != null) sql.Append(",conta_fornecedor = " + contas.ContaFornecedor.ContaReduzida.ToString()); else sql.Append(",conta_fornecedor = 0");
                if (contas.ContaEstoqueInicial != null) sql.Append(",conta_estoque_inicial = " + contas.ContaEstoqueInicial.ContaReduzida.ToString()); else sql.Append(",conta_estoque_inicial = 0");
                if (contas.ContaEstoqueFinal != null) sql.Append(",conta_estoque_final = " + contas.ContaEstoqueFinal.ContaReduzida.ToString()); else sql.Append(",conta_estoque_final = 0");
                if (contas.ContaTituloReceber != null) sql.Append(",conta_titulo_receber = " + contas.ContaTituloReceber.ContaReduzida.ToString()); else sql.Append(",conta_titulo_receber = 0");
                if (contas.ContaTituloPagar != null) sql.Append(",conta_titulo_pagar = " + contas.ContaTituloPagar.ContaReduzida.ToString()); else sql.Append(",conta_titulo_pagar = 0");
                if (contas.ContaConhecimentoFrete != null) sql.Append(",conta_conhecimento_frete = " + contas.ContaConhecimentoFrete.ContaReduzida.ToString()); else sql.Append(",conta_conhecimento_frete = 0");

                // There is no WHERE clause, so the SET applies to every row of dados_impressora,
                // while reading uses the first row. The statement runs before any log is written.
                ObtenhaComando("UPDATE dados_impressora SET " + sql.ToString()).Execute();

                Retorno retorno;

                // A separate log entry naming the old and new format is written only when the
                // format changed, and it comes before the general entry.
                if (contas.FormatoPlanoContasAnterior != contas.FormatoPlanoContas)
                {
                    retorno = base.GravarLogSenha(new JalteTia.DominioProblema.LogSenha(DateTime.Now, "Alterado formato do plano de contas de " + contas.FormatoPlanoContasAnterior + " para " + contas.FormatoPlanoContas, "Configuração de Contas Padrão"));

                    // If a log write fails, the method returns at once. The UPDATE has already run
                    // by then, and replication is not registered.
                    if (!retorno.Status)
                        return retorno;
                }

                // The general entry is written on every save that reaches this point, whether or
                // not the format changed.
                retorno = base.GravarLogSenha(new JalteTia.DominioProblema.LogSenha(DateTime.Now, "Contas padrão alteradas", "Configuração de Contas Padrão"));

                if (!retorno.Status)
                    return retorno;

                // The replicated text comes from the same StringBuilder, so it matches the
                // statement just executed. Its Retorno becomes the method's result.
                return UtilitarioReplicacao.RegistrarReplicacao("UPDATE dados_impressora SET " + sql.ToString());
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Returns a ContasPadrao with its own defaults when dados_impressora has no row. Each
        /// account found costs one more lookup through MapeadorContaContabil while this cursor is
        /// still open.
        /// </summary>
        public ContasPadrao ObterContasPadrao()
        {
            StringBuilder sql = new StringBuilder();
            ContasPadrao contas = new ContasPadrao();
            MapeadorContaContabil mapeadorContaContabil = new MapeadorContaContabil();

            sql.Append(" SELECT ");
            // The selected columns must include every column read below by name. Adding an account
            // means adding it here, in SalvarContas and in the reading block.
            sql.Append("        formato_plano,controlar_conta_cliente,conta_contabil_fornecedor,conta_contabil_transporte,conta_contabil_cliente,conta_titulo_receber,conta_titulo_pagar,");
            sql.Append("        conta_cancelamento,conta_fechamento_caixa,conta_caixa_diario,conta_vista_dre,conta_prazo_dre,conta_cmv_dre,conta_desconto_concedido,conta_desconto_obtido,");
            sql.Append("        conta_devolucao_dre,conta_consignacao,conta_funrural,conta_estoque,conta_outras_saidas,conta_compras,conta_juros_pagos,conta_juros_recebidos,");
            sql.Append("        conta_devolucao_compras,conta_servico_aprazo,conta_servico_avista,conta_cliente,conta_fornecedor,conta_estoque_inicial,conta_estoque_final,conta_outras_entradas, ");
            sql.Append("        controlar_conta_funcionario,conta_contabil_funcionario,conta_funcionario, conta_conhecimento_frete ");
            sql.Append(" FROM dados_impressora ");

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
            {
                contas.FormatoPlanoContas = cursor.ObtenhaString("formato_plano");
                contas.ControlarContaCliente = cursor.ObtenhaBoleano("controlar_conta_cliente");
                contas.ControlarContaFuncionario = cursor.ObtenhaBoleano("controlar_conta_funcionario");
                // The four initial accounts are looked up by their stored text without a check,
                // including the '' saved for a null account. What comes back for that case is
                // decided by ObterRegistro.
                contas.ContaInicialFornecedor = mapeadorContaContabil.ObterRegistro(cursor.ObtenhaString("conta_contabil_fornecedor"));
                contas.ContaInicialTransporte = mapeadorContaContabil.ObterRegistro(cursor.ObtenhaString("conta_contabil_transporte"));
                contas.ContaInicialCliente = mapeadorContaContabil.ObterRegistro(cursor.ObtenhaString("conta_contabil_cliente"));
                contas.ContaInicialFuncionario = mapeadorContaContabil.ObterRegistro(cursor.ObtenhaString("conta_contabil_funcionario"));

                // Reduced-number accounts are looked up only when the stored number is above 0, so
                // the 0 written for a null account leaves the property unset. Each line reads its
                // column twice, once to test the value and once to look it up.
                if (cursor.ObtenhaLongo("conta_cancelamento") > 0) contas.ContaCancelamento = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_cancelamento"));
                if (cursor.ObtenhaLongo("conta_fechamento_caixa") > 0) contas.ContaFechamentoCaixaDiario = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_fechamento_caixa"));
                if (cursor.ObtenhaLongo("conta_caixa_diario") > 0) contas.ContaCaixaDiario = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_caixa_diario"));
                if (cursor.ObtenhaLongo("conta_vista_dre") > 0) contas.ContaVendaAVista = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_vista_dre"));
                if (cursor.ObtenhaLongo("conta_prazo_dre") > 0) contas.ContaVendaAPrazo = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_prazo_dre"));
                if (cursor.ObtenhaLongo("conta_cmv_dre") > 0) contas.ContaCMV = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_cmv_dre"));
                if (cursor.ObtenhaLongo("conta_devolucao_dre") > 0) contas.ContaDevolucao = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_devolucao_dre"));
                if (cursor.ObtenhaLongo("conta_devolucao_compras") > 0) contas.ContaDevolucaoCompras = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_devolucao_compras"));
                if (cursor.ObtenhaLongo("conta_consignacao") > 0) contas.ContaConsignacao = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_consignacao"));
                if (cursor.ObtenhaLongo("conta_funrural") > 0) contas.ContaFunRural = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_funrural"));
                if (cursor.ObtenhaLongo("conta_estoque") > 0) contas.ContaEstoque = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_estoque"));
                if (cursor.ObtenhaLongo("conta_outras_saidas") > 0) contas.ContaOutrasSaidas = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_outras_saidas"));
                if (cursor.ObtenhaLongo("conta_compras") > 0) contas.ContaCompras = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_compras"));
                if (cursor.ObtenhaLongo("conta_servico_avista") > 0) contas.ContaServicoAVista = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_servico_avista"));
                if (cursor.ObtenhaLongo("conta_servico_aprazo") > 0) contas.ContaServicoAPrazo = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_servico_aprazo"));
                if (cursor.ObtenhaLongo("conta_cliente") > 0) contas.ContaCliente = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_cliente"));
                if (cursor.ObtenhaLongo("conta_funcionario") > 0) contas.ContaFuncionario = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_funcionario"));
                if (cursor.ObtenhaLongo("conta_fornecedor") > 0) contas.ContaFornecedor = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_fornecedor"));
                if (cursor.ObtenhaLongo("conta_juros_recebidos") > 0) contas.ContaJurosRecebidos = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_juros_recebidos"));
                if (cursor.ObtenhaLongo("conta_juros_pagos") > 0) contas.ContaJurosPagos = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_juros_pagos"));
                if (cursor.ObtenhaLongo("conta_desconto_concedido") > 0) contas.ContaDescontoConcedido = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_desconto_concedido"));
                if (cursor.ObtenhaLongo("conta_desconto_obtido") > 0) contas.ContaDescontoObtido = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_desconto_obtido"));
                if (cursor.ObtenhaLongo("conta_estoque_inicial") > 0) contas.ContaEstoqueInicial = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_estoque_inicial"));
                if (cursor.ObtenhaLongo("conta_estoque_final") > 0) contas.ContaEstoqueFinal = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_estoque_final"));
                if (cursor.ObtenhaLongo("conta_titulo_receber") > 0) contas.ContaTituloReceber = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_titulo_receber"));
                if (cursor.ObtenhaLongo("conta_titulo_pagar") > 0) contas.ContaTituloPagar = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_titulo_pagar"));
                if (cursor.ObtenhaLongo("conta_outras_entradas") > 0) contas.ContaOutrasEntradas = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_outras_entradas"));
                if (cursor.ObtenhaLongo("conta_conhecimento_frete") > 0) contas.ContaConhecimentoFrete = mapeadorContaContabil.ObterContaContabil(cursor.ObtenhaLongo("conta_conhecimento_frete"));
            }

            cursor.Dispose();

            return contas;
        }

        /// <summary>
        /// Returns true only when the user's tipo_de_acesso is 1. An unknown user leaves tipoAcesso
        /// at 0, so the result is false.
        /// </summary>
        public bool ObterPermissaoFormatoPlanoContas(long codigoUsuario)
        {
            int tipoAcesso = 0;

            ICursor cursor = ObtenhaComando("SELECT tipo_de_acesso FROM usuario WHERE codigo = " + codigoUsuario.ToString()).ObtenhaCursor();

            if (cursor.Proximo())
            {
                // The column is read as text and parsed. Int32.Parse throws a FormatException for
                // text that is not a whole number, and nothing here catches it.
                tipoAcesso = Int32.Parse(cursor.ObtenhaString("tipo_de_acesso"));
            }

            cursor.Dispose();

            return tipoAcesso == 1;
        }

        #endregion
    }
}
