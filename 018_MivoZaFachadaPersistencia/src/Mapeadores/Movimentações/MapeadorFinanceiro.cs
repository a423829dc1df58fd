/*
 * Writes accounts-receivable titles and cash movements to the database by building SQL text and
 * running it through the base mapper's command object. To settle a title, the code inserts it into
 * duplicatas_baixadas under a new sequence number, copies the duplicata_receber row into
 * duplicata_receber_exclusao and stamps it, deletes the link rows and the receivable row, and
 * writes a log entry. When the title was not found, a pending row is created first so that the
 * same path can run. Cash movements go to movimento_caixa or movimento_caixa_geral. The ledger
 * inserts locate their parent rows through MAX(...) subqueries, so they depend on the order in
 * which they run. The notification query picks pending or settled titles whose chosen date lies a
 * set number of days from today.
 */
namespace MivoZa.FachadaPersistencia.Mapeadores.Movimentações {
    
    using GalraRex.DominioProblema.Cadastros;
    using GalraRex.DominioProblema.Contabil;
    using GalraRex.DominioProblema.Financeiro;
    using GalraRex.DominioProblema.Papel;
    using GalraRex.FachadaPersistencia.Fachadas;
    using GalraRex.FachadaPersistencia.Fachadas.Contabil;
    using MivoZa.DominioProblema.Entidades;
    using MivoZa.DominioProblema.Enumeradores;
    using MivoZa.DominioProblema.Movimentações;
    using JalteTia.DominioProblema;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;
    using JalteTia.Seguranca.Contexto;
    using JalteTia.Seguranca.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Text;
    
    
    /// <summary>
    /// Mapper that gets commands, transactions and password logging from MapeadorAbstrato. Every
    /// method that returns Retorno catches exceptions and turns them into a false Retorno carrying
    /// the exception message. The multi-step methods stop at the first failed step, but they do not
    /// undo statements that already ran.
    /// </summary>
    public class MapeadorFinanceiro : MapeadorAbstrato {
        
