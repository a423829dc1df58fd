/*
 * Writes cash-movement rows into movimento_caixa. It builds an INSERT column list and a matching
 * value list by hand and passes both to the CRUD base. It also offers two reads on the same
 * connection. The constructor sets the table and key column that the inherited CRUD operations
 * use. The insert does not generate the identifier: Criar writes whatever Identificador the object
 * carries, and ObterProximoIdentificador draws the next value of the key column's PostgreSQL
 * sequence.
 */
using System;
using System.Linq;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores;
using JalteTia.Persistencia.Interfaces;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro
{
    public class MapeadorMovimentoCaixaDiario : MapeadorCRUD<MovimentoCaixa>
    {
        /// <summary>
        /// Sets the table and key column names that the inherited CRUD methods build their SQL
        /// from; both must match the database schema.
        /// </summary>
        public MapeadorMovimentoCaixaDiario()
        {
            Tabela = "movimento_caixa";
            CampoIdentificador = "numero_identificador";
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling each apostrophe, so O'Neil
        /// becomes O''Neil; null becomes an empty string, so a null field is stored as '' rather
        /// than NULL.
        /// </summary>
        private static string EscapeTexto(string texto)
        {
            return texto == null ? string.Empty : texto.Replace("'", "''");
        }

        public override Retorno Criar(MovimentoCaixa objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            // The 33 column names must stay in the same order as the 33 values appended below, so
            // adding or moving a column means changing both lists at the same position; the last
            // entry of each list has no trailing comma.
            campos.Append("empresa,data,numero_identificador,caixa,codigo_responsavel,numero_do_movimento,numero_da_conta,");
            campos.Append("numero_da_conta_reduzida,digito_da_conta,credito_ou_debito,valor,especie,codigo_historico,");
            campos.Append("complemento_historico,data_de_emissao,data_do_vencimento,data_movimentacao,codigo_do_cliente,");
            campos.Append("nome_do_cliente,codigo_emitido,nome_emitido,tipo_documento,forma_contas,numero_da_duplicata,");
            campos.Append("valor_do_vencimento,saldo,tipo_de_lancamento,tipo_conta,serie_nota,caixa_fechado,");
            campos.Append("observacoes,relacao_pagar_receber,fk_aberturacaixa");

            valores.Append(objeto.CodigoEmpresa + ",");
            // Dates are written with ToShortDateString, so the literal follows the current
            // culture's short date pattern and holds no time of day; the database must accept that
            // pattern.
            valores.Append("'" + objeto.Data.ToShortDateString() + "',");
            valores.Append(objeto.Identificador + ",");
            valores.Append(objeto.Caixa + ",");
            valores.Append(objeto.CodigoResponsavel + ",");
            valores.Append(objeto.NumeroMovimento + ",");
            valores.Append("'" + EscapeTexto(objeto.NumeroConta) + "',");
            valores.Append("'" + objeto.NumeroContaReduzida + "',");
            valores.Append("'" + EscapeTexto(objeto.DigitoConta) + "',");
            valores.Append("'" + EscapeTexto(objeto.CreditoDebito) + "',");
            // ToString uses the current culture, which can give a comma as the decimal separator;
            // replacing it with a point turns 12,5 into 12.5 so the number is a valid SQL literal.
            valores.Append(objeto.Valor.ToString().Replace(",",".") + ",");
            valores.Append(objeto.Especie + ",");
            valores.Append(objeto.CodigoHistorico + ",");
            valores.Append("'" + EscapeTexto(objeto.ComplementoHistorico) + "',");
            valores.Append("'" + objeto.DataEmissao.ToShortDateString() + "',");
            valores.Append("'" + objeto.DataVencimento.ToShortDateString() + "',");
            valores.Append("'" + objeto.DataMovimentacao.ToShortDateString() + "',");
            valores.Append(objeto.CodigoCliente + ",");
            valores.Append("'" + EscapeTexto(objeto.NomeCliente) + "',");
            valores.Append(objeto.CodigoEmitido + ",");
            valores.Append("'" + EscapeTexto(objeto.NomeEmitido) + "',");
            valores.Append(objeto.TipoDocumento + ",");
            valores.Append(objeto.FormaContas + ",");
            valores.Append("'" + EscapeTexto(objeto.NumeroDuplicata) + "',");
            valores.Append(objeto.ValorVencimento.ToString().Replace(",",".") + ",");
            valores.Append(objeto.Saldo.ToString().Replace(",",".") + ",");
            valores.Append(objeto.TipoLancamento + ",");
            valores.Append("'" + EscapeTexto(objeto.TipoConta) + "',");
            valores.Append("'" + EscapeTexto(objeto.SerieNota) + "',");
            valores.Append("'" + EscapeTexto(objeto.CaixaFechado) + "',");
            valores.Append("'" + EscapeTexto(objeto.Observacoes) + "',");
            valores.Append(objeto.RelacaoPagarReceber + ",");
            valores.Append(objeto.CodigoAberturaCaixa);

            // Opens no transaction of its own; the Retorno from CriarRegistro is passed back
            // unchanged.
            return CriarRegistro(campos.ToString(),valores.ToString());
        }

        /// <summary>
        /// Each call consumes a sequence value through nextval even if the value is never used, so
        /// stored numbers can have gaps. It returns 0 only if the query yields no row, and the
        /// cursor is disposed on both branches before returning.
        /// </summary>
        public long ObterProximoIdentificador()
        {
            ICursor cursor = base.ObtenhaComando("SELECT nextval('movimento_caixa_numero_identificador_seq') as sequencia").ObtenhaCursor();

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

        /// <summary>
        /// True when cadastro_modulos holds at least one row whose codigo_modulo is 'U'; only
        /// existence is checked, and the value read is discarded.
        /// </summary>
        public bool VerificarPermissaoCaixaDiario()
        {
            ICursor cursor = base.ObtenhaComando("SELECT codigo_modulo FROM cadastro_modulos WHERE codigo_modulo = 'U'").ObtenhaCursor();
            bool retorno = cursor.Proximo();
            cursor.Dispose();
            return retorno;
        }
    }
}
