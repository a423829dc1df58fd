/*
 * Small wrapper around one SQLite database file. AbrirConexao must run first to create and open
 * the connection. ExecutarComando and ExecutarConsulta then run SQL on it, and FecharConexao
 * closes it so it can be reopened later.
 */
using System;
using System.Data.SQLite;
using JalteTia.DominioProblema;


namespace GalraRex.FachadaPersistencia.Uteis
{
    public class UtilitarioSQLite
    {
        SQLiteConnection Conexao;
        String LocalArquivo = "";

        public UtilitarioSQLite(String localArquivo)
        {
            this.LocalArquivo = localArquivo;
        }


        public Retorno AbrirConexao()
        {
            try
            {
                // The connection object is created once and then reused. It is reopened, with its
                // connection string set again, only when it is closed or broken.
                if (Conexao == null)
                    Conexao = new SQLiteConnection();
                if (Conexao.State == System.Data.ConnectionState.Closed || Conexao.State == System.Data.ConnectionState.Broken)
                {
                    Conexao.ConnectionString = "Data Source = " + this.LocalArquivo + "; Version = 3; ";
                    Conexao.Open();
                }
                return new Retorno(true);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Throws if AbrirConexao was never called, because Conexao is still null.
        /// </summary>
        public void FecharConexao()
        {
            if (Conexao.State == System.Data.ConnectionState.Open)
            {
                Conexao.Close();
            }
        }

        public Retorno ExecutarComando(String sql)
        {
            try
            {
                SQLiteCommand comando = new SQLiteCommand(sql, Conexao);
                comando.ExecuteNonQuery();
                return new Retorno(true);
            }
            catch (Exception e)
            {
                return new Retorno(false, e.Message);
            }
        }

        /// <summary>
        /// Unlike ExecutarComando, this method lets errors propagate. The caller owns the returned
        /// reader.
        /// </summary>
        public SQLiteDataReader ExecutarConsulta(String sql)
        {
            SQLiteCommand comando = new SQLiteCommand(sql, Conexao);
            return comando.ExecuteReader();
        }


    }
}
