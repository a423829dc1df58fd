/*
 * Builds SQL text for a single table, runs it through the command and cursor methods inherited
 * from MapeadorAbstrato, and turns the rows into objects of type T. A subclass sets Tabela and
 * CampoIdentificador before any query; it may also set Apelido, CampoAdicional and
 * TabelaAdicional. It implements PreencherDominioProblema to map one cursor row, and implements
 * Criar and Editar by passing ready SQL fragments to CriarRegistro and EditarRegistro. Reads start
 * from ObtenhaSelectGenerico, and ObterRegistros appends the WHERE clause made by ObterFiltragem.
 * The insert, update and delete helpers catch exceptions and report success, or the exception
 * message, in a Retorno.
 */
using ForcaDeVendas.DominioProblema.Consultas;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores
{
    abstract public class MapeadorCRUD<T> : MapeadorAbstrato
    {
        #region Propriedades

        /// <summary>
        /// Table name placed in every generated statement; a subclass must set it before any query
        /// runs.
        /// </summary>
        protected string Tabela
        {
            get; set;
        }

        /// <summary>
        /// Optional alias; when non-empty, the select list becomes alias.* and the alias follows
        /// the table name in FROM.
        /// </summary>
        protected string Apelido
        {
            get; set;
        }

        protected string CampoIdentificador
        {
            get; set;
        }

        /// <summary>
        /// Text placed after the FROM table, for example joins; null adds nothing.
        /// </summary>
        protected StringBuilder TabelaAdicional
        {
            get; set;
        }

        /// <summary>
        /// Text placed right after the "*" of the select list, so extra columns must start with
        /// their own comma; null adds nothing.
        /// </summary>
        protected StringBuilder CampoAdicional
        {
            get; set;
        }

        protected bool ConsultaGenerica;


        #endregion

        #region mtds virtuais

        override protected void iniciar()
        {

        }

        /// <summary>
        /// Maps the current row of a cursor already advanced by Proximo; ObterRegistro calls it
        /// once and ObterRegistros calls it once per row.
        /// </summary>
        abstract protected T PreencherDominioProblema(ICursor cursor);

        abstract public Retorno Criar(T objeto);
        abstract public Retorno Editar(T objeto);

        #endregion

        #region mtds publicos

        /// <summary>
        /// CriarRegistro opens and closes a transaction of its own, so how that combines with one
        /// opened here depends on MapeadorAbstrato.
        /// </summary>
        public void IniciarTransacao()
        {
            InicieTransacao();
        }

        public void AceitarTransacao()
        {
            AceiteTransacao();
        }

        public void RejeitarTransacao()
        {
            RejeiteTransacao();
        }

        public Retorno Destruir(long codigo)
        {
            return DestruirRegistro(codigo);
        }

        #endregion

        #region mtds protegidos

        /// <summary>
        /// campos and valores are pasted in verbatim, so valores must already be SQL literals in
        /// the same order as campos. On success it returns Retorno(true, new key). On any exception
        /// it rolls back and returns Retorno(false, message).
        /// </summary>
        protected Retorno CriarRegistro(string campos, string valores)
        {
            try
            {
                InicieTransacao();

                StringBuilder sql = new StringBuilder();

                sql.Append("INSERT INTO " + Tabela);
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + valores + ")");

                ObtenhaComando(sql.ToString()).Execute();

                // The key is read as MAX of CampoIdentificador before AceiteTransacao, so it is
                // taken inside the same transaction as the insert.
                ICursor c = ObtenhaComando("SELECT MAX(" + CampoIdentificador + ") AS ultimocodigo FROM " + Tabela).ObtenhaCursor();
                // An aggregate without GROUP BY always returns one row, so the result of Proximo
                // is not checked.
                c.Proximo();

                long ultimoCodigo = c.ObtenhaLongo("ultimocodigo");
                AceiteTransacao();

                c.Dispose();
                return new Retorno(true, ultimoCodigo);
            }
            catch (Exception ex)
            {
                RejeiteTransacao();
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// For example, alteracoes "a = 1, b = 'x'" with codigo 7 gives "UPDATE tb SET a = 1, b =
        /// 'x' WHERE pk = 7". No transaction is started here, and an update that matches no row
        /// still returns success.
        /// </summary>
        protected Retorno EditarRegistro(string alteracoes, long codigo)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE " + Tabela + " SET ");
                sql.Append(alteracoes);
                sql.Append(" WHERE " + CampoIdentificador + " = " + codigo);
                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        /// <summary>
        /// The affected-row count is not checked, so deleting a key that does not exist also
        /// returns Retorno(true).
        /// </summary>
        protected Retorno DestruirRegistro(long codigo)
        {
            try
            {
                ObtenhaComando("DELETE FROM " + Tabela + " WHERE " + CampoIdentificador + " = " + codigo).Execute();
                return new Retorno(true);
            }
            catch (Exception ex)
            {
                return new Retorno(false, ex.Message);
            }
        }

        public string ObterFiltragem(ConsultaGenerica parametros)
        {
            var where = new StringBuilder();

            // An empty CampoDb means no filter, and the method returns "".
            if (parametros.CampoDb != "")
            {
                // A date is parsed and rewritten as a quoted yyyy-MM-dd value. Any other value has
                // its single quotes doubled, and null becomes empty, so O'Brien becomes O''Brien.
                var valor = 
                            (parametros.TipoDado == DominioProblema.Enumeradores.ETipoDado.Data) ? "'" + DateTime.Parse(parametros.Valor).ToString("yyyy-MM-dd") + "'"
                            : (parametros.Valor ?? "").Replace("'", "''")
                        ;

                // Dates are already quoted, so only non-date values are wrapped here; Maior with
                // Valor 10 gives "campo > '10'".
                var literal = (parametros.TipoDado == DominioProblema.Enumeradores.ETipoDado.Data) ? valor : "'" + valor + "'";

                where.Append(" WHERE ");

                // A criterion not listed below leaves the clause as just " WHERE ".
                switch (parametros.Criterio)
                {

                    // The three pattern criteria use PostgreSQL ilike with % wildcards, which
                    // matches case-insensitively; QueIniciaCom with "ab" gives "campo ilike
                    // 'ab%'".
                    case DominioProblema.Enumeradores.ECriterioConsulta.QueContenha:
                        where.Append(parametros.CampoDb + " ilike " + "'%" + valor + "%'");
                        break;

                    case DominioProblema.Enumeradores.ECriterioConsulta.QueTerminaCom:
                        where.Append(parametros.CampoDb + " ilike " + "'%" + valor + "'");
                        break;

                    case DominioProblema.Enumeradores.ECriterioConsulta.QueIniciaCom:
                        where.Append(parametros.CampoDb + " ilike " + "'" + valor + "%'");
                        break;

                    case DominioProblema.Enumeradores.ECriterioConsulta.Maior:
                        where.Append(parametros.CampoDb + " > " + literal);
                        break;

                    case DominioProblema.Enumeradores.ECriterioConsulta.Menor:
                        where.Append(parametros.CampoDb + " < " + literal);
                        break;

                    case DominioProblema.Enumeradores.ECriterioConsulta.Igual:
                        // Equality on text uses ilike with no wildcard, so it ignores case, while
                        // other types compare with =.
                        if (parametros.TipoDado == DominioProblema.Enumeradores.ETipoDado.Texto) where.Append(parametros.CampoDb + " ilike " + "'" + valor + "'");
                        else where.Append(parametros.CampoDb + " = " + literal);
                        break;

                    case DominioProblema.Enumeradores.ECriterioConsulta.Diferente:
                        where.Append(parametros.CampoDb + " <> " + literal);
                        break;


                }

                return where.ToString();
            }

            else return "";
        }

        /// <summary>
        /// Returns default(T), which is null for reference types, when no row matches. Unlike the
        /// write helpers, it lets exceptions propagate.
        /// </summary>
        public T ObterRegistro(long Codigo)
        {
            ICursor cursor = ObtenhaComando(ObtenhaSelectGenerico() + " WHERE " + CampoIdentificador + " = " + Codigo).ObtenhaCursor();
            if (cursor.Proximo())
            {
                T resultado = PreencherDominioProblema(cursor);
                cursor.Dispose();
                return resultado;
            }
            else
            {
                cursor.Dispose();
                return default(T);
            }
        }

        public List<T> ObterRegistros(ConsultaGenerica parametros)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                var ret = new List<T>();

                sql.Append(ObtenhaSelectGenerico()).Append(ObterFiltragem(parametros));

                ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

                while (cursor.Proximo())
                {
                    ret.Add(PreencherDominioProblema(cursor));
                }

                cursor.Dispose();

                return new List<T>(ret);
            }
            catch (Exception ex)
            {
                // Any failure, including a date that DateTime.Parse rejects in ObterFiltragem, is
                // rethrown as a plain Exception that keeps only the message.
                throw new Exception("Falha ao obter registros! Erro:" + ex.Message);
            }


        }

        /// <summary>
        /// With Tabela "tb_x", Apelido "x" and no extras, this gives " SELECT x.* ... FROM tb_x x
        /// ", padded with spaces. The trailing space lets callers append a WHERE clause directly.
        /// </summary>
        public String ObtenhaSelectGenerico()
        {
            StringBuilder sb = new StringBuilder();
            String campoApelido = String.IsNullOrEmpty(Apelido) ? "" : Apelido + ".";
            String campoAdicional = CampoAdicional == null ? "" : CampoAdicional.ToString();
            String tabelaAdicional = TabelaAdicional == null ? "" : TabelaAdicional.ToString();

            sb.Append(" SELECT " + campoApelido + "* ");
            sb.Append(" " + campoAdicional + " ");
            sb.Append(" FROM " + Tabela + " " + Apelido + " ");
            sb.Append(" " + tabelaAdicional + " ");           

            return sb.ToString();
        }

        /// <summary>
        /// Metodo obtem o ultimo registro da TABELA informada.
        /// </summary>
        /// <param name="table"></param>
        public long ObtenhaUltimoCodigo(string table, string pk)
        {
            // pk serves as both column and alias, so pk "id" and table "tb" give "SELECT MAX(id)
            // as id FROM tb ORDER BY id LIMIT 1".
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT MAX({0}) as {0} ");
            sql.Append("FROM {1} ");
            sql.Append("ORDER  BY {0} ");
            sql.Append("LIMIT  1 ");
            string query = string.Format(sql.ToString(), pk, table);
            
            ICursor cursor = ObtenhaComando(query).ObtenhaCursor();
            try
            {
                // MAX always yields one row, holding NULL on an empty table, so what is returned
                // then depends on how ObtenhaLongo reads NULL.
                if (cursor.Proximo())
                    return cursor.ObtenhaLongo(pk);
                else
                    return 1;
            }
            finally
            {
                // Runs on both return paths and when reading throws, so the cursor is disposed
                // each time.
                cursor.Dispose();
            }
        }

        #endregion
    }
}
