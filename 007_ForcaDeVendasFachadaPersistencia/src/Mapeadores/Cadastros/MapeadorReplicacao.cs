/*
 * Writes SQL commands into replication queue tables and loads each company's replication settings.
 * ContextualizeDadosReplicacao reads a company's central flag and sequence from "empresas" and
 * stores them through UtilitarioConfig.IncluiDadosReplicacao. RegistreReplicacao asks
 * UtilitarioConfig whether that company replicates before it queues a command in "replicacao".
 * RegistreReplicacaoCadastro checks a flag in "dados_impressora" on every call before it queues a
 * command in "replicacao_cadastros". Queued rows are stored with status 'A' and the current time.
 */
using ForcaDeVendas.DominioProblema.Entidades;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using Npgsql;
using System;
using System.Linq;
using System.Text;

namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros
{
    public class MapeadorReplicacao : MapeadorAbstrato
    {
        public void RegistreReplicacao(string sql, long empresa)
        {
            if (!UtilitarioConfig.UtilizaReplicacao( empresa ))
                return;

            StringBuilder s = new StringBuilder();
            // The company code is put into the SQL as a number, while the SQL text goes through
            // the :comando parameter, so quotes in it need no escaping.
            s.Append("INSERT INTO replicacao (")
                .Append("empresa, descricao , status, time")
                .Append(") VALUES (")
                .Append(empresa)
                .Append(",")
                .Append(":comando,")
                .Append("'A',")
                .Append("now()")
                .Append(")");
            // The framework prepares a command before binding its parameters, so :comando is
            // bound on an Npgsql command, as DradaRix's MapeadorReplicacao does.
            using (NpgsqlCommand comando = ((NpgsqlConnection)GerenteConexao.ObtenhaConexao().Connection).CreateCommand())
            {
                comando.CommandText = s.ToString();
                // The parameter name is given without the colon and binds to :comando in the text.
                comando.Parameters.AddWithValue("comando", sql);
                comando.ExecuteNonQuery();
            }
        }

        public void ContextualizeDadosReplicacao( long empresa)
            {
            StringBuilder s = new StringBuilder();
            // The company code fills {0} through string.Format; since it is a long, only digits
            // can appear there.
            s.Append("SELECT central,sequencia_central FROM empresas WHERE codigo = {0};");
            using (ICursor cursor = ObtenhaComando(string.Format(s.ToString(), empresa)).ObtenhaCursor())
                {
                // If no company has this code, nothing is stored, and UtilitarioConfig keeps
                // whatever it already held for that company.
                if (cursor.Proximo())
                    {
                    DadosReplicacao d = new DadosReplicacao();
                    // Only a central value of exactly 1 turns replication on; any other value
                    // turns it off.
                    d.UtilizaReplicacao = (cursor.ObtenhaInteiro("central") == 1);
                    d.PrepostoSequencia = cursor.ObtenhaInteiro("sequencia_central");
                    UtilitarioConfig.IncluiDadosReplicacao(empresa, d );
                    }
                }
            }

        /// <summary>
        /// This mapper needs no setup, so iniciar does nothing.
        /// </summary>
        protected override void iniciar()
        {
        }

        public void RegistreReplicacaoCadastro(string sql, long Codempresa)
        {
            if (!UtilizaReplicacaoCadastros()) return;

            StringBuilder s = new StringBuilder();
            s.Append("INSERT INTO replicacao_cadastros (");
            s.Append("empresa, descricao , status, tempo");
            s.Append(") VALUES (");
            s.Append(Codempresa);
            // Unlike RegistreReplicacao, the SQL text is embedded as a literal, so its single
            // quotes are doubled. A null sql would throw here.
            s.Append(",'" + sql.Replace("'", "''") + "',");
            s.Append("'A',");
            // This table takes LOCALTIMESTAMP in a column named "tempo", while "replicacao" takes
            // now() in "time".
            s.Append("(SELECT LOCALTIMESTAMP)");
            s.Append(")");
            ObtenhaComando(s.ToString()).Execute(true);
        }

        /// <summary>
        /// The flag is read from the first row of dados_impressora. If the table has no rows, the
        /// method returns false and nothing is queued.
        /// </summary>
        private bool UtilizaReplicacaoCadastros()
        {
            StringBuilder s = new StringBuilder();
            s.Append("SELECT replica_informacoes_cadastro FROM dados_impressora;");
            using (ICursor cursor = ObtenhaComando(string.Format(s.ToString())).ObtenhaCursor())
            {
                bool replica = false;
                if (cursor.Proximo())
                {
                    replica = (cursor.ObtenhaInteiro("replica_informacoes_cadastro") == 1);
                    cursor.Dispose();
                }
                return replica;
            }
        }

    }
}
