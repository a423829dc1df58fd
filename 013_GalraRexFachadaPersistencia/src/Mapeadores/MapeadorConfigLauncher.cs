/*
 * Reads and writes the launcher's remembered last company and last user in a local SQLite file,
 * through a UtilitarioSQLite the instance owns. Each method opens the connection, runs one
 * statement against the table definicao_launcher and closes it again, so the calls are independent
 * and need no order. Reads take only the first row, and the updates have no WHERE clause, so the
 * table is treated as holding a single settings row. Failures never throw: reads give 0 or "" and
 * writes give false.
 */
using System;
using System.Linq;
using System.Text;
using GalraRex.FachadaPersistencia.Uteis;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System.Data.SQLite;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores
{
    public class MapeadorConfigLauncher
    {
        /// <summary>
        /// Built once per instance and reopened by every method, so one instance must not have two
        /// calls running on it at once.
        /// </summary>
        private UtilitarioSQLite Utilitario;

        public MapeadorConfigLauncher()
        {
            Utilitario = new UtilitarioSQLite(@"C:\SABRE\SLauncher\Config.db");
        }

        public long ObterUltimaEmpresaLogada()
        {
            long retorno = 0;
            try
            {
                Retorno resultado = Utilitario.AbrirConexao();
                // Failing to open gives the same 0 as "no company saved".
                if (!resultado.Status) return 0;

                SQLiteDataReader leitor = Utilitario.ExecutarConsulta("SELECT * FROM definicao_launcher");

                if (leitor.Read())
                {
                    // long.Parse throws on an empty or non-numeric value, which the catch turns
                    // into 0.
                    retorno = long.Parse(leitor["ultima_empresa_logada"].ToString());
                }

                leitor.Close();
                Utilitario.FecharConexao();

            }
            catch {
                return 0;
            }
            return retorno;
        }
        /// <summary>
        /// The company is a long, so it is written unquoted into the SET clause.
        /// </summary>
        public bool AtualizarUltimaEmpresaLogada(long empresa) {
            try
            {
                Retorno resultado = Utilitario.AbrirConexao();
                if (!resultado.Status) return false;

                StringBuilder SQL = new StringBuilder();

                SQL.Append("ultima_empresa_logada = " + empresa.ToString());
               
                // With no WHERE clause, every row of definicao_launcher receives the value.
                resultado = Utilitario.ExecutarComando("UPDATE definicao_launcher SET " + SQL);

                Utilitario.FecharConexao();
                return resultado.Status;
            }
            catch
            {
                return false;
            }
        }

        public string ObterUltimoUsuarioLogado()
        {
            string retorno = "";
            try
            {
                Retorno resultado = Utilitario.AbrirConexao();
                if (!resultado.Status) return "";

                SQLiteDataReader leitor = Utilitario.ExecutarConsulta("SELECT * FROM definicao_launcher");

                if (leitor.Read())
                {
                    retorno = leitor["ultimo_usuario_logado"].ToString();
                }

                leitor.Close();
                Utilitario.FecharConexao();

            }
            catch
            {
                return "";
            }
            return retorno;
        }
        public bool AtualizarUltimoUsuarioLogado(string usuario)
        {
            try
            {
                Retorno resultado = Utilitario.AbrirConexao();
                if (!resultado.Status) return false;

                StringBuilder SQL = new StringBuilder();

                // Null is stored as an empty string, and quotes are doubled: a'b is written as
                // 'a''b'.
                SQL.Append("ultimo_usuario_logado = '" + (usuario ?? "").Replace("'", "''") + "'");

                resultado = Utilitario.ExecutarComando("UPDATE definicao_launcher SET " + SQL);

                Utilitario.FecharConexao();
                return resultado.Status;
            }
            catch
            {
                return false;
            }
        }
    }
}
