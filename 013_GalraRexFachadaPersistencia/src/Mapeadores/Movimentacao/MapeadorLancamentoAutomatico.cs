/*
 * Saves a batch of automatic stock-lot entries into movimento_lote as one multi-row INSERT inside
 * a transaction, and reads back the highest seq_referencia stored there. SalveLancamentoAutomatico
 * takes one seq_controle value for the whole batch and a fresh lote_seq for each entry from
 * database sequences. It writes these onto the caller's entries, then appends one value tuple per
 * entry to a single statement. A failure rolls the transaction back and surfaces as a new
 * exception carrying the underlying message.
 */
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using JalteTia.Persistencia.ConexaoBancoDados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.DominioProblema.Movimentacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    public class MapeadorLancamentoAutomatico:MapeadorAbstrato,IMapeadorLancamentoAutomatico
    {
        protected override void iniciar()
        {
           
        }       
        /// <summary>
        /// Changes every entry in the list: sequenciReferencia becomes 0, loteSequencia a new
        /// sequence value and seqControle the batch value, so after success the caller's objects
        /// hold what was stored. Example: three entries share one seq_controle, say 40, and get
        /// three distinct lote_seq values such as 101, 102 and 103.
        /// </summary>
        public void SalveLancamentoAutomatico(IList<ILancamentoAutomatico> listaLancamentoAutomaticos)       
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // The column list fixes the order of the 22 values that each tuple in the loop
                // must supply, so adding or moving a column means changing both places together.
                sql.Append("INSERT INTO movimento_lote ")
                    .Append("(empresa, codigo_fornecedor, codigo_cliente, numero_pedido, ")
                    .Append("data_emissao, sequencia, codigo_produto, numero_lote, data_vencimento, ")
                    .Append("qtde_entrada, qtde_saida, qtde_atual, codigo_usuario, data, hora, ")
                    .Append("status, qtde_da_nota, lote_seq, seq_referencia, seq_controle, data_fabricacao, ")
                    .Append("preco_consumidor) VALUES ");


                // Begun before the sequence reads and the insert, so the insert is committed or
                // rolled back as one unit with the commit below.
                InicieTransacao();
                // With an empty list nothing is queried or executed and the transaction is simply
                // committed; without this check the statement would end in a bare VALUES with no
                // tuples.
                if (listaLancamentoAutomaticos.Any())
                {
                    // A scratch entry that only carries the values shared by the batch; its
                    // sequenciReferencia of 0 is what gives every stored row seq_referencia 0.
                    ILancamentoAutomatico lancamento = CriadorDominioDoProblemaLancamentoAutomatico.CrieLancamentoAutomatico();
                    lancamento.sequenciReferencia = 0;

                    // Read once per call, so all rows of one batch share the same seq_controle.
                    var seq_controle = ObtenhaComando("SELECT NEXTVAL('movimento_seq_lote_controle');").ObtenhaValorUnico();
                    lancamento.seqControle = Convert.ToInt32(seq_controle);

                    foreach (ILancamentoAutomatico lancamentoAutomatico in listaLancamentoAutomaticos)
                    {
                        // One sequence round trip per entry gives each row its own lote_seq.
                        var lote_seq = ObtenhaComando("SELECT NEXTVAL('movimento_lote_seq');").ObtenhaValorUnico();
                        lancamento.loteSequencia = Convert.ToInt32(lote_seq);

                        lancamentoAutomatico.sequenciReferencia = lancamento.sequenciReferencia;
                        lancamentoAutomatico.loteSequencia = lancamento.loteSequencia;
                        lancamentoAutomatico.seqControle = lancamento.seqControle;

                        // Each entry becomes one "(...)," tuple. Text values go through
                        // LiteralTexto, while numbers are written in the invariant
                        // culture.
                        sql.Append("(" + lancamentoAutomatico.Empresa.ToString()
                                        + ", " + lancamentoAutomatico.codigoFornecedor.ToString()
                                        + ", " + lancamentoAutomatico.codigoCliente.ToString()
                                        + ", " + lancamentoAutomatico.numeroPedido.ToString()
                                        + ", '" + (String.Format(lancamentoAutomatico.dataEmissao.ToString("yyyy-MM-dd")))
                                        + "', " + lancamentoAutomatico.sequencia.ToString()
                                        + ", " + lancamentoAutomatico.codigoProduto
                                        + ", " + lancamentoAutomatico.numeroLote
                                        + ", '" + String.Format(lancamentoAutomatico.dataVencimento.ToString("yyyy-MM-dd"))
                                        + "', " + Convert.ToString(lancamentoAutomatico.quantidadeEntrada, CultureInfo.InvariantCulture)
                                        + ", " + Convert.ToString(lancamentoAutomatico.quantidadeSaida, CultureInfo.InvariantCulture)
                                        + ", " + Convert.ToString(lancamentoAutomatico.quantidadeAtual, CultureInfo.InvariantCulture)
                                        + ", " + lancamentoAutomatico.codigoUsuario.ToString()
                                        + ", '" + (String.Format(lancamentoAutomatico.dataEmissao.ToString("yyyy-MM-dd")))
                                        + "', '" + LiteralTexto(lancamentoAutomatico.horaEmissao)
                                        + "', '" + LiteralTexto(lancamentoAutomatico.status)
                                        + "', " + Convert.ToString(lancamentoAutomatico.quantidadeDaNota, CultureInfo.InvariantCulture)
                                        + ", " + lancamentoAutomatico.loteSequencia.ToString()
                                        + ", " + lancamentoAutomatico.sequenciReferencia.ToString()
                                        + ", " + lancamentoAutomatico.seqControle.ToString()
                                        + ", '" + (String.Format(lancamentoAutomatico.dataFabricacao.ToString("yyyy-MM-dd")))
                                        + "', " + Convert.ToString(lancamentoAutomatico.precoConsumidor, CultureInfo.InvariantCulture) + "),");
                    }

                    // Drops the comma after the last tuple, so '...(a),(b),' becomes '...(a),(b)'
                    // before the semicolon; this holds only because the Any check guarantees at
                    // least one tuple.
                    sql.Remove(sql.Length - 1, 1);
                    sql.Append(";");

                    // All rows go in one statement, so a single bad row makes the whole batch
                    // fail.
                    ObtenhaComando(sql.ToString()).Execute();
                }

                AceiteTransacao();
            } 
            catch(Exception excessao)
            {
                RejeiteTransacao();
                // When an inner exception exists, its innermost message is used alone; otherwise
                // the support note is appended to the outer message, because the concatenation
                // belongs only to the second branch of the conditional.
                throw new Exception(
                    (excessao.InnerException != null) ?
                    excessao.InnerException.GetBaseException().Message : excessao.Message + "caso o erro persista entre em contato com o suporte \r\nda Pelririo Sistemas");
            }
        }

        /// <summary>
        /// Prepares a value for use between single quotes in SQL: null becomes an empty string and
        /// each quote is doubled, so a'b becomes a''b; the caller adds the surrounding quotes.
        /// </summary>
        private static string LiteralTexto(object valor)
        {
            return (valor == null ? string.Empty : valor.ToString()).Replace("'", "''");
        }

        /// <summary>
        /// COALESCE makes an empty table yield 0 rather than NULL, so the single row always carries
        /// a number; the fresh entry object only holds the value until it is returned.
        /// </summary>
        public int ObtenhaSequenciaReferencia()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("(SELECT COALESCE(MAX(seq_referencia), 0) AS seq_referencia FROM  movimento_lote);");
            ILancamentoAutomatico lancamentoAutomatico = CriadorDominioDoProblemaLancamentoAutomatico.CrieLancamentoAutomatico();
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    lancamentoAutomatico.sequenciReferencia = cursor.ObtenhaInteiro("seq_referencia");
                }
            }
            return lancamentoAutomatico.sequenciReferencia;
        }

        public int ObtenhaSequencia()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("");
            ILancamentoAutomatico lancamentoAutomatico = CriadorDominioDoProblemaLancamentoAutomatico.CrieLancamentoAutomatico();
            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    lancamentoAutomatico.sequencia = cursor.ObtenhaInteiro("sequencia");
                }
            }
            return (lancamentoAutomatico.sequencia + 1);
        }
    }
}
