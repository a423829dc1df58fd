/*
 * Builds SQL text for one table, named by Tabela and keyed by CampoIdentificador, and runs it
 * through the base mapper's commands and cursors. Inserts, updates and deletes are put together
 * from caller-supplied fragments, and when replication applies the same SQL text is handed to
 * UtilitarioReplicacao.RegistrarReplicacao before the transaction is committed. Subclasses set the
 * table fields in their constructors and override PreencherDominioProblema, which every method
 * that returns T uses to turn a cursor row into an object. Identifier values pass through
 * ObterTexto or ObterLiteral according to IdentificadorString. The filter helpers turn a query
 * object into a WHERE clause that is appended after SELECT * or ObtenhaSelectGenerico.
 */
using System;
using System.Globalization;
using System.Text;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Consultas;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.FachadaPersistencia.Uteis;

namespace GalraRex.FachadaPersistencia.Mapeadores
{
    /// <summary>
    /// Mapeador de ações com a base de dados que seguem o padrão CRUD (Create, Read, Update, Destroy).
    /// Qualquer mapeador que execute ações como estas, deve extender essa classe
    /// </summary>
    /// <typeparam name="T">Dominio do problema a ser mapeado</typeparam>
    public abstract class MapeadorCRUD<T> : MapeadorAbstrato
    {
        /// <summary>
        /// Nothing to prepare here; the shown subclass sets Tabela and CampoIdentificador in its
        /// constructor instead.
        /// </summary>
        protected override void iniciar()
        {
        }