        #region Métodos Construtores
        /// <summary>
        /// Nothing is prepared here, because each method builds its own SQL text and cursors when
        /// it is called.
        /// </summary>
        protected override void iniciar() {
        }
        #endregion
        #region Método para Criar registros no Banco de Dados
        /// <summary>
        /// Prepara um valor textual para uso entre aspas simples no comando SQL
        /// </summary>
        /// <param name="valor">Valor a ser preparado</param>
        /// <returns>Texto com as aspas simples duplicadas</returns>
        private static string TextoSql(object valor) {
            // Every text value passes through this before it is placed between single quotes in a
            // statement. Doubling the quote keeps the literal intact, so d'Agua becomes d''Agua.
            // Convert.ToString turns a null into an empty string, so a null text field is written
            // as ''.
            return Convert.ToString(valor).Replace("'", "''");
        }
        /// <summary>
        /// Inicia uma Transação
        /// </summary>
        public void IniciarTransacao() {
            // None of the methods in this class opens or closes a transaction. A caller that needs
            // a whole settlement or ledger posting to succeed or fail as one unit must call
            // IniciarTransacao first, and then call AceitarTranscao or RejeitarTransacao depending
            // on the Retorno it gets back.
            base.InicieTransacao();
        }
        /// <summary>
        /// Aceita a Transação
        /// </summary>
        public void AceitarTranscao() {
            base.AceiteTransacao();
        }
        /// <summary>
        /// Cancela a Transação
        /// </summary>
        public void RejeitarTransacao() {
            base.RejeiteTransacao();
        }
        /// <summary>
        /// Cria registro de amarreção entre o tipo de documento e o título financeiro
        /// </summary>
        /// <param name="objeto">Título Financeiro</param>
        /// <param name="numeroDocumento">Número do Documento</param>
        private Retorno CriarRegistroAmarracao(TituloFinanceiro objeto, long numeroDocumento, bool pendente) {
            // Writes one row that links a title to its document type and company.
            // CriarRegistroPendente calls it with pendente true, so the number goes in
            // fk_titulo_receber and points at duplicata_receber. CriarRegistroBaixado calls it
            // with false, so the number goes in fk_titulo_recebido and points at
            // duplicatas_baixadas.
            try {
                StringBuilder campos = new StringBuilder();
                StringBuilder valores = new StringBuilder();
                StringBuilder sql = new StringBuilder();
                if(pendente)
                    campos.Append("fk_empresa, fk_tipo_documento_receber, fk_titulo_receber");
                else
                    campos.Append("fk_empresa, fk_tipo_documento_receber, fk_titulo_recebido");
                valores.Append(objeto.CodigoEmpresa.ToString() + ",");
                valores.Append(objeto.CodigoTipoDocumento.ToString() + ",");
                // The document number is the last value, so no trailing comma follows it. The
                // three values must stay in the same order as the three columns chosen above.
                valores.Append(numeroDocumento);
                sql.Append("INSERT INTO tb_tipo_documento_titulo ");
                sql.Append("(" + campos.ToString() + ") ");
                sql.Append("VALUES(" + valores.ToString() + ")");
                base.ObtenhaComando(sql.ToString()).Execute();
                return new Retorno(true);
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        private Retorno ExcluirRegistroAmarracao(long numeroDocumento) {
            try {
                // Removes every link row whose fk_titulo_receber holds this number. Rows that link
                // a settled title through fk_titulo_recebido are left untouched.
                // ExcluirRegistroReceber calls this before deleting the receivable row itself.
                base.ObtenhaComando("DELETE FROM tb_tipo_documento_titulo WHERE fk_titulo_receber = " + numeroDocumento.ToString()).Execute();
                return new Retorno(true);
            }
            catch(Exception e){
                return new Retorno(false, e.Message);
            }
        }
        /// <summary>
        /// Cria registro do título como pendente de pagamento
        /// </summary>
        /// <param name="objeto">Título Financeiro</param>
        /// <returns>Retorno da Operação</returns>
        private Retorno CriarRegistroPendente(TituloFinanceiro objeto) {
            // Inserts a new pending title into duplicata_receber and links it to its document
            // type. On success the Retorno carries the new document number, which the caller reads
            // as CodigoRegistro.
            try {
                StringBuilder campos = new StringBuilder();
                StringBuilder valores = new StringBuilder();
                StringBuilder sql = new StringBuilder();
                #region Sequência geral de títulos a receber
                {
                    // The number comes from a PostgreSQL sequence before the insert. In
                    // PostgreSQL, nextval is not rolled back, so a failed insert leaves a gap in
                    // the numbering. The same number is used for the row and for its link row.
                    ICursor cursor = base.ObtenhaComando("SELECT nextval('duplicata_receber_numero_do_documento_seq') AS ultimocodigo").ObtenhaCursor();
                    cursor.Proximo();
                    long ultimoCodigo = cursor.ObtenhaLongo("ultimocodigo");
                    cursor.Dispose();
                    // These names are matched by position to the values appended below. A column
                    // added or moved here needs its value added or moved at the same place in the
                    // value list, or values will land in the wrong columns.
                    campos.Append("numero_do_documento,empresa,tipo_de_documento,nome_do_documento,codigo_do_cliente,nome_do_cliente,codigo_emitido,nome_emitido,codigo_portador,");
                    campos.Append("nome_portador,data_de_entrada,data_de_emissao,numero_da_duplicata,agencia,banco,data_do_vencimento,data_prorrogado,");
                    campos.Append("data_previsao,valor_do_vencimento,saldo,valor_juros,numero_da_nf,serie_nf,vendedor,perdidos,observacoes,codigo_fornecedor,");
                    campos.Append("nome_fornecedor,data_remessa,descontados,codigo_usuario,nome_usuario,data,time,liquidacao_titulos,cgc_terceiro,codigo_conveniado,");
                    campos.Append("nome_conveniado,comissao,data_pgto_comissao,impresso,numero_pedido,nosso_numero,sequencia_nf,conta_corrente");
                    valores.Append(ultimoCodigo.ToString() + ",");
                    valores.Append(objeto.CodigoEmpresa.ToString() + ",");
                    valores.Append(objeto.CodigoTipoDocumento.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeTipoDocumento) + "',");
                    valores.Append(objeto.Cliente.Codigo.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.Cliente.Nome) + "',");
                    valores.Append(objeto.CodigoEmitido.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeEmitido) + "',");
                    valores.Append(objeto.CodigoPortador.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomePortador) + "',");
                    // Dates are written as yyyy-MM-dd literals, so the result does not depend on
                    // the current culture's date format.
                    valores.Append("'" + objeto.DataEntrada.ToString("yyyy-MM-dd") + "',");
                    valores.Append("'" + objeto.DataEmissao.ToString("yyyy-MM-dd") + "',");
                    valores.Append("'" + TextoSql(objeto.NumeroDuplicata) + "',");
                    valores.Append("'" + TextoSql(objeto.Agencia) + "',");
                    valores.Append("'" + TextoSql(objeto.Banco) + "',");
                    valores.Append("'" + objeto.DataVencimento.ToString("yyyy-MM-dd") + "',");
                    valores.Append("'" + objeto.DataProrrogado.ToString("yyyy-MM-dd") + "',");
                    valores.Append("'" + objeto.DataPrevisao.ToString("yyyy-MM-dd") + "',");
                    // Under a culture that uses a decimal comma, double.ToString gives text such
                    // as 1234,5. Replacing the comma turns it into 1234.5, which SQL reads as a
                    // number and not as two separate values.
                    valores.Append(objeto.ValorVencimento.ToString().Replace(",", ".") + ",");
                    valores.Append(objeto.Saldo.ToString().Replace(",", ".") + ",");
                    valores.Append(objeto.ValorJuros.ToString().Replace(",", ".") + ",");
                    valores.Append("'" + TextoSql(objeto.NumeroNF) + "',");
                    valores.Append("'" + TextoSql(objeto.SerieNF) + "',");
                    valores.Append(objeto.CodigoVendedor.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.Perdidos) + "',");
                    valores.Append("'" + TextoSql(objeto.Observacoes) + "',");
                    valores.Append(objeto.CodigoFornecedor.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeFornecedor) + "',");
                    valores.Append("'" + objeto.DataRemessa.ToString("yyyy-MM-dd") + "',");
                    valores.Append(objeto.Descontados.ToString() + ",");
                    valores.Append(objeto.CodigoUsuario.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeUsuario) + "',");
                    // The data and time columns both come from DataAtualizacao. The time uses the
                    // culture's short time pattern, so seconds are dropped; 14:05:37 is written as
                    // 14:05 under a 24-hour culture.
                    valores.Append("'" + objeto.DataAtualizacao.ToString("yyyy-MM-dd") + "',");
                    valores.Append("'" + objeto.DataAtualizacao.ToShortTimeString() + "',");
                    valores.Append(objeto.LiquidacaoTitulos.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.CgcTerceiro) + "',");
                    valores.Append(objeto.CodigoConveniado.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeConveniado) + "',");
                    valores.Append("'" + TextoSql(objeto.Comissao) + "',");
                    valores.Append("'" + objeto.DataPagamentoComissao.ToString("yyyy-MM-dd") + "',");
                    valores.Append("'" + TextoSql(objeto.Impresso) + "',");
                    valores.Append(objeto.NumeroPedido.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NossoNumero) + "',");
                    valores.Append(objeto.SequenciaNF.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.ContaCorrente) + "'");
                    sql.Append("INSERT INTO duplicata_receber ");
                    sql.Append("(" + campos.ToString() + ") ");
                    sql.Append("VALUES(" + valores.ToString() + ")");
                    base.ObtenhaComando(sql.ToString()).Execute();
                    // The link row uses the same sequence number with pendente set to true. When
                    // the link fails, its Retorno, holding the error message, goes back to the
                    // caller in place of the new number.
                    Retorno ret = CriarRegistroAmarracao(objeto, ultimoCodigo, true);
                    if(ret.Status)
                        return new Retorno(true, ultimoCodigo);
                    else
                        return ret;
                }
                #endregion
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        /// <summary>
        /// Cria registro do título financeiro na tabela de títulos baixados
        /// </summary>
        /// <param name="objeto">Título Financeiro</param>
        /// <returns>Retorno da Operação</returns>
        private Retorno CriarRegistroBaixado(TituloFinanceiro objeto) {
            // Inserts the settled copy of a title into duplicatas_baixadas under a number from its
            // own sequence, and links that row to the document type through fk_titulo_recebido. On
            // success the Retorno carries the new number.
            try {
                StringBuilder campos = new StringBuilder();
                StringBuilder valores = new StringBuilder();
                StringBuilder sql = new StringBuilder();
                #region Sequência geral de títulos baixados
                {
                    ICursor cursor = base.ObtenhaComando("SELECT nextval('duplicatas_baixadas_numero_do_documento_seq') AS ultimocodigo").ObtenhaCursor();
                    cursor.Proximo();
                    long ultimoCodigo = cursor.ObtenhaLongo("ultimocodigo");
                    cursor.Dispose();
                    // The column order differs from the pending insert: banco comes before agencia
                    // here, and tipo_de_documento appears further down. Each value below follows
                    // this order, not the order used in CriarRegistroPendente.
                    campos.Append("numero_do_documento,empresa,codigo_do_cliente,nome_do_cliente,codigo_emitido,nome_emitido,codigo_portador,");
                    campos.Append("nome_portador,data_de_entrada,data_de_emissao,numero_da_duplicata,banco,agencia,data_do_vencimento,valor_do_vencimento,");
                    campos.Append("saldo,data_do_pagamento,valor_pago,valor_dos_juros,numero_nf,serie_nf,tipo_de_documento,nome_documento,vendedor,");
                    campos.Append("perdidos,numero_movimento_caixa,observacoes,codigo_fornecedor,nome_fornecedor,data_remessa,descontados,codigo_usuario,nome_usuario,");
                    campos.Append("data,time,liquidacao_titulos,cgc_terceiro,desconto,seq_duplicata_receber,codigo_conveniado,nome_conveniado,numero_pedido,");
                    campos.Append("nosso_numero,comissao,data_pgto_comissao,sequencia_nf,sequencia_dev,conta_corrente");
                    valores.Append(ultimoCodigo.ToString() + ",");
                    valores.Append(objeto.CodigoEmpresa.ToString() + ",");
                    valores.Append(objeto.Cliente.Codigo.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.Cliente.Nome) + "',");
                    valores.Append(objeto.CodigoEmitido.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeEmitido) + "',");
                    valores.Append(objeto.CodigoPortador.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomePortador) + "',");
                    valores.Append("'" + objeto.DataEntrada.ToString("yyyy-MM-dd") + "',");
                    valores.Append("'" + objeto.DataEmissao.ToString("yyyy-MM-dd") + "',");
                    valores.Append("'" + TextoSql(objeto.NumeroDuplicata) + "',");
                    valores.Append("'" + TextoSql(objeto.Banco) + "',");
                    valores.Append("'" + TextoSql(objeto.Agencia) + "',");
                    valores.Append("'" + objeto.DataVencimento.ToString("yyyy-MM-dd") + "',");
                    valores.Append(objeto.ValorVencimento.ToString().Replace(",", ".") + ",");
                    valores.Append(objeto.Saldo.ToString().Replace(",", ".") + ",");
                    valores.Append("'" + objeto.DataPagamento.ToString("yyyy-MM-dd") + "',");
                    valores.Append(objeto.ValorPago.ToString().Replace(",", ".") + ",");
                    valores.Append(objeto.ValorJuros.ToString().Replace(",", ".") + ",");
                    valores.Append("'" + TextoSql(objeto.NumeroNF) + "',");
                    valores.Append("'" + TextoSql(objeto.SerieNF) + "',");
                    valores.Append(objeto.CodigoTipoDocumento.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeTipoDocumento) + "',");
                    valores.Append(objeto.CodigoVendedor.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.Perdidos) + "',");
                    valores.Append(objeto.NumeroMovimentoCaixa.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.Observacoes) + "',");
                    valores.Append(objeto.CodigoFornecedor.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeFornecedor) + "',");
                    // An unset DateTime holds 0001-01-01, and a culture with a dd/MM/yyyy or
                    // MM/dd/yyyy short pattern prints it as 01/01/0001. In that case 1900-01-01 is
                    // written in its place. A set remittance date is written in ISO form.
                    if(objeto.DataRemessa.ToShortDateString() == "01/01/0001") {
                        valores.Append("'1900-01-01',");
                    }
                    else {
                        valores.Append("'" + objeto.DataRemessa.ToString("yyyy-MM-dd") + "',");
                    }
                    valores.Append(objeto.Descontados.ToString() + ",");
                    valores.Append(objeto.CodigoUsuario.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeUsuario) + "',");
                    valores.Append("'" + objeto.DataAtualizacao.ToString("yyyy-MM-dd") + "',");
                    valores.Append("'" + objeto.DataAtualizacao.ToShortTimeString() + "',");
                    valores.Append(objeto.LiquidacaoTitulos.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.CgcTerceiro) + "',");
                    valores.Append(objeto.Desconto.ToString().Replace(",", ".") + ",");
                    // This holds the duplicata_receber number the settled row came from.
                    // BaixarTituloNaoEncontrado sets it to the freshly created pending number.
                    // BaixarTitulo writes whatever value the caller placed on the title.
                    valores.Append(objeto.SequenciaDuplicataReceber.ToString() + ",");
                    valores.Append(objeto.CodigoConveniado.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NomeConveniado) + "',");
                    valores.Append(objeto.NumeroPedido.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.NossoNumero) + "',");
                    valores.Append("'" + TextoSql(objeto.Comissao) + "',");
                    // The same substitution as for the remittance date: a commission payment date
                    // that prints as the DateTime default is stored as 1900-01-01.
                    if(objeto.DataPagamentoComissao.ToShortDateString() == "01/01/0001") {
                        valores.Append("'1900-01-01',");
                    }
                    else {
                        valores.Append("'" + objeto.DataPagamentoComissao.ToString("yyyy-MM-dd") + "',");
                    }
                    valores.Append(objeto.SequenciaNF.ToString() + ",");
                    valores.Append(objeto.SequenciaDev.ToString() + ",");
                    valores.Append("'" + TextoSql(objeto.ContaCorrente) + "'");
                    sql.Append("INSERT INTO duplicatas_baixadas ");
                    sql.Append("(" + campos.ToString() + ") ");
                    sql.Append("VALUES(" + valores.ToString() + ")");
                    base.ObtenhaComando(sql.ToString()).Execute();
                    // The link is created with pendente false, so it points at the new
                    // duplicatas_baixadas number through fk_titulo_recebido.
                    Retorno ret = CriarRegistroAmarracao(objeto, ultimoCodigo, false);
                    if(ret.Status)
                        return new Retorno(true, ultimoCodigo);
                    else
                        return ret;
                }
                #endregion
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        /// <summary>
        /// Cria registro do título financeiro na tabela de duplicatas_receber_exclusão
        /// </summary>
        /// <param name="titulo">Título Financeiro</param>
        /// <returns>Retorno da Operação</returns>
        private Retorno CriarRegistroExclusao(TituloFinanceiro titulo) {
            try {
                StringBuilder sql = new StringBuilder();
                // INSERT ... SELECT * copies the receivable row column by column. This only works
                // while duplicata_receber_exclusao has the same columns in the same order as
                // duplicata_receber. It must run while the source row still exists, which is why
                // BaixarTitulo calls it before ExcluirRegistroReceber.
                sql.Append("INSERT INTO duplicata_receber_exclusao ");
                sql.Append("SELECT * FROM duplicata_receber ");
                sql.Append("WHERE numero_do_documento = " + titulo.NumeroDocumento.ToString());
                base.ObtenhaComando(sql.ToString()).Execute();
                sql = new StringBuilder();
                sql.Append("UPDATE duplicata_receber_exclusao SET ");
                // The archived copy is marked with perdidos 'RM' and stamped with the title's
                // notes, the user from the session credential and the local date and time. The
                // perdidos <> 'RM' condition keeps earlier archived copies of the same document
                // number, which already carry 'RM', from being stamped again.
                sql.Append("perdidos = 'RM',");
                sql.Append("observacoes = '" + TextoSql(titulo.Observacoes) + "',");
                // The user code and login come from the Credencial item in the current principal's
                // session, so a session holding that item must exist when this runs.
                sql.Append("codigo_usuario = " + ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo.ToString() + ",");
                sql.Append("nome_usuario = '" + TextoSql(ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Login) + "',");
                sql.Append("data = '" + DateTime.Now.ToString("yyyy-MM-dd") + "',");
                sql.Append("time = '" + DateTime.Now.ToShortTimeString() + "' ");
                sql.Append("WHERE numero_do_documento = " + titulo.NumeroDocumento.ToString());
                sql.Append(" AND perdidos <> 'RM'");
                base.ObtenhaComando(sql.ToString()).Execute();
                return new Retorno(true);
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        /// <summary>
        /// Exclui registro do título financeiro na tabela de duplicatas_receber
        /// </summary>
        /// <param name="numeroDocumento">Número do Documento</param>
        private Retorno ExcluirRegistroReceber(long numeroDocumento) {
            try {
                // Link rows are deleted before the receivable row they point to. When that
                // deletion fails, the receivable row is kept and the failure is returned
                // unchanged.
                Retorno ret = ExcluirRegistroAmarracao(numeroDocumento);
                if(ret.Status) {
                    base.ObtenhaComando("DELETE FROM duplicata_receber WHERE numero_do_documento = " + numeroDocumento.ToString()).Execute();
                    return new Retorno(true);
                }else{
                    return ret;
                }
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        /// <summary>
        /// Método para Baixar um título encontrado 
        /// </summary>
        /// <param name="titulo">Título que deseja baixar</param>
        /// <returns>Retorno do Método</returns>
        public Retorno BaixarTitulo(TituloFinanceiro titulo) {
            try {
                // The order matters. The settled row is written first, then the receivable row is
                // copied to the exclusion table while it still exists, then the receivable row and
                // its links are deleted, and the log is written last. Any failed step returns at
                // once, and the steps that already ran stay in place.
                Retorno retorno = CriarRegistroBaixado(titulo);
                // The settled row's number is saved here because the log call later replaces the
                // Retorno. It is put back at the end so the caller always receives the
                // duplicatas_baixadas number.
                long codigoRegistroBaixado = retorno.CodigoRegistro;
                if(!retorno.Status)
                    return retorno;
                retorno = CriarRegistroExclusao(titulo);
                if(!retorno.Status)
                    return retorno;
                retorno = ExcluirRegistroReceber(titulo.NumeroDocumento);
                if(!retorno.Status)
                    return retorno;
                retorno = base.GravarLogSenha(new LogSenha(DateTime.Now, "Baixa de título  " + titulo.NumeroDuplicata, "Baixa pelo retorno bancário"));
                retorno.CodigoRegistro = codigoRegistroBaixado;
                return retorno;
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        /// <summary>
        /// Método para Baixar um título não encontrado 
        /// </summary>
        /// <param name="titulo">Título que deseja baixar</param>
        /// <returns>Retorno do Método</returns>
        public Retorno BaixarTituloNaoEncontrado(TituloFinanceiro titulo) {
            try {
                // A title missing from duplicata_receber is created there first, so that the copy
                // and delete steps that follow have a source row. The new number becomes both
                // SequenciaDuplicataReceber and NumeroDocumento on the caller's object. The
                // settled row therefore references it, and the exclusion and delete steps target
                // it.
                Retorno ret = CriarRegistroPendente(titulo);
                if(!ret.Status)
                    return ret;
                titulo.SequenciaDuplicataReceber = ret.CodigoRegistro;
                titulo.NumeroDocumento = titulo.SequenciaDuplicataReceber;

                ret = CriarRegistroBaixado(titulo);
                long codigoRegistroBaixado = ret.CodigoRegistro;
                if(!ret.Status)
                    return ret;
                ret = CriarRegistroExclusao(titulo);
                if(!ret.Status)
                    return ret;
                ret = ExcluirRegistroReceber(titulo.NumeroDocumento);
                ret.CodigoRegistro = codigoRegistroBaixado;
                if(!ret.Status)
                    return ret;
                // The log text differs from BaixarTitulo so the two paths can be told apart. The
                // settled row's number is then attached to the log's Retorno.
                ret = base.GravarLogSenha(new LogSenha(DateTime.Now, "Baixa de título não encontrado  " + titulo.NumeroDuplicata, "Baixa pelo retorno bancário"));
                ret.CodigoRegistro = codigoRegistroBaixado;
                return ret;
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        /// <summary>
        /// Desconta um título
        /// </summary>
        /// <param name="numeroDocumento">Número do Documento</param>
        /// <param name="codigoPortador">Código do Portador</param>
        /// <param name="nomePortador">Nome do Portador</param>
        /// <returns>Retorno da Operação</returns>
        public Retorno DescontarTitulo(long numeroDocumento, long codigoPortador, string nomePortador) {
            // Marks an existing receivable as discounted by setting descontados to 1. It also
            // records the new bearer, sets the remittance and update dates to today, and stamps
            // the session user. It then writes a log entry, and the result of that log call is
            // returned as the method's result.
            try {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE duplicata_receber SET ");
                sql.Append("descontados = 1,");
                sql.Append("codigo_portador = " + codigoPortador.ToString() + ",");
                sql.Append("nome_portador = '" + TextoSql(nomePortador) + "',");
                sql.Append("data_remessa = '" + DateTime.Now.ToString("yyyy-MM-dd") + "',");
                sql.Append("data = '" + DateTime.Now.ToString("yyyy-MM-dd") + "',");
                sql.Append("time = '" + DateTime.Now.ToShortTimeString() + "',");
                sql.Append("codigo_usuario = '" + ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo.ToString() + "',");
                sql.Append("nome_usuario = '" + TextoSql(ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Login) + "'");
                sql.Append("WHERE numero_do_documento = " + numeroDocumento.ToString());
                base.ObtenhaComando(sql.ToString()).Execute();
                return base.GravarLogSenha(new LogSenha(DateTime.Now, "Desconto de título  " + numeroDocumento.ToString(), "Desconto pelo retorno bancário"));
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        /// <summary>
        /// Verifica se caixa já esta aberto
        /// </summary>
        /// <param name="caixa">Número do Caixa</param>
        /// <param name="empresa">Código da Empresa</param>
        /// <param name="data">Data da abertura do Caixa</param>
        /// <param name="usuario">Usuário de abertura do Caixa</param>
        /// <returns>True se o caixa esta aberto</returns>
        public bool VerificarCaixaDiarioAberto(long caixa, long empresa, DateTime data, long usuario) {
            // Returns true when at least one abertura_caixa row matches the register, the company,
            // the opening date and the user. The company is compared as quoted text. Only the
            // first row is read.
            ICursor cur = base.ObtenhaComando("SELECT * FROM abertura_caixa WHERE caixa = " + caixa.ToString() + " AND empresa = '" + empresa.ToString() + "' AND data_abertura = '" + data.ToString("yyyy-MM-dd") + "' AND codigo = " + usuario.ToString()).ObtenhaCursor();
            return cur.Proximo();
        }
        /// <summary>
        /// Obtém o próximo identificador do movimento do caixa
        /// </summary>
        /// <returns>Próximo identificador</returns>
        public long ObterProximoIdentificadorMovimentoDiario() {
            // Reserves the next diary-register movement number from its PostgreSQL sequence. Zero
            // is returned only when the query yields no row. CriarMovimentoCaixaDiario calls this
            // only for a movement whose Identificador is still zero.
            ICursor cur = base.ObtenhaComando("SELECT nextval('movimento_caixa_numero_identificador_seq') as sequencia").ObtenhaCursor();
            if(cur.Proximo()) {
                long sequencia = cur.ObtenhaLongo("sequencia");
                cur.Dispose();
                return sequencia;
            }
            cur.Dispose();
            return 0;
        }
        /// <summary>
        /// Obtém o próximo identificador do movimento do caixa geral
        /// </summary>
        /// <returns>Próximo identificador</returns>
        public long ObterProximoIdentificadorMovimentoGeral() {
            // Works like the diary version but draws from the general-register sequence.
            // CriarMovimentoCaixaGeral calls it for movements without an identifier.
            ICursor cur = base.ObtenhaComando("SELECT nextval('movimento_caixa_geral_numero_identificador_seq') as sequencia").ObtenhaCursor();
            if(cur.Proximo()) {
                long sequencia = cur.ObtenhaLongo("sequencia");
                cur.Dispose();
                return sequencia;
            }
            cur.Dispose();
            return 0;
        }
        /// <summary>
        /// Obtém o código da última abertura do caixa no dia
        /// </summary>
        /// <param name="caixa">Número do Caixa</param>
        /// <param name="empresa">Código da Empresa</param>
        /// <param name="data">Data</param>
        /// <param name="usuario">Usuário</param>
        /// <returns>Código da abertura do caixa</returns>
        private long ObterCodigoAberturaCaixa(long caixa, long empresa, DateTime data, long usuario) {
            // Finds the latest opening of the day in two queries. The first takes
            // MAX(hora_abertura) for the register, company, date and user. The second looks up the
            // primary key of the row with exactly that time. When several openings share that
            // time, the first row returned is used. When the second query finds nothing, the
            // result is 0.
            ICursor curHora = base.ObtenhaComando("SELECT MAX(hora_abertura) as hora_abertura FROM abertura_caixa WHERE caixa = " + caixa.ToString() + " AND empresa = '" + empresa.ToString() + "' AND data_abertura = '" + data.ToString("yyyy-MM-dd") + "' AND codigo = " + usuario.ToString()).ObtenhaCursor();
            curHora.Proximo();
            ICursor cur = base.ObtenhaComando("SELECT pk_aberturacaixa FROM abertura_caixa WHERE caixa = " + caixa.ToString() + " AND empresa = '" + empresa.ToString() + "' AND data_abertura = '" + data.ToString("yyyy-MM-dd") + "' AND hora_abertura = '" + curHora.ObtenhaString("hora_abertura") + "' AND codigo = " + usuario.ToString()).ObtenhaCursor();
            if(cur.Proximo()) {
                long retorno = cur.ObtenhaLongo("pk_aberturacaixa");
                cur.Dispose();
                return retorno;
            }
            cur.Dispose();
            return 0;
        }
        /// <summary>
        /// Cria registro de movimentação do caixa diario
        /// </summary>
        /// <param name="objeto">Movimento do Caixa diario</param>
        /// <returns>Retorno da Operação</returns>
        public Retorno CriarMovimentoCaixaDiario(MovimentoCaixa objeto) {
            try {
                StringBuilder campos = new StringBuilder();
                StringBuilder valores = new StringBuilder();
                StringBuilder sql = new StringBuilder();
                campos.Append("empresa,data,numero_identificador,caixa,codigo_responsavel,numero_do_movimento,numero_da_conta,");
                campos.Append("numero_da_conta_reduzida,digito_da_conta,credito_ou_debito,valor,especie,codigo_historico,");
                campos.Append("complemento_historico,data_de_emissao,data_do_vencimento,data_movimentacao,codigo_do_cliente,");
                campos.Append("nome_do_cliente,codigo_emitido,nome_emitido,tipo_documento,forma_contas,numero_da_duplicata,");
                campos.Append("valor_do_vencimento,saldo,tipo_de_lancamento,tipo_conta,serie_nota,caixa_fechado,");
                campos.Append("observacoes,relacao_pagar_receber,fk_aberturacaixa");

                // A nonzero Identificador set by the caller is kept. A zero one receives a fresh
                // sequence number, which is written back onto the object and returned in the
                // Retorno. This returned value is the kind of identifier
                // InserirMovimentacaoContabil expects in movimentacoesCaixa for a diary register.
                if(objeto.Identificador == 0)
                    objeto.Identificador = this.ObterProximoIdentificadorMovimentoDiario();

                valores.Append(objeto.CodigoEmpresa.ToString() + ",");
                valores.Append("'" + objeto.Data.ToString("yyyy-MM-dd") + "',");
                valores.Append(objeto.Identificador.ToString() + ",");
                valores.Append(objeto.Caixa.ToString() + ",");
                valores.Append(objeto.CodigoResponsavel.ToString() + ",");
                valores.Append(objeto.NumeroMovimento.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NumeroConta) + "',");
                valores.Append("'" + objeto.NumeroContaReduzida.ToString() + "',");
                valores.Append("'" + TextoSql(objeto.DigitoConta) + "',");
                valores.Append("'" + TextoSql(objeto.CreditoDebito) + "',");
                valores.Append(objeto.Valor.ToString().Replace(",", ".") + ",");
                valores.Append(objeto.Especie.ToString() + ",");
                valores.Append(objeto.CodigoHistorico.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.ComplementoHistorico) + "',");
                valores.Append("'" + objeto.DataEmissao.ToString("yyyy-MM-dd") + "',");
                valores.Append("'" + objeto.DataVencimento.ToString("yyyy-MM-dd") + "',");
                valores.Append("'" + objeto.DataMovimentacao.ToString("yyyy-MM-dd") + "',");
                valores.Append(objeto.CodigoCliente.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NomeCliente) + "',");
                valores.Append(objeto.CodigoEmitido.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NomeEmitido) + "',");
                valores.Append(objeto.TipoDocumento.ToString() + ",");
                valores.Append(objeto.FormaContas.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NumeroDuplicata) + "',");
                valores.Append(objeto.ValorVencimento.ToString().Replace(",", ".") + ",");
                valores.Append(objeto.Saldo.ToString().Replace(",", ".") + ",");
                valores.Append(objeto.TipoLancamento.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.TipoConta) + "',");
                valores.Append("'" + TextoSql(objeto.SerieNota) + "',");
                valores.Append("'" + TextoSql(objeto.CaixaFechado) + "',");
                valores.Append("'" + TextoSql(objeto.Observacoes) + "',");
                valores.Append(objeto.RelacaoPagarReceber.ToString()+",");
                // The opening key is looked up using the movement's register, company, date and
                // responsible user. When no opening matches, 0 is stored in fk_aberturacaixa.
                valores.Append(this.ObterCodigoAberturaCaixa(objeto.Caixa, objeto.CodigoEmpresa, objeto.Data, objeto.CodigoResponsavel));
                sql.Append("INSERT INTO movimento_caixa ");
                sql.Append("(" + campos.ToString() + ") ");
                sql.Append("VALUES(" + valores.ToString() + ")");
                base.ObtenhaComando(sql.ToString()).Execute();
                return new Retorno(true, objeto.Identificador);
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        /// <summary>
        /// Cria registro do movimento do caixa geral
        /// </summary>
        /// <param name="objeto">Movimento do Caixa geral</param>
        /// <returns>Retorno da  Operação</returns>
        public Retorno CriarMovimentoCaixaGeral(MovimentoCaixa objeto) {
            try {
                StringBuilder campos = new StringBuilder();
                StringBuilder valores = new StringBuilder();
                StringBuilder sql = new StringBuilder();
                campos.Append("codigo_empresa, nome_empresa, numero_identificador, data, caixa,codigo_banco, nome_banco, numero_do_movimento, numero_da_conta,");
                campos.Append("numero_da_conta_reduzida, digito_da_conta, credito_ou_debito,valor, especie, codigo_historico, complemento_historico, data_de_emissao,");
                campos.Append("data_do_vencimento, data_movimentacao, codigo_do_cliente, nome_do_cliente,codigo_emitido, nome_emitido, tipo_documento, forma_contas,");
                campos.Append("numero_da_duplicata,valor_do_vencimento, saldo, tipo_de_lancamento, tipo_conta, serie_nota,observacoes, seq_carteira, conta_partida,");
                campos.Append("nome_conta_partida,conciliado, centro_custo");

                if(objeto.Identificador == 0)
                    objeto.Identificador = this.ObterProximoIdentificadorMovimentoGeral();

                valores.Append(objeto.CodigoEmpresa.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NomeEmpresa) + "',");
                valores.Append(objeto.Identificador.ToString() + ",");
                valores.Append("'" + objeto.Data.ToString("yyyy-MM-dd") + "',");
                valores.Append(objeto.Caixa.ToString() + ",");
                // In the general register, the portador fields fill codigo_banco and nome_banco.
                // This table also stores the company name, the counterpart account and the cost
                // centre, and it has no link to a register opening.
                valores.Append(objeto.CodigoPortador.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NomePortador) + "',");
                valores.Append(objeto.NumeroMovimento.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NumeroConta) + "',");
                valores.Append("'" + objeto.NumeroContaReduzida.ToString() + "',");
                valores.Append("'" + TextoSql(objeto.DigitoConta) + "',");
                valores.Append("'" + TextoSql(objeto.CreditoDebito) + "',");
                valores.Append(objeto.Valor.ToString().Replace(",", ".") + ",");
                valores.Append(objeto.Especie.ToString() + ",");
                valores.Append(objeto.CodigoHistorico.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.ComplementoHistorico) + "',");
                valores.Append("'" + objeto.DataEmissao.ToString("yyyy-MM-dd") + "',");
                valores.Append("'" + objeto.DataVencimento.ToString("yyyy-MM-dd") + "',");
                valores.Append("'" + objeto.DataMovimentacao.ToString("yyyy-MM-dd") + "',");
                valores.Append(objeto.CodigoCliente.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NomeCliente) + "',");
                valores.Append(objeto.CodigoEmitido.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NomeEmitido) + "',");
                valores.Append(objeto.TipoDocumento.ToString() + ",");
                valores.Append(objeto.FormaContas.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NumeroDuplicata) + "',");
                valores.Append(objeto.ValorVencimento.ToString().Replace(",", ".") + ",");
                valores.Append(objeto.Saldo.ToString().Replace(",", ".") + ",");
                valores.Append(objeto.TipoLancamento.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.TipoConta) + "',");
                valores.Append("'" + TextoSql(objeto.SerieNota) + "',");
                valores.Append("'" + TextoSql(objeto.Observacoes) + "',");
                valores.Append(objeto.SeqCarteira.ToString() + ",");
                valores.Append(objeto.ContraPartida.ToString() + ",");
                valores.Append("'" + TextoSql(objeto.NomeContraPartida) + "',");
                valores.Append("'" + TextoSql(objeto.Conciliado) + "',");
                // The cost centre is the last value. It is appended with its default text form and
                // without quotes, so it has to print as a plain number.
                valores.Append(objeto.CentroCusto);
                sql.Append("INSERT INTO movimento_caixa_geral ");
                sql.Append("(" + campos.ToString() + ") ");
                sql.Append("VALUES(" + valores.ToString() + ")");
                base.ObtenhaComando(sql.ToString()).Execute();
                return new Retorno(true, objeto.Identificador);
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        #endregion

        #region Métodos para criar registros na movimentação contábil
        /// <summary>
        /// Verifica se o sistema esta preparado para receber movimentação contábil
        /// </summary>
        /// <returns>True caso esteja preparado, false caso o contrário</returns>
        private bool VerificarUtilizacaoContabil() {
            // Reads controlar_contabil from the first row of dados_impressora. When the table has
            // no row, the result is false, and InserirMovimentacaoContabil then writes nothing and
            // reports success.
            ICursor cur = base.ObtenhaComando("SELECT controlar_contabil FROM dados_impressora").ObtenhaCursor();
            if(cur.Proximo()) {
                bool retorno = cur.ObtenhaBoleano("controlar_contabil");
                cur.Dispose();
                return retorno;
            }
            else
                return false;
        }
        /// <summary>
        /// Insere movimento de Centros de Custo a partir do esquema
        /// </summary>
        /// <param name="esquema">Esquema de centros de custo da conta contábil</param>
        /// <param name="valor">Valor a ser distribuido</param>
        /// <returns>Retorno da Operação</returns>
        public Retorno InserirMovimentoCentrosCusto(List<EsquemaCentrosCusto> esquema, double valor) {
            try {
                // Splits valor across the scheme's cost centres, where Proporcao is a percentage.
                // Each row links to MAX(pk_movimento_conta_contabil), so this must run right after
                // inserting the ledger line being split. An empty scheme inserts nothing and still
                // returns success.
                int idx = 1;
                string valores = "";
                double baseCalculo = 0;
                double movimento = 0;

                while(idx <= esquema.Count) {
                    EsquemaCentrosCusto item = esquema[idx - 1];
                    // Every entry except the last takes valor times its percentage. The last one
                    // takes whatever remains, so the parts always add up to valor. For example,
                    // 100 with 30/30/40 gives 30, 30 and 40. With 50/40, the result is 50 and 50,
                    // because the last entry's own percentage is ignored.
                    if(idx == esquema.Count)
                        movimento = valor - baseCalculo;
                    else
                        movimento = valor * (item.Proporcao / 100);
                    baseCalculo = baseCalculo + movimento;
                    valores = "(SELECT MAX(pk_movimento_conta_contabil) FROM tb_movimento_conta_contabil)," + item.CentroCusto.Codigo.ToString() + "," + movimento.ToString().Replace(",", ".");
                    base.ObtenhaComando("INSERT INTO tb_movimento_centro_custo(fk_movimento_conta_contabil,fk_centro_custo,valor) VALUES (" + valores + ");").Execute();
                    idx++;
                }
                return new Retorno(true);
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// Insere movimentação contábil a partir da movimentação do título
        /// </summary>
        /// <param name="baixa">Objeto Baixa e Desconto com informações da movimentação</param>
        /// <param name="titulo">Título a ser baixado com informações da movimentação</param>
        /// <param name="movimentacoesCaixa">Lista com como os identificadores dos movimentos a caixa</param>
        /// <returns>Retorno da Operação</returns>
        public Retorno InserirMovimentacaoContabil(BaixaDescontoTitulos baixa, TituloFinanceiro titulo, List<long> movimentacoesCaixa) {
            try {
                // When ledger control is off, nothing is posted and the method returns a true
                // Retorno.
                if(VerificarUtilizacaoContabil()) {
                    FachadaConsultaCadastroGeral pesquisarCadastroGeral = new FachadaConsultaCadastroGeral();
                    Retorno ret = new Retorno();
                    // The ledger account comes from the client's registration. When it is missing
                    // or has an empty Conta, the default client account from ContasPadrao is used.
                    // If neither exists, the posting stops before anything is written.
                    Cliente clienteMovimento = pesquisarCadastroGeral.ObterCliente(titulo.Cliente.Codigo);
                    ContaContabil contaMovimento = pesquisarCadastroGeral.ObterContaContabil(clienteMovimento.ContaContabil);
                    ContasPadrao contasPadrao = new FachadaContasPadrao().ObterContasPadrao();
                    // Templates filled with String.Format. Each detail insert finds its parent
                    // through MAX(pk_movimento_contabil), so the header insert must come first.
                    // The history text uses the 0,0.00 format with the current culture, so 1234.5
                    // prints as 1,234.50 under a culture that groups with commas and uses a
                    // decimal point.
                    string sqlMovimentoContabil = "INSERT INTO tb_movimento_contabil(data_movimento,historico) VALUES('{0}','RECEBIMENTO DE TÍTULOS VALOR {1} DATA {2}');";
                    string sqlMovimentoFiscal = "INSERT INTO tb_movimento_fiscal_movimento_contabil(empresa,{0},tipo_movimento,fk_movimento_contabil) VALUES({1}, {2}, '{3}', (SELECT MAX(pk_movimento_contabil) FROM tb_movimento_contabil)); ";
                    string sqlMovimentoContaContabil = "INSERT INTO tb_movimento_conta_contabil(fk_movimento_contabil,fk_conta_contabil,empresa,tipo_movimento,valor) VALUES ((SELECT MAX(pk_movimento_contabil) FROM tb_movimento_contabil),'{0}',{1},'{2}',{3});";
                    double valorDebitar = 0;

                    if(contaMovimento == null || contaMovimento.Conta == "")
                        if(contasPadrao.ContaCliente != null && contasPadrao.ContaCliente.Conta != "")
                            contaMovimento = contasPadrao.ContaCliente;
                    if(contaMovimento == null || contaMovimento.Conta == "")
                        return new Retorno(false, "Conta do Cliente padrão não definida!");

                    // Amount debited to the cash or bearer account: the amount paid. For example,
                    // ValorPago 100, Taxas 2, Desconto 5 and ValorJuros 3 give a debit of 100.
                    valorDebitar = titulo.ValorPago;
                    // The header row is written before any detail row. The payment date appears
                    // twice: in ISO form for data_movimento, and as dd/MM/yyyy inside the history
                    // text.
                    this.ObtenhaComando(String.Format(sqlMovimentoContabil,titulo.DataPagamento.ToString("yyyy-MM-dd"),String.Format("{0:0,0.00}", valorDebitar),titulo.DataPagamento.ToString("dd/MM/yyyy"))).Execute();

                    // A diary-register settlement debits the default diary cash account and links
                    // each movement identifier with identificador_caixa_diario and type CD. Any
                    // other register type debits the bearer's ledger account and uses
                    // identificador_caixa_geral with type CG.
                    if(baixa.TipoCaixa == ETipoCaixa.Diario) {
                        if(contasPadrao.ContaCaixaDiario == null || contasPadrao.ContaCaixaDiario.Conta == "")
                            return new Retorno(false, "Conta de Caixa Diário padrão não definida!");
                        foreach(long identificadorMovimento in movimentacoesCaixa)
                        {
                            this.ObtenhaComando(String.Format(sqlMovimentoFiscal, "identificador_caixa_diario", titulo.CodigoEmpresa, identificadorMovimento, "CD")).Execute();
                        }
                        // The debit line is followed at once by its cost-centre split, because the
                        // split finds this line through MAX(pk_movimento_conta_contabil). Any
                        // insert placed between the two would receive the split instead.
                        this.ObtenhaComando(String.Format(sqlMovimentoContaContabil, contasPadrao.ContaCaixaDiario.Conta, titulo.CodigoEmpresa, "D", valorDebitar.ToString().Replace(",",".") )).Execute();
                        if(contasPadrao.ContaCaixaDiario.EsquemasCentrosCusto.Count > 0) {
                            ret = this.InserirMovimentoCentrosCusto(contasPadrao.ContaCaixaDiario.EsquemasCentrosCusto, valorDebitar);
                            if(!ret.Status)
                                return ret;
                        }
                    }
                    else {
                        // The bearer comes from the baixa, not from the title. Its ledger account
                        // must have a non-empty Conta, or the posting stops after the header row
                        // has already been written.
                        Portador portador = pesquisarCadastroGeral.ObterPortador(baixa.CodigoPortador);
                        ContaContabil contaPortador = pesquisarCadastroGeral.ObterContaContabil(portador.ContaContabil);
                        if(contaPortador == null || contaPortador.Conta == "")
                            return new Retorno(false, "Conta do Portador não definida!");
                        foreach(long identificadorMovimento in movimentacoesCaixa) {
                            this.ObtenhaComando(String.Format(sqlMovimentoFiscal, "identificador_caixa_geral", titulo.CodigoEmpresa, identificadorMovimento, "CG")).Execute();
                        }
                        this.ObtenhaComando(String.Format(sqlMovimentoContaContabil, contaPortador.Conta, titulo.CodigoEmpresa, "D", valorDebitar.ToString().Replace(",","."))).Execute();
                        if(contaPortador.EsquemasCentrosCusto.Count > 0) {
                            ret = this.InserirMovimentoCentrosCusto(contaPortador.EsquemasCentrosCusto, valorDebitar);
                            if(!ret.Status)
                                return ret;
                        }
                    }

                    // The client account is credited with what the payment clears. With ValorPago
                    // 100, ValorJuros 3, Desconto 5 and Taxas 2, the credit is (100 - 3) + 5 + 2 =
                    // 104. Adding the interest credit of 3 gives 107, which equals the debits 100
                    // + 5 + 2 when none of the amounts is negative.
                    valorDebitar = ((titulo.ValorPago - titulo.ValorJuros) + titulo.Desconto) + titulo.Taxas;
                    this.ObtenhaComando(String.Format(sqlMovimentoContaContabil, contaMovimento.Conta, titulo.CodigoEmpresa, "C", valorDebitar.ToString().Replace(",", "."))).Execute();
                    if(contaMovimento.EsquemasCentrosCusto.Count > 0) {
                        ret = this.InserirMovimentoCentrosCusto(contaMovimento.EsquemasCentrosCusto, valorDebitar);
                        if(!ret.Status)
                            return ret;
                    }
                    // Interest is credited to the account chosen on the baixa. Discount and bank
                    // fees are debited to their own accounts. Each line, and its cost-centre
                    // split, is written only when its amount is above zero.
                    if(titulo.ValorJuros > 0) {
                        ContaContabil contaJurosMulta = pesquisarCadastroGeral.ObterContaContabil(baixa.ContaJurosMulta);
                        this.ObtenhaComando(String.Format(sqlMovimentoContaContabil, contaJurosMulta.Conta, titulo.CodigoEmpresa, "C", titulo.ValorJuros.ToString().Replace(",", "."))).Execute();
                        if(contaJurosMulta.EsquemasCentrosCusto.Count > 0) {
                            ret = this.InserirMovimentoCentrosCusto(contaJurosMulta.EsquemasCentrosCusto, titulo.ValorJuros);
                            if(!ret.Status)
                                return ret;
                        }
                    }
                    if(titulo.Desconto > 0) {
                        ContaContabil contaDescontos = pesquisarCadastroGeral.ObterContaContabil(baixa.ContaDescontos);
                        this.ObtenhaComando(String.Format(sqlMovimentoContaContabil, contaDescontos.Conta, titulo.CodigoEmpresa, "D", titulo.Desconto.ToString().Replace(",", "."))).Execute();
                        if(contaDescontos.EsquemasCentrosCusto.Count > 0) {
                            ret = this.InserirMovimentoCentrosCusto(contaDescontos.EsquemasCentrosCusto, titulo.Desconto);
                            if(!ret.Status)
                                return ret;
                        }
                    }
                    if(titulo.Taxas > 0) {
                        ContaContabil contaTaxas = pesquisarCadastroGeral.ObterContaContabil(baixa.ContaTaxasBancarias);
                        this.ObtenhaComando(String.Format(sqlMovimentoContaContabil, contaTaxas.Conta, titulo.CodigoEmpresa, "D", titulo.Taxas.ToString().Replace(",", "."))).Execute();
                        if(contaTaxas.EsquemasCentrosCusto.Count > 0) {
                            ret = this.InserirMovimentoCentrosCusto(contaTaxas.EsquemasCentrosCusto, titulo.Taxas);
                            if(!ret.Status)
                                return ret;
                        }
                    }
                }
                return new Retorno(true);
            }
            catch(Exception ex) {
                return new Retorno(false, ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Obtém o tipo de documento para boletos no BD
        /// </summary>
        /// <returns>Objeto TipoDocumento</returns>
        public TipoDocumento ObterTipoDocumentoBoleto() {
            // Returns the code and description of the first row the database yields with tipo 5,
            // or null when there is none.
            ICursor cursor = base.ObtenhaComando("SELECT * FROM tipo_documento WHERE tipo = 5").ObtenhaCursor();
            if(cursor.Proximo()) {
                TipoDocumento returnObj = new TipoDocumento();
                returnObj.Codigo = cursor.ObtenhaLongo("codigo");
                returnObj.Descricao = cursor.ObtenhaString("descricao");
                cursor.Dispose();
                return returnObj;
            }
            else {
                cursor.Dispose();
                return null;
            }
        }

        /// <summary>
        /// Método que retorna a lista de títulos financeiros para envio de notificação
        /// </summary>
        /// <param name="configuracaoNotificacao">Entidade com as configurações de notificador</param>
        /// <param name="itemNotificacaoCobranca">Entidade de notificação</param>
        /// <returns>Lista de Litutlos Financeiros</returns>
        public List<TituloFinanceiro> ObtenhaTitulosParaEnvioNotificacao(NotificacaoCobranca configuracaoNotificacao, NotificacaoCobrancaItem itemNotificacaoCobranca) {
            #region Prepara a String de Coluções de Campos
            StringBuilder sql = new StringBuilder();
            List<TituloFinanceiro> tituloRetorno = new List<TituloFinanceiro>();
            string atributoDataPesquisa = "";
            bool tituloBaixado = false;
            // Email and SMS items look at pending titles in duplicata_receber, with a null payment
            // date and a payment of 0. Titles already recorded as sent for this item, with enviada
            // TRUE, are left out, so a second run on the same day does not select them again.
            if(itemNotificacaoCobranca.TipoNotificacao == ETipoNotificacao.Email || itemNotificacaoCobranca.TipoNotificacao == ETipoNotificacao.SMS) {
                sql.Append(" SELECT (CL.codigo) as CodigoCliente,(CL.razao_social) as RazaoSocialCliente,(CL.nome_fantasia) as NomeFantasiaCliente,(TT.numero_do_documento) as IdentificadorTitulo, ");
                sql.Append("        (TT.numero_da_duplicata) as NumeroDuplicata,(TT.data_de_emissao) as DataEmissao,(TT.data_do_vencimento) as DataVencimento, ");
                sql.Append("        (null) as DataPagamento,(TT.numero_da_nf) as NumeroNota, (TT.valor_do_vencimento) as ValorVencimento,(TT.saldo) as ValorSaldo,(0) as ValorPagamento ");
                sql.Append(" FROM duplicata_receber TT ");
                sql.Append(" INNER JOIN cliente CL ON CL.codigo = TT.codigo_do_cliente ");
                sql.Append(" WHERE TT.codigo_do_cliente > 0 AND TT.numero_do_documento NOT IN (SELECT fk_titulo_receber FROM tb_notificacao_cobranca_titulo WHERE fk_titulo_receber > 0 AND fk_notificacao_cobranca_item = " + itemNotificacaoCobranca.Codigo.ToString() + " AND enviada = TRUE) ");
            }
            else if(itemNotificacaoCobranca.TipoNotificacao == ETipoNotificacao.NaoAutomatizado) {
                // Non-automated items look at settled titles in duplicatas_baixadas, and their
                // results are marked as Baixado. When a boleto configuration code is set, only
                // titles whose bearer bank uses that configuration are kept.
                tituloBaixado = true;
                sql.Append(" SELECT (CL.codigo) as CodigoCliente,(CL.razao_social) as RazaoSocialCliente,(CL.nome_fantasia) as NomeFantasiaCliente,(TT.numero_do_documento) as IdentificadorTitulo, ");
                sql.Append("        (TT.numero_da_duplicata) as NumeroDuplicata,(TT.data_de_emissao) as DataEmissao,(TT.data_do_vencimento) as DataVencimento, ");
                sql.Append("        (data_do_pagamento) as DataPagamento,(TT.numero_nf) as NumeroNota, (TT.valor_do_vencimento) as ValorVencimento,(0) as ValorSaldo,(TT.valor_pago) as ValorPagamento ");
                sql.Append(" FROM duplicatas_baixadas TT ");
                sql.Append(" INNER JOIN cliente CL ON CL.codigo = TT.codigo_do_cliente ");
                if(configuracaoNotificacao.ConfiguracaoBoleto.Codigo > 0)
                    sql.Append(" INNER JOIN banco BA ON BA.codigo = TT.codigo_portador AND BA.fk_configuracao_boleto = " + configuracaoNotificacao.ConfiguracaoBoleto.Codigo.ToString() + " ");
                sql.Append(" WHERE TT.codigo_do_cliente > 0 AND TT.numero_do_documento NOT IN (SELECT fk_titulo_pago FROM tb_notificacao_cobranca_titulo WHERE fk_titulo_pago > 0 AND fk_notificacao_cobranca_item = " + itemNotificacaoCobranca.Codigo.ToString() + " AND enviada = TRUE) ");
            }
            // The bearer filter applies only when a bearer code above zero is configured. The
            // document-type filter is always added.
            if(configuracaoNotificacao.CodigoPortador > 0)
                sql.Append(" AND TT.codigo_portador = " + configuracaoNotificacao.CodigoPortador.ToString() + " ");
            sql.Append(" AND TT.tipo_de_documento = " + configuracaoNotificacao.CodigoTipoDocumento.ToString() + " ");
        
            // QUANDO ATRIBUTO DATA DA NOTIFICAÇÃO FOR IGUAL DATA EMISSÃO
            if(itemNotificacaoCobranca.TipoDataNotificacao == ETipoDataNotificacao.DataEmissao)
                atributoDataPesquisa = "TT.data_de_emissao";

            // QUANDO ATRIBUTO DATA DA NOTIFICAÇÃO FOR IGUAL DATA VENCIMENTO
            if(itemNotificacaoCobranca.TipoDataNotificacao == ETipoDataNotificacao.DataVencimento)
                atributoDataPesquisa = "TT.data_do_vencimento";

            // QUANDO ATRIBUTO DATA DA NOTIFICAÇÃO FOR IGUAL DATA PAGAMENTO
            if(itemNotificacaoCobranca.TipoDataNotificacao == ETipoDataNotificacao.DataPagamento) 
                atributoDataPesquisa = "TT.data_do_pagamento";
            // QUANDO CONDICAO DA NOTIFICACAO FOR ANTES DO VENCIMENTO / PAGAMENTO
            switch(itemNotificacaoCobranca.CondicaoNotificacao) {
                case ECondicaoNotificacao.Antes:
                    // PostgreSQL date minus an integer subtracts days. With QuantidadeDias 3 and
                    // the due-date column, Antes matches titles due three days from today, Depois
                    // matches titles due three days ago, and No matches titles due today. Any
                    // other condition adds no date filter.
                    sql.Append(" AND CURRENT_DATE = (" + atributoDataPesquisa + " - " + itemNotificacaoCobranca.QuantidadeDias.ToString() + ") ");
                    break;
                    // QUANDO CONDICAO DA NOTIFICACAO FOR DEPOIS DO VENCIMENTO / PAGAMENTO
                case ECondicaoNotificacao.Depois:
                    sql.Append(" AND CURRENT_DATE = (" + atributoDataPesquisa + " + " + itemNotificacaoCobranca.QuantidadeDias.ToString() + ") ");
                    break;
                    // QUANDO CONDICAO DA NOTIFICACAO FOR NO VENCIMENTO / PAGAMENTO
                case ECondicaoNotificacao.No:
                    sql.Append(" AND " + atributoDataPesquisa + " = CURRENT_DATE ");
                    break;
                default:
                    break;
            }
            #endregion
            // Each row becomes one title. Both queries use the same column aliases, so a single
            // fill method serves pending and settled results alike.
            ICursor cursor = base.ObtenhaComando(sql.ToString()).ObtenhaCursor();
            while(cursor.Proximo()) {
                tituloRetorno.Add(PreencherTituloFinanceiroNotificacao(cursor,tituloBaixado));
            }
            cursor.Dispose();
            return tituloRetorno;
        }

        /// <summary>
        /// Obtém mapeamento do título financeiro através do título do BD
        /// </summary>
        /// <param name="cursor">Cursor busca no BD</param>
        /// <param name="tituloBaixado">Indica se é ou não é baixado</param>
        /// <returns>Retorno do título financeiro</returns>
        private TituloFinanceiro PreencherTituloFinanceiroNotificacao(ICursor cursor, bool tituloBaixado) {
            // Builds a title from the aliases shared by both notification queries. The client's
            // Nome receives the trade name, and RazaoSocial receives the company name.
            TituloFinanceiro tituloReturn = new TituloFinanceiro();
            tituloReturn.NumeroDocumento = cursor.ObtenhaLongo("IdentificadorTitulo");
            tituloReturn.NumeroDuplicata = cursor.ObtenhaString("NumeroDuplicata");
            tituloReturn.NumeroNF = cursor.ObtenhaString("NumeroNota");
            tituloReturn.Cliente.Codigo = cursor.ObtenhaLongo("CodigoCliente");
            tituloReturn.Cliente.RazaoSocial = cursor.ObtenhaString("RazaoSocialCliente");
            tituloReturn.Cliente.Nome = cursor.ObtenhaString("NomeFantasiaCliente");
            tituloReturn.DataEmissao = cursor.ObtenhaData("DataEmissao");
            tituloReturn.DataVencimento = cursor.ObtenhaData("DataVencimento");
            tituloReturn.DataPagamento = cursor.ObtenhaData("DataPagamento");
            tituloReturn.ValorVencimento = cursor.ObtenhaDouble("ValorVencimento");
            tituloReturn.ValorPago = cursor.ObtenhaDouble("ValorPagamento");
            tituloReturn.Saldo = cursor.ObtenhaDouble("ValorSaldo");
            
            // The status comes from the flag set when the query was built: settled for the
            // duplicatas_baixadas query, pending otherwise.
            if(tituloBaixado){
                tituloReturn.Status = EStatusTituloFinanceiro.Baixado;
            }else{
                tituloReturn.Status = EStatusTituloFinanceiro.Pendente;
            }
            return tituloReturn;
        }
    }
}
