/*
 * Stores and reads error log rows of a balance in tb_balanco_log. Criar inserts a row and copies
 * the generated key back into the object. Editar later changes only that row's status.
 * ObterLogsBalanco lists every log of a balance, and ExisteLogsBalanco asks whether any of them
 * has status false. Database failures come back as a failed Retorno, an empty or partial list, or
 * false, and are not thrown. Commands and cursors opened by the two query methods are released in
 * finally blocks through Liberar.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalraRex.DominioProblema.Estoque;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    public class MapeadorBalancoLog : MapeadorCRUD<BalancoLog>
    {
        public MapeadorBalancoLog() 
        {
            this.Tabela = "tb_balanco_log";
            this.CampoIdentificador = "pk_id";
        }

        /// <summary>
        /// Skips null so the finally blocks can run even when ObtenhaComando or ObtenhaCursor
        /// failed before the variable was assigned.
        /// </summary>
        private static void Liberar(IDisposable recurso)
        {
            if (recurso != null)
                recurso.Dispose();
        }

        /// <summary>
        /// Doubles single quotes for use inside SQL string literals; null stays null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public override Retorno Criar(BalancoLog objeto)
        {
            Retorno retorno = new Retorno();

            StringBuilder camposSql = new StringBuilder();
            StringBuilder valoresSql = new StringBuilder();

            camposSql.Append("fk_balanco, identificador, codigo_erro, descricao, status, produto");

            // Balanco, CodigoErro and Status are written unquoted; the three text fields are
            // escaped and quoted.
            valoresSql.Append(objeto.Balanco.ToString() + ", ");
            valoresSql.Append("'" + EscaparTexto(objeto.Identificador) + "', ");
            valoresSql.Append(objeto.CodigoErro.ToString() + ", ");
            valoresSql.Append("'" + EscaparTexto(objeto.Descricao) + "', ");
            valoresSql.Append(objeto.Status.ToString() + ", ");
            valoresSql.Append("'" + EscaparTexto(objeto.CodigoProduto) + "'");

            try
            {
                retorno = this.CriarRegistro(camposSql.ToString(), valoresSql.ToString(), false, false);
                 
                // On failure, the message from CriarRegistro is kept after a Portuguese prefix.
                if(!retorno.Status)
                    retorno.Mensagem = "Não foi possível salvar o cadastro! Motivo: " + retorno.Mensagem;
                else
                {
                    retorno.Mensagem = "Cadastro Salvo!";
                    // The generated key is stored so a later Editar call can find the same row.
                    objeto.Codigo = retorno.CodigoRegistro;
                }

                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Mensagem = ex.Message;
                retorno.Status = false;
                return retorno;
            }
        }

        public override Retorno Editar(BalancoLog objeto)
        {
            Retorno retorno = new Retorno();
            StringBuilder camposSql = new StringBuilder();


            // Only status is updated; every other column keeps its inserted value. The row is
            // chosen by objeto.Codigo, so Codigo must already be set, e.g. by Criar.
            camposSql.Append("status = " + objeto.Status.ToString());
            
            try
            {
                retorno = this.EditarRegistro(camposSql.ToString(), objeto.Codigo, false, false);

                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Mensagem = ex.Message;
                retorno.Status = false;
                return retorno;
            }
        }

        protected override BalancoLog PreencherDominioProblema(ICursor cursor)
        {
            BalancoLog balanco = new BalancoLog();
            balanco.Codigo = cursor.ObtenhaLongo("pk_id");
            balanco.Balanco = cursor.ObtenhaLongo("fk_balanco");
            balanco.Identificador = cursor.ObtenhaString("identificador");
            balanco.CodigoErro = cursor.ObtenhaInteiro("codigo_erro");
            balanco.Descricao = cursor.ObtenhaString("descricao");
            balanco.Status = cursor.ObtenhaBoleano("status");
            balanco.CodigoProduto = cursor.ObtenhaString("produto");

            return balanco;
        }

        public List<BalancoLog> ObterLogsBalanco(long balanco)
        {
            List<BalancoLog> logs = new List<BalancoLog>();

            StringBuilder querySql = new StringBuilder();

            querySql.Append("select * from tb_balanco_log ");
            querySql.Append("where fk_balanco = " + balanco.ToString());

            IComando comando = null;
            ICursor cursor = null;
            try
            {
                comando = this.ObtenhaComando(querySql.ToString());
                cursor = comando.ObtenhaCursor();

                // When the cursor reports no rows, the empty list is returned.
                if (cursor.ExisteProximo())
                {
                    while (cursor.Proximo())
                        logs.Add(this.PreencherDominioProblema(cursor));
                }

                return logs;
            }
            catch(Exception ex)
            {
                // Returns whatever rows were added before the failure, possibly none.
                return logs;
            }
            finally
            {
                // The cursor is released before the command that produced it.
                Liberar(cursor);
                Liberar(comando);
            }
        }

        public bool ExisteLogsBalanco(long balanco)
        {
            StringBuilder querySql = new StringBuilder();

            querySql.Append(" select * from tb_balanco_log ");
            querySql.Append(" where fk_balanco = " + balanco.ToString());
            // Compares status to the literal 'false', so only logs still in that state are
            // matched.
            querySql.Append(" and status = 'false' ");

            IComando comando = null;
            ICursor cursor = null;
            try
            {
                comando = this.ObtenhaComando(querySql.ToString());
                cursor = comando.ObtenhaCursor();

                // Only tests whether a row exists; no row is read.
                return cursor.ExisteProximo();
            }
            catch
            {
                // Any failure is reported as false, which looks the same as having no pending
                // logs.
                return false;
            }
            finally
            {
                Liberar(cursor);
                Liberar(comando);
            }
        }

    }
}