        /// <summary>
        /// Wraps the value in single quotes and doubles any quote inside it, so the value stays a
        /// single SQL string literal: d'agua becomes 'd''agua', and null becomes ''.
        /// </summary>
        private static string ObterTexto(string valor)
        {
            return "'" + (valor ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Emits a value as a bare number when it parses as one and as a quoted string otherwise,
        /// so numeric columns get numeric literals.
        /// </summary>
        private static string ObterLiteral(string valor)
        {
            decimal numero;
            // The trimmed value is parsed with the invariant culture, and NumberStyles.Number
            // allows a thousands separator: " 12.50 " gives 12.50 (decimal keeps the scale),
            // "1,000" gives 1000, and "abc" falls through to ObterTexto and gives 'abc'.
            if (valor != null && decimal.TryParse(valor.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out numero))
                return numero.ToString(CultureInfo.InvariantCulture);
            return ObterTexto(valor);
        }

        /// <summary>
        /// Virtual, like Criar and Editar: mappers that only write, or only read, leave out what they
        /// don't do, and that is not supported on them.
        /// </summary>
        protected virtual T PreencherDominioProblema(ICursor cursor) { throw new NotSupportedException(); }
        /// <summary>
        /// Incluir um registro na base de dados
        /// </summary>
        /// <param name="objeto"> Objeto que será transformado em um registro</param>
        /// <returns>Resultado da operação</returns>
        public virtual Retorno Criar(T objeto) { throw new NotSupportedException(); }

        /// <summary>
        /// Alterar um registro na base de dados
        /// </summary>
        /// <param name="objeto">Objeto que será transformado em um registro</param>
        /// <returns>Resultado da operação</returns>
        public virtual Retorno Editar(T objeto) { throw new NotSupportedException(); }

        /// <summary>
        /// Must be set before any query is built, because every statement below concatenates it.
        /// </summary>
        protected string Tabela { get; set; } // Tabela que será utilizada pelo mapeador

        /// <summary>
        /// Column used in the WHERE clause of updates, deletes and single-record reads, and in the
        /// MAX lookup after an insert.
        /// </summary>
        protected string CampoIdentificador { get; set; } // O campo identificador da tabela
        /// <summary>
        /// When true, codes are always quoted as text and CriarRegistro skips the MAX lookup, so it
        /// returns code 0; when false, codes go through ObterLiteral.
        /// </summary>
        protected bool IdentificadorString { get; set; }
        /// <summary>
        /// Only ObtenhaSelectGenerico reads it, both as the prefix of * and as the alias written
        /// after the table name.
        /// </summary>
        protected string Apelido { get; set; } //Atribuo ao tipo string que será aplicado na consulta do select na Tabela
        /// <summary>
        /// Appended after the table and alias in ObtenhaSelectGenerico, where a join fits; null
        /// adds nothing.
        /// </summary>
        protected StringBuilder TabelaAdicional { get; set; } //Atribuo a StringBuilder para um método de inserir tabela na string SQL
        /// <summary>
        /// Placed right after the * in ObtenhaSelectGenerico, so it must begin with a comma, for
        /// example ", G.nome".
        /// </summary>
        protected StringBuilder CampoAdicional { get; set; } //Atribuo a StringBuilder para um método de inserir campo na string SQL

        #region Transacao
        /// <summary>
        /// These wrappers expose the base class's transaction calls publicly, so a caller can pass
        /// transacao = false to several writes and then commit or roll them back together.
        /// </summary>
        public void IniciarTransacao()
        {
            this.InicieTransacao();
        }
        public void AceitarTransacao()
        {
            this.AceiteTransacao();
        }
        public void RejeitarTransacao()
        {
            this.RejeiteTransacao();
        }
        #endregion

        #region Destruir

        /// <summary>
        /// The numeric overloads convert the code to text and then rely on the same
        /// IdentificadorString formatting used here.
        /// </summary>
        public Retorno Destruir(string codigo)
        {
            return DestruirRegistro(codigo);
        }

        public Retorno Destruir(long codigo)
        {
            return DestruirRegistro(codigo);
        }

        public Retorno Destruir(int codigo)
        {
            return DestruirRegistro(codigo);
        }
        #endregion


        #region Operações relacionadas ao banco de dados

        #region Criar

        /// <summary>
        /// Inserts one row with the given column list and value list, both written verbatim into
        /// the statement, and returns the new code taken from MAX(CampoIdentificador).
        /// </summary>
        protected Retorno CriarRegistro(string campos, string valores, bool transacao, bool replicaoCadastro = true)
        {
            try
            {
                // The transaction opens before the INSERT, so the insert, the MAX lookup and the
                // replication record are committed or rolled back as one unit.
                if (transacao) InicieTransacao();
                StringBuilder insert = new StringBuilder();

                insert.Append(@"INSERT INTO " + this.Tabela);
                insert.Append(@"(" + campos + ") ");
                insert.Append(@"VALUES(" + valores + ")");

                this.ObtenhaComando(insert.ToString()).Execute();
                long UltimoCodigo = 0;
                // With a numeric identifier, the highest value in the column is read back as the
                // new code: after inserting row 42 into a table whose largest code was 41,
                // UltimoCodigo is 42.
                if(!IdentificadorString)
                {
                    ICursor comando = this.ObtenhaComando(@"SELECT MAX(" + CampoIdentificador + ") AS ultimocodigo FROM " + Tabela).ObtenhaCursor();
                    comando.Proximo();
                    UltimoCodigo = comando.ObtenhaLongo("ultimocodigo");

                    comando.Dispose();
                }
                // A replication failure rolls the insert back only when this method owns the
                // transaction; with transacao false the row stays and the failing Retorno is
                // returned to the caller.
                if (replicaoCadastro)
                {
                    var resultReplicao = UtilitarioReplicacao.RegistrarReplicacao(insert.ToString());
                    if (!resultReplicao.Status)
                    {
                        if (transacao) RejeiteTransacao();
                        return resultReplicao;
                    }
                }

                if (transacao) AceiteTransacao();//Finalizar a transação caso a replicação tenha sucesso.

                return new Retorno(true, UltimoCodigo);
            }
            catch (Exception erro)
            {
                // Any exception, from the INSERT, the lookup or replication, ends in a rollback
                // when a transaction was opened here, and its message is returned instead of being
                // thrown.
                if (transacao) RejeiteTransacao();
                return new Retorno(false, erro.Message);
            }
        }

        /// <summary>
        /// Runs a complete caller-written statement, with the same transaction and replication
        /// steps; success means the statement affected at least one row.
        /// </summary>
        protected Retorno CriarRegistro(string InstrucaoSql, bool transacao, bool replicaoCadastro = true)
        {
            try
            {
                if (transacao) InicieTransacao();

                int comando = this.ObtenhaComando(InstrucaoSql).Execute();

                //A replicação de cadastro é realizada por comandos SQL criados na sessão do cliente.
                if (replicaoCadastro)
                {
                    var resultReplicao = UtilitarioReplicacao.RegistrarReplicacao(InstrucaoSql);
                    if (!resultReplicao.Status)
                    {
                        if (transacao) RejeiteTransacao();
                        return resultReplicao;
                    }
                }
                if (transacao) AceiteTransacao();
                return new Retorno(comando > 0);
            }
            catch (Exception erro)
            {
                if (transacao) RejeiteTransacao();
                return new Retorno(false, erro.Message);
            }
        }

        /// <summary>
        /// Unlike the EditarRegistro shortcuts, this shortcut opens its own transaction and
        /// replicates.
        /// </summary>
        protected Retorno CriarRegistro(string campos, string valores)
        {
            return CriarRegistro(campos, valores, true,true);//aplica transação por padrão
        }
        #endregion

        #region Editar

        /// <summary>
        /// Builds UPDATE from raw SET text plus the formatted code; with Tabela cad_servidoremail,
        /// alteracoes "porta = '587'" and codigo "15" it runs UPDATE cad_servidoremail SET porta =
        /// '587' WHERE codigo = 15.
        /// </summary>
        protected Retorno EditarRegistro(string alteracoes, string codigo, bool transacao, bool replicaoCadastro = true)
        {
            try
            {
                if (transacao) InicieTransacao();
                StringBuilder update = new StringBuilder();

                update.Append(@"UPDATE " + this.Tabela + " SET ");
                update.Append(alteracoes);
                update.Append(@" WHERE " + CampoIdentificador + @" = " + (IdentificadorString ? ObterTexto(codigo) : ObterLiteral(codigo)));

                this.ObtenhaComando(update.ToString()).Execute();

                //A replicação de cadastro é realizada por comandos SQL criados na sessão do cliente.
                if (replicaoCadastro)
                {
                    Retorno retornoReplicao = UtilitarioReplicacao.RegistrarReplicacao(update.ToString());
                    // As in CriarRegistro, the rollback here only happens when this call opened
                    // the transaction.
                    if (!retornoReplicao.Status) { if (transacao) RejeiteTransacao(); return retornoReplicao; }

                }

                if (transacao) AceiteTransacao();//Finalizar a transação caso a replicação tenha sucesso.
                return new Retorno(true);
            }
            catch (Exception erro)
            {
                if (transacao) RejeitarTransacao();
                return new Retorno(false, erro.Message);
            }
        }//alteracoes = 'x = y'

        /// <summary>
        /// These shortcuts pass transacao = false, so they join whatever transaction the caller
        /// already holds and replicate by default.
        /// </summary>
        protected Retorno EditarRegistro(string alteracoes, string codigo)
        {
            return EditarRegistro(alteracoes, codigo, false, true);
        }

        protected Retorno EditarRegistro(string alteracoes, long codigo)
        {
            return EditarRegistro(alteracoes, codigo.ToString(), false, true);
        }

        protected Retorno EditarRegistro(string alteracoes, long codigo, bool transacao, bool replicacao)
        {
            return EditarRegistro(alteracoes, codigo.ToString(), transacao, replicacao); 
        }

        protected Retorno EditarRegistro(string alteracoes, int codigo)
        {
            return EditarRegistro(alteracoes, codigo.ToString(), false, true);   
        }

        protected Retorno EditarRegistro(string alteracoes, int codigo, bool transacao, bool replicacao)
        {
            return EditarRegistro(alteracoes, codigo.ToString(), transacao, replicacao); 
        }
        #endregion

        #region Destruir

        /// <summary>
        /// Deletes by code without its own transaction, then writes a LogSenha entry and replicates
        /// the DELETE; replication runs only if logging succeeded, while the delete has already
        /// executed in either case.
        /// </summary>
        protected Retorno DestruirRegistro(string codigo)
        {
            try
            {             

                string comando = @"DELETE FROM " + this.Tabela + @" WHERE " + CampoIdentificador + @" = " + (IdentificadorString ? ObterTexto(codigo) : ObterLiteral(codigo));

                this.ObtenhaComando(comando).Execute();

                // The log text uses the code as the caller passed it, not the quoted form used in
                // the SQL.
                Retorno resultadoLog = this.GravarLogSenha(new LogSenha(DateTime.Now, "Exclusão do registro " + codigo + " da tabela " + this.Tabela, "Exclusão de registro"));
                if (resultadoLog.Status)
                {
                    //Replicação de Exclusão de cadastros
                    return UtilitarioReplicacao.RegistrarReplicacao(comando);
                }
                else
                {
                    return resultadoLog;
                }
            }
            catch (Exception erro)
            {
                return new Retorno(false, erro.Message);
            }
        }

        protected Retorno DestruirRegistro(long codigo)
        {
            return DestruirRegistro(codigo.ToString());
        }

        protected Retorno DestruirRegistro(int codigo)
        {
           return DestruirRegistro(codigo.ToString());
        }
        #endregion

        #region Obter Filtragem
        /// <summary>
        /// Obtem a parte WHERE do SQL
        /// </summary>
        /// <param name="consulta">Parâmetros de consulta</param>
        /// <returns>String SQL</returns>
        public string ObterFiltragem(ConsultaCadastros consulta)
        {
            // With Campo "nome" and Filtro "ab", Contendo gives " WHERE nome ilike '%ab%'",
            // ComecaCom gives 'ab%' and TerminaCom gives '%ab'; ilike is PostgreSQL's
            // case-insensitive LIKE.
            StringBuilder where = new StringBuilder();
            // Quotes are doubled for the parts pasted inside '...'; the Maior, Menor and numeric
            // Igual cases take the raw Filtro through ObterLiteral instead.
            string filtro = consulta.Filtro?.Replace("'", "''");
            // With an empty filter no WHERE is produced; a positive Limite adds a fixed LIMIT 100
            // clause instead, and otherwise the result is an empty string.
            if (consulta.Filtro != "")
            {
                where.Append(" WHERE ");
                switch (consulta.Criterio)
                {
                    case ECriterioConsulta.Contendo: where.Append(consulta.Campo.Campo + @" ilike '%" + filtro + "%'"); break;
                    case ECriterioConsulta.ComecaCom: where.Append(consulta.Campo.Campo + @" ilike '" + filtro + "%'"); break;
                    case ECriterioConsulta.TerminaCom: where.Append(consulta.Campo.Campo + @" ilike '%" + filtro + "'"); break;
                    case ECriterioConsulta.Maior: where.Append(consulta.Campo.Campo + @" > " + ObterLiteral(consulta.Filtro)); break;
                    case ECriterioConsulta.Menor: where.Append(consulta.Campo.Campo + @" < " + ObterLiteral(consulta.Filtro)); break;
                    // For text fields, equality uses ilike without wildcards, so matching ignores
                    // case; other fields use = with a numeric literal when the filter parses as a
                    // number.
                    case ECriterioConsulta.Igual: if (consulta.Campo.TipoString) where.Append(consulta.Campo.Campo + @" ilike '" + filtro + "'");
                                            else where.Append(consulta.Campo.Campo + @" = " + ObterLiteral(consulta.Filtro));
                        break;
                }
                return where.ToString();
            }
            else
            {
                if (consulta.Limite > 0)
                    return " LIMIT 100 ";
                else
                    return "";
            }
        }

        /// <summary>
        /// Product variant: the clause always starts by keeping rows with PD.inativo = 0, so the
        /// caller's FROM must give the product table the alias PD.
        /// </summary>
        public string ObterProdutoFiltragem(ConsultaCadastros consulta)
        {
            StringBuilder where = new StringBuilder();
            string filtro = consulta.Filtro?.Replace("'", "''");
            where.Append(" WHERE PD.inativo = 0 ");
            // Diferente is applied even with an empty filter, so a text field gets <> '' and rows
            // with an empty value are dropped.
            if (consulta.Filtro != "" || consulta.Criterio == ECriterioConsulta.Diferente)
            {
                where.Append(" AND ");
                switch (consulta.Criterio)
                {
                    case ECriterioConsulta.Contendo: where.Append(consulta.Campo.Campo + @" ilike '%" + filtro + "%'"); break;
                    case ECriterioConsulta.ComecaCom: where.Append(consulta.Campo.Campo + @" ilike '" + filtro + "%'"); break;
                    case ECriterioConsulta.TerminaCom: where.Append(consulta.Campo.Campo + @" ilike '%" + filtro + "'"); break;
                    case ECriterioConsulta.Maior: where.Append(consulta.Campo.Campo + @" > " + ObterLiteral(consulta.Filtro)); break;
                    case ECriterioConsulta.Menor: where.Append(consulta.Campo.Campo + @" < " + ObterLiteral(consulta.Filtro)); break;
                    case ECriterioConsulta.Diferente: if (consulta.Campo.TipoString)
                            where.Append(consulta.Campo.Campo + @" <> '" + filtro + "'");
                        else
                            where.Append(consulta.Campo.Campo + @" <> " + ObterLiteral(consulta.Filtro));
                        break;
                    case ECriterioConsulta.Igual: if (consulta.Campo.TipoString) where.Append(consulta.Campo.Campo + @" ilike '" + filtro + "'");
                        else where.Append(consulta.Campo.Campo + @" = " + ObterLiteral(consulta.Filtro));
                        break;
                }
                return where.ToString();
            }
            else
            {
                
                    // Any other criterion with an empty filter keeps only the inactive test and
                    // caps the result at 100 rows.
                    return where.ToString() + " LIMIT 100 ";
            }
        }


        /// <summary>
        /// Obtem a parte WHERE do SQL
        /// </summary>
        /// <param name="parametros">Parâmetros de consulta</param>
        /// <returns>String SQL</returns>
        public string ObterFiltragem(ConsultaGenerica parametros)
        {
            StringBuilder where = new StringBuilder();
            // An empty CampoDb yields no clause at all, whatever the value or criterion.
            if (parametros.CampoDb != "")
            {
                string valorformatado = "";
                string valorComparacao = "";

                if (parametros.TipoDado == ETipoDado.Data)
                {
                    // For dates, the column is cast with ::date and the cast is written back into
                    // parametros.CampoDb, so the caller's object is changed.
                    parametros.CampoDb = parametros.CampoDb + "::date ";
                    // The value is parsed with DateTime.Parse under the current culture and
                    // written as a quoted year-month-day literal; text that does not parse throws,
                    // since this method has no catch.
                    valorformatado = "'" + DateTime.Parse(parametros.Valor).ToString("yyyy-MM-dd") + "' ";
                    valorComparacao = valorformatado;
                }
                else {
                    valorformatado = parametros.Valor?.Replace("'", "''");                
                    // Comparisons use ObterLiteral, so "10" stays 10 while "abc" becomes 'abc'.
                    valorComparacao = ObterLiteral(parametros.Valor);
                }

                where.Append(" WHERE ");
                switch (parametros.Criterio)
                {
                    case ECriterioConsulta.Contendo: where.Append(parametros.CampoDb + @" ilike '%" + valorformatado + "%'"); break;
                    case ECriterioConsulta.ComecaCom: where.Append(parametros.CampoDb + @" ilike '" + valorformatado + "%'"); break;
                    case ECriterioConsulta.TerminaCom: where.Append(parametros.CampoDb + @" ilike '%" + valorformatado + "'"); break;
                    case ECriterioConsulta.Maior: where.Append(parametros.CampoDb + " > " + (valorComparacao)); break;
                    case ECriterioConsulta.Menor: where.Append(parametros.CampoDb + " < " + (valorComparacao)); break;
                    // Only Texto uses ilike for equality; dates and numbers use = with
                    // valorComparacao.
                    case ECriterioConsulta.Igual: if (parametros.TipoDado == ETipoDado.Texto)
                            where.Append(parametros.CampoDb + @" ilike '" + valorformatado + "'");
                        else
                            where.Append(parametros.CampoDb + @" = " + (valorComparacao));
                        break;
                }
                return where.ToString();
            }
            return "";
        }
        #endregion

        #region Obter Registro

        public T ObterRegistro(long Codigo)
        {
            // The code is written as a plain number; a missing row gives default(T), which is null
            // for reference types.
            ICursor comando = this.ObtenhaComando(@"SELECT * FROM " + this.Tabela + @" WHERE " + this.CampoIdentificador + @" = " + Codigo.ToString()).ObtenhaCursor();

            // Only the first row is mapped; the cursor is disposed on both branches before
            // returning.
            if (comando.Proximo())
            {
                T objeto = this.PreencherDominioProblema(comando);
                comando.Dispose();
                return objeto;
            }
            else
            {
                comando.Dispose();
                return default(T);
            }
        }

        /// <summary>
        /// Same lookup as the long overload, for int codes.
        /// </summary>
        public T ObterRegistro(int codigo)
        {
            ICursor comando = this.ObtenhaComando(@"SELECT * FROM " + this.Tabela + @" WHERE " + this.CampoIdentificador + @" = " + codigo.ToString()).ObtenhaCursor();

            if (comando.Proximo())
            {
                T objeto = this.PreencherDominioProblema(comando);
                comando.Dispose();
                return objeto;
            }
            else
            {
                comando.Dispose();
                return default(T);
            }
        }

        public RetornoConsulta<T> ObterRegistros(ConsultaCadastros consulta)
        {
            try
            {
                StringBuilder comando = new StringBuilder();
                List<T> ListaCadastros = new List<T>();
                // With an empty filter and positive Limite, the statement becomes SELECT * FROM
                // the table followed by LIMIT 100.
                comando.Append(@"SELECT * FROM " + this.Tabela).Append(this.ObterFiltragem(consulta));

                ICursor cursor = this.ObtenhaComando(comando.ToString()).ObtenhaCursor();

                while (cursor.Proximo())
                {
                    ListaCadastros.Add(PreencherDominioProblema(cursor));
                }
                cursor.Dispose();

                return new RetornoConsulta<T>(ListaCadastros);
            }
            catch (Exception err)
            {
                // Failures come back inside RetornoConsulta as the exception message rather than
                // being thrown.
                return new RetornoConsulta<T>(err.Message);
            }
        }

        public T ObterRegistro(string codigo)
        {
            // This overload formats the code by IdentificadorString, so text identifiers are
            // quoted and numeric ones go through ObterLiteral.
            ICursor comando = this.ObtenhaComando(@"SELECT * FROM " + this.Tabela + " WHERE " + this.CampoIdentificador + " = " + (IdentificadorString ? ObterTexto(codigo) : ObterLiteral(codigo))).ObtenhaCursor();

            if (comando.Proximo())
            {
                T objeto = this.PreencherDominioProblema(comando);
                comando.Dispose();
                return objeto;
            }
            else
            {
                comando.Dispose();
                return default(T);
            }
        }

        public List<T> ObterRegistros(ConsultaGenerica parametros)
        {
            try
            {
                StringBuilder comando = new StringBuilder();
                List<T> ListaCadastros = new List<T>();
                // Uses the alias-aware select, so a filter CampoDb can refer to Apelido or to
                // columns from TabelaAdicional.
                comando.Append(this.ObtenhaSelectGenerico()).Append(this.ObterFiltragem(parametros));

                ICursor cursor = this.ObtenhaComando(comando.ToString()).ObtenhaCursor();

                while (cursor.Proximo())
                {
                    ListaCadastros.Add(PreencherDominioProblema(cursor));
                }
                cursor.Dispose();

                return new List<T>(ListaCadastros);
            }
            catch (Exception err)
            {
                // Unlike the ConsultaCadastros overload, errors are thrown again, as a new
                // Exception that carries only the message.
                throw new Exception("Falha ao obter registros! Erro:" + err.Message);
            }
        }

        /// <summary>
        /// With Apelido "P", CampoAdicional ", G.nome" and TabelaAdicional holding a join, the
        /// output reads SELECT P.* , G.nome FROM the table P followed by the join text, with extra
        /// spaces between the pieces.
        /// </summary>
        public string ObtenhaSelectGenerico()
        {
            StringBuilder sql = new StringBuilder();
            // With no alias, the select is plain * and the alias slot after the table stays blank.
            string comando = string.IsNullOrEmpty(this.Apelido) ? "" : this.Apelido + ".";
            string campo = CampoAdicional?.ToString() ?? "";
            string tabela = TabelaAdicional?.ToString() ?? "";

            sql.Append(" SELECT ");
            sql.Append(comando + "* ");
            sql.Append(" " + campo + " ");
            sql.Append(" FROM " + this.Tabela);
            sql.Append(" " + this.Apelido + " ");
            sql.Append(" " + tabela + " ");

            return sql.ToString();
        }

        #endregion

        #endregion
    }
}
