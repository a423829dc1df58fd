/*
 * Stores and reads NFS-e control rows in tb_central_nfse, each tied to an outgoing invoice header
 * through fk_movimento_cabecalho_nota_fiscal_saida. Every operation builds its SQL by string
 * concatenation and runs it through the inherited ObtenhaComando. Inserir and Alterar catch
 * execution errors and publish them as a FALHA message instead of rethrowing. Excluir reads the
 * row before deleting it so it still has the invoice sequence, then can cancel and remove that
 * invoice. All reads map rows through ObtenhaBmoCentralNfse, which also loads the company through
 * the company facade for each row.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.Enumeradores;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.DominioProblema;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    public class MapeadorCentralNfse : MapeadorAbstrato, IMapeadorCentralNfse
    {
        /// <summary>
        /// Empty override of the base setup hook; this mapper needs no initialization.
        /// </summary>
        protected override void iniciar()
        {

        }

        /// <summary>
        /// Writes five columns and leaves out pk_central_nfse, so the domain's Codigo is not
        /// written and is not read back after the insert.
        /// </summary>
        public void Inserir(ICentralNfse dominio)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO tb_central_nfse ");
            sql.Append("(fk_movimento_cabecalho_nota_fiscal_saida,status_envio,ultimo_erro,codigo_verificacao,fk_empresa) ");
            sql.Append("VALUES (");
            sql.Append(dominio.CodMovimentCabecalhoNotaFiscalSaida.ToString() + ",");
            // The status is cast to its enumerator base so that the numeric Id is stored instead
            // of the object.
            sql.Append(((EnumeradorAbstrato<EStatusEnvioNfse>)dominio.StatusEnvio).Id + ",");
            // The last error is cleaned by TrateStringUltimoErro instead of having its quotes
            // doubled like the verification code below.
            sql.Append("'" + TrateStringUltimoErro(dominio.UltimoErro) + "',");
            // A null verification code is stored as an empty string, and single quotes are
            // doubled, so O'X is written as 'O''X'.
            sql.Append("'" + (dominio.CodigoVerificacao ?? "").Replace("'", "''") + "',");
            // Empresa and StatusEnvio are read while the SQL is built, outside the try, so a null
            // there throws to the caller instead of being published.
            sql.Append(dominio.Empresa.Codigo);
            sql.Append(")");

            // Only execution failures are caught; the caller gets no error, just the FALHA message
            // shown through GerenciadorMensagem.
            try
            {
                ObtenhaComando(sql.ToString()).Execute();
            }
            catch (Exception ex)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("SABRE Nota Fiscal de Serviço Eletrônica", "Ocorreu um erro ao registrar a transação: " + ex.Message, EnumeradorTipoMensagem.FALHA);
            }
            
        }

        /// <summary>
        /// Removes special characters first and then accents from the text before it goes into the
        /// SQL literal.
        /// </summary>
        private string TrateStringUltimoErro(string valor)
        {
            return UtilitarioTexto.RemoverAcentos(UtilitarioTexto.RemoverCaracteresEspeciais(valor));
        }

        /// <summary>
        /// Deletes the control row and, when excluirMovimentacao is set, also cancels the invoice
        /// and deletes its items and header.
        /// </summary>
        public void Excluir(long codigo, bool excluirMovimentacao, bool vendaOcorreuHoje)
        {
            // The row is read before it is deleted because its
            // fk_movimento_cabecalho_nota_fiscal_saida is needed after the DELETE.
            ICentralNfse central = Localizar(codigo);

            // An unknown code is ignored silently, and no cancellation or deletion happens.
            if (central == null) { return; }

            string sql = "DELETE FROM tb_central_nfse WHERE pk_central_nfse = " + codigo;
            // No try or transaction here, so a failure at any step throws and leaves the steps
            // already run in place.
            ObtenhaComando(sql).Execute();

            if (excluirMovimentacao)
            {
                // vendaOcorreuHoje is passed unchanged to the legacy cancellation mapper before
                // the invoice rows are removed.
                GetMapeadorCancelamento().CancelarNotaServico(central.CodMovimentCabecalhoNotaFiscalSaida, vendaOcorreuHoje);

                // Items go first, then the header, both matched on the same sequencia value.
                sql = "DELETE FROM movimento_nota_fiscal_saida WHERE sequencia = " + central.CodMovimentCabecalhoNotaFiscalSaida;
                ObtenhaComando(sql).Execute();

                sql = "DELETE FROM movimento_cabecalho_nota_fiscal_saida WHERE sequencia = " + central.CodMovimentCabecalhoNotaFiscalSaida;
                ObtenhaComando(sql).Execute();
            }
        }

        /// <summary>
        /// Overwrites all five data columns of the row whose pk_central_nfse equals dominio.Codigo;
        /// a code that matches no row updates nothing and raises no error.
        /// </summary>
        public void Alterar(ICentralNfse dominio)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE tb_central_nfse SET ");
            sql.Append("fk_movimento_cabecalho_nota_fiscal_saida = " + dominio.CodMovimentCabecalhoNotaFiscalSaida + ", ");
            sql.Append("status_envio = " + ((EnumeradorAbstrato<EStatusEnvioNfse>)dominio.StatusEnvio).Id + ", ");
            sql.Append("ultimo_erro = '" + TrateStringUltimoErro(dominio.UltimoErro) + "', ");
            sql.Append("codigo_verificacao = '" + (dominio.CodigoVerificacao ?? "").Replace("'", "''") + "', ");
            sql.Append("fk_empresa = " + dominio.Empresa.Codigo + " ");
            sql.Append("WHERE pk_central_nfse = " + dominio.Codigo);

            try
            {
                ObtenhaComando(sql.ToString()).Execute();
            }
            catch (Exception ex)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("SABRE Nota Fiscal de Serviço Eletrônica", "Ocorreu um erro ao registrar a transação: " + ex.Message, EnumeradorTipoMensagem.FALHA);
            }            
        }

        /// <summary>
        /// Returns null when no row has this key.
        /// </summary>
        public ICentralNfse Localizar(long codigo)
        {
            string sql = "SELECT * FROM tb_central_nfse WHERE pk_central_nfse = " + codigo;
            return ObtenhaResultado(sql.ToString());
        }
        
        /// <summary>
        /// Maps only the first row and ignores any others; the using block disposes the cursor even
        /// on the early return.
        /// </summary>
        private ICentralNfse ObtenhaResultado(string sql)
        {
            using (ICursor cursor = ObtenhaComando(sql).ObtenhaCursor())
            {
                if (cursor.Proximo())
                {
                    return ObtenhaBmoCentralNfse(cursor);
                }
            }
            return null;
        }

        /// <summary>
        /// Filters on the invoice header's emission date, inclusive at both ends, and on the
        /// header's empresa, not on fk_empresa. Control rows without a matching header are left out
        /// by the inner join.
        /// </summary>
        public IList<ICentralNfse> ObtenhaTodosPorPeriodo(string dataInicial, string dataFinal,long empresa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_central_nfse ct ");
            sql.Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida mov on mov.sequencia = ct.fk_movimento_cabecalho_nota_fiscal_saida ");
            sql.Append("WHERE mov.data_de_emissao BETWEEN ");
            // The dates go in as text, so their format must match what the database compares; a
            // null date becomes ''.
            sql.Append("'" + (dataInicial ?? "").Replace("'", "''") + "' AND ");
            sql.Append("'" + (dataFinal ?? "").Replace("'", "''") + "' AND ");
            sql.Append("mov.empresa = " + empresa);
            return ObtenhaListaDoResultado(sql);
        }

        /// <summary>
        /// Returns an empty list, not null, when the query yields no rows.
        /// </summary>
        private List<ICentralNfse> ObtenhaListaDoResultado(StringBuilder sql)
        {
            List<ICentralNfse> list = new List<ICentralNfse>();
            using (ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor())
            {
                while (cursor.Proximo())
                {
                    list.Add(ObtenhaBmoCentralNfse(cursor));
                }
            }

            return list;
        }

        /// <summary>
        /// Matches by invoice number within a company and returns the first matching row, or null.
        /// </summary>
        public ICentralNfse ObtenhaPorNumeroNf(long numeroNf, long empresa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_central_nfse ct ");
            sql.Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida mov on mov.sequencia = ct.fk_movimento_cabecalho_nota_fiscal_saida ");
            sql.Append("WHERE mov.numero_nf = " + numeroNf + " ");
            sql.Append("AND mov.empresa = " + empresa);
            return ObtenhaResultado(sql.ToString());
        }

        /// <summary>
        /// Returns the 30 most recent rows of the given company.
        /// </summary>
        public IList<ICentralNfse> ObtenhaUltimas30Transacoes(long empresa)
        {
            // Recency is the header's data_de_emissao in descending order, and LIMIT caps the
            // result at 30 rows.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_central_nfse ct ");
            sql.Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida mov on mov.sequencia = ct.fk_movimento_cabecalho_nota_fiscal_saida ");
            sql.Append("WHERE mov.empresa = " + empresa + " ");
            sql.Append("ORDER BY data_de_emissao DESC LIMIT 30");
            return ObtenhaListaDoResultado(sql);
        }

        /// <summary>
        /// Today is taken from the local clock as yyyy-MM-dd and compared for equality with the
        /// header emission date.
        /// </summary>
        public IList<ICentralNfse> ObtenhaTransacoesDeHoje(long empresa)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_central_nfse ct ");
            sql.Append("INNER JOIN movimento_cabecalho_nota_fiscal_saida mov on mov.sequencia = ct.fk_movimento_cabecalho_nota_fiscal_saida ");
            sql.Append("WHERE data_de_emissao = '" + DateTime.Now.ToString("yyyy-MM-dd") + "' ");
            sql.Append("AND mov.empresa = " + empresa);
            return ObtenhaListaDoResultado(sql);
        }

        /// <summary>
        /// Returns the pending rows of the given company.
        /// </summary>
        public IList<ICentralNfse> ObtenhaTransacoesPendentes(long empresa)
        {
            // Unlike the other list queries, this one filters on the row's own fk_empresa and has
            // no join, so pending rows are returned even when their invoice header is missing.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM tb_central_nfse ");
            sql.Append("WHERE status_envio = " + ((EnumeradorAbstrato<EStatusEnvioNfse>)EStatusEnvioNfse.Pendente).Id + " ");
            sql.Append("AND fk_empresa = " + empresa);
            return ObtenhaListaDoResultado(sql);
        }

        /// <summary>
        /// Status comes back from its stored integer Id through ObtenhaItem. The company lookup
        /// runs once per row, so a list of 30 rows makes 30 facade queries.
        /// </summary>
        private ICentralNfse ObtenhaBmoCentralNfse(ICursor dr)
        {
            ICentralNfse central = CriadorConceitosMovimentacao.CrieCentralNfse();
            central.Codigo = dr.ObtenhaLongo("pk_central_nfse");
            central.CodMovimentCabecalhoNotaFiscalSaida = dr.ObtenhaLongo("fk_movimento_cabecalho_nota_fiscal_saida");
            central.Empresa = GetFachadaEmpresa().Consultar(dr.ObtenhaLongo("fk_empresa"));
            central.StatusEnvio = EnumeradorAbstrato<EStatusEnvioNfse>.ObtenhaItem(dr.ObtenhaInteiro("status_envio"));
            central.UltimoErro = dr.ObtenhaString("ultimo_erro");
            central.CodigoVerificacao = dr.ObtenhaString("codigo_verificacao");
            return central;
        }

        /// <summary>
        /// Creates a new mapper instance through the creator on every call.
        /// </summary>
        private IMapeadorMovimentoCancelamentoLegado GetMapeadorCancelamento()
        {
            return CriadorMapeadorMovimentacao.CrieMapeadorMovimentoCancelamentoLegado();
        }

        private IFachadaEmpresa GetFachadaEmpresa()
        {
            return CriadorFachadaEmpresa.CrieFachadaEmpresa();
        }

    }

}
