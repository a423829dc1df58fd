using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.Entidades.AjustadoresComando;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Schema;

namespace JalteTia.Persistencia.ConexaoBancoDados.Estrategias
{
    class EstrategiaConexaoSQLSRV : EstrategiaConexao, IEstrategiaConexaoSQLSRV
    {
        
        /// <summary>
        /// Construtor da estratégia.
        /// </summary>
        /// <param name="banco">O Banco de dados definido nas propriedades de configuração.</param>
        public EstrategiaConexaoSQLSRV(IBancoDados banco) : base(banco) {}
        
        /// <summary>
        /// Realiza a conexão.
        /// </summary>
        public DbConnection Conectar()
        {
            // Unlike the Npgsql strategy, each call opens a new connection with no caching; the
            // caller owns and must dispose it.
            SqlConnection conn = new SqlConnection(this.ConnectionString());
            conn.Open();
            return conn;
        }
        
        /// <summary>
        /// Retorna o ajustador de comando.
        /// </summary>
        public AjustadorComandoAbstrato AjustadorComando
        {
            get { return _ajustadorComando; }
        }
        
        /// <summary>
        /// Esse método recebe a DbConnection e prepara o DbCommand.
        /// </summary>
        /// <param name="conexao"></param>
        /// <returns></returns>
        public DbCommand CrieComando(DbConnection conexao)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Esse método recebe a query e a DbConnection e prepara o DbCommand.
        /// </summary>
        /// <param name="query"></param>
        /// <param name="dbConn"></param>
        /// <returns></returns>
        public DbCommand CrieComando(string query, DbConnection dbConn)
        {
            SqlCommand cmd = null;
            if (dbConn is SqlConnection)
            {
                // A connection of any other type yields a null command instead of an exception.
                cmd = new SqlCommand(query, (dbConn as SqlConnection));
            }
            return cmd;
        }
        
        /// <summary>
        /// Gera uma string de conexão baseado nas propriedades do banco.
        /// </summary>
        public string ConnectionString()
        {
            SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder();
            // Values are passed as stored, without the decryption the Npgsql strategy applies.
            connectionStringBuilder.DataSource = Banco.Servidor;
            // The stored database name is set as InitialCatalog.
            connectionStringBuilder.InitialCatalog = Banco.NomeBaseDados;
            connectionStringBuilder.UserID = Banco.Usuario;
            connectionStringBuilder.Password = Banco.Senha;
            return connectionStringBuilder.ConnectionString;
        }
        
        /// <summary>
        /// Enumerador que caracteriza a conexão.
        /// </summary>
        public EnumeradorConexao TipoConexao
        {
            // The members below throw NotSupportedException, so callers must not rely on them for
            // this strategy.
            get { throw new NotSupportedException(); }
        }

        public DbDataAdapter CrieDataAdapter()
        {
            throw new NotSupportedException();
        }

        public override ProvedorDeFabrica ObtenhaProvedorDeFabrica()
        {
            throw new NotSupportedException();
        }

        public bool ExisteProximo(IDataReader reader)
        {
            throw new NotSupportedException();
        }

        public override DbConnectionStringBuilder ObtenhaConnectionStringBuilder()
        {
            throw new NotSupportedException();
        }
    }
}
