/*
 * Writes general cash-movement records. Criar turns a MovimentoCaixa into a column list and a
 * matching value list, then passes both to the inherited CriarRegistro. ObterProximoIdentificador
 * reads the next value of a database sequence. Text values go through EscaparTexto and are quoted,
 * numbers are written bare with any decimal comma turned into a dot, and dates use the culture's
 * short date form. Criar writes objeto.Identificador as given, so a number taken from
 * ObterProximoIdentificador can be put there before calling Criar.
 */
using System;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Financeiro;
using JalteTia.DominioProblema;


namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    /// <summary>
    /// Define o mapeador respnsável pelo movimento geral de caixa.
    /// </summary>
    internal class MapeadorMovimentoCaixaGeral : MapeadorCRUD<MovimentoCaixa>
    {
        public MapeadorMovimentoCaixaGeral()
        {
            // movimento_caixa_geral is also the table whose numero_identificador sequence
            // ObterProximoIdentificador reads.
            Tabela = "movimento_caixa_geral";
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a '...' SQL literal: caixa d'água
        /// becomes caixa d''água. Null yields an empty string, so the column receives '' rather
        /// than NULL.
        /// </summary>
        private static string EscaparTexto(object valor)
        {
            return valor == null ? "" : valor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// The 37 names in campos and the 37 values appended below are matched by position. Adding,
        /// removing or reordering a column means changing both lists in step. Some names differ
        /// from the properties: codigo_banco and nome_banco take the portador fields, and
        /// conta_partida takes ContraPartida.
        /// </summary>
        public override Retorno Criar(MovimentoCaixa objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            campos.Append("codigo_empresa, nome_empresa, numero_identificador, data, caixa,"+
                          "codigo_banco, nome_banco, numero_do_movimento, numero_da_conta,"+
                          "numero_da_conta_reduzida, digito_da_conta, credito_ou_debito,"+
                          "valor, especie, codigo_historico, complemento_historico, data_de_emissao,"+
                          "data_do_vencimento, data_movimentacao, codigo_do_cliente, nome_do_cliente,"+
                          "codigo_emitido, nome_emitido, tipo_documento, forma_contas,"+
                          "numero_da_duplicata,valor_do_vencimento, saldo, tipo_de_lancamento, tipo_conta,"+
                          "serie_nota,observacoes, seq_carteira, conta_partida,"+
                          "nome_conta_partida,conciliado, centro_custo");

            valores.Append(objeto.CodigoEmpresa.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomeEmpresa) + "',");
            valores.Append(objeto.Identificador.ToString() + ",");
            // ToShortDateString follows the current culture's short date pattern, so the date text
            // sent depends on the culture the process runs in.
            valores.Append("'" + objeto.Data.ToShortDateString() + "',");
            valores.Append(objeto.Caixa.ToString() + ",");
            valores.Append(objeto.CodigoPortador.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomePortador) + "',");
            valores.Append(objeto.NumeroMovimento.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NumeroConta) + "',");
            valores.Append("'" + objeto.NumeroContaReduzida.ToString() + "',");
            valores.Append("'" + EscaparTexto(objeto.DigitoConta) + "',");
            valores.Append("'" + EscaparTexto(objeto.CreditoDebito) + "',");
            // ToString follows the current culture, so 1250,5 would add a stray separator to the
            // comma-separated value list. The Replace writes it as 1250.5.
            valores.Append(objeto.Valor.ToString().Replace(",", ".") + ",");
            valores.Append(objeto.Especie.ToString() + ",");
            valores.Append(objeto.CodigoHistorico.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.ComplementoHistorico) + "',");
            valores.Append("'" + objeto.DataEmissao.ToShortDateString() + "',");
            valores.Append("'" + objeto.DataVencimento.ToShortDateString() + "',");
            valores.Append("'" + objeto.DataMovimentacao.ToShortDateString() + "',");
            valores.Append(objeto.CodigoCliente.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomeCliente) + "',");
            valores.Append(objeto.CodigoEmitido.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NomeEmitido) + "',");
            valores.Append(objeto.TipoDocumento.ToString() + ",");
            valores.Append(objeto.FormaContas.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.NumeroDuplicata) + "',");
            valores.Append(objeto.ValorVencimento.ToString().Replace(",", ".") + ",");
            valores.Append(objeto.Saldo.ToString().Replace(",", ".") + ",");
            valores.Append(objeto.TipoLancamento.ToString() + ",");
            valores.Append("'" + EscaparTexto(objeto.TipoConta) + "',");
            valores.Append("'" + EscaparTexto(objeto.SerieNota) + "',");
            valores.Append("'" + EscaparTexto(objeto.Observacoes) + "',");
            valores.Append(objeto.SeqCarteira.ToString() + ",");
            valores.Append(objeto.ContraPartida.ToString() + ",");            
            valores.Append("'" + EscaparTexto(objeto.NomeContraPartida) + "',");
            valores.Append("'" + EscaparTexto(objeto.Conciliado) + "',");
            // This is the last value, so it has no trailing comma, and CentroCusto is written
            // unquoted.
            valores.Append(objeto.CentroCusto);

            return CriarRegistro(campos.ToString(), valores.ToString());
        }

        /// <summary>
        /// Calls PostgreSQL's nextval on the sequence named after the table's numero_identificador
        /// column. nextval advances the sequence even if the number is never used. The method
        /// returns 0 when no row comes back.
        /// </summary>
        public long ObterProximoIdentificador()
        {
            string comando = "SELECT nextval('movimento_caixa_geral_numero_identificador_seq') as sequencia";
            using (ICursor cursor = base.ObtenhaComando(comando).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    long sequencia = cursor.ObtenhaLongo("sequencia");
                    cursor.Dispose();

                    return sequencia;
                }
                else
                {
                    cursor.Dispose();

                    return 0;
                }
            }
        }
    }
}
