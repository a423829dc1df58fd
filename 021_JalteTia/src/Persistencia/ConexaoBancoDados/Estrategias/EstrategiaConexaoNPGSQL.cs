using System;
using System.Data;
using System.Data.Common;
using System.Text;
using NPGConn = Npgsql.NpgsqlConnection;
using NPGConnStringBuilder = Npgsql.NpgsqlConnectionStringBuilder;
using NPGCommand = Npgsql.NpgsqlCommand;
using NPGDataAdapter = Npgsql.NpgsqlDataAdapter;
using NPGDataReader = Npgsql.NpgsqlDataReader;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.Entidades.AjustadoresComando;
using JalteTia.Excecoes;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Schema;
using JalteTia.Persistencia.Schema.Npgsql;
using JalteTia.Utilitarios;

namespace JalteTia.Persistencia.ConexaoBancoDados.Estrategias
{
    /// <summary>
    /// Estratégia de conexão ao PostgreSql(Npgsql)
    /// </summary>
    public class EstrategiaConexaoNPGSQL : EstrategiaConexao
        , IEstrategiaConexaoNPGSQL
    {

        private EnumeradorConexao _tipoConexao;

        /// <summary>
        /// Guards the shared connection repository and command creation for this strategy instance.
        /// </summary>
        object objLock = new object();
        /// <summary>
        /// Construtor de EstrategiaNPGSQL
        /// </summary>
        /// <param name="banco"></param>
        public EstrategiaConexaoNPGSQL(IBancoDados banco)
            : base(banco)
        {
            _tipoConexao = EnumeradorConexao.PostgreSQL;
            // The command adjuster gets the full connection string, so the decrypted password is
            // built during construction.
            _ajustadorComando = new AjustadorComandoPostgreSQL(this.ConnectionString(), _tipoConexao);

        }
        /// <summary>
        /// Conecta um interpretador de código (vulgo.mapeador).
        /// </summary>
        public DbConnection Conectar()
        {

                lock (objLock)
                {
                    System.Console.WriteLine("Criando nova conexao!");
                    DbConnection conexao;
                    // Connections are shared through a static repository keyed by database
                    // identifier, one per database.
                    if (EstrategiaConexao._repositorioConeccoes.ContainsKey(_banco.Identificador))
                    {

                        conexao = EstrategiaConexao._repositorioConeccoes[_banco.Identificador];
                        try
                        {
                            // A connection that is not open is reopened; one already closed and
                            // disposed fails here and is replaced below.
                            if (!conexao.State.Equals(ConnectionState.Open)) conexao.Open();

                        }
                        catch (Exception e)
                        {
                            //SE DEU ALGUM PROBLEMA ANTES CRIAR OUTRA CONEXAO E COLOCAR POR CIMA DA EXISTENTE
                            conexao = new NPGConn(ConnectionString());
                            conexao.StateChange += new StateChangeEventHandler(TratarConexao);
                            EstrategiaConexao._repositorioConeccoes[_banco.Identificador] = conexao;
                            conexao.Open();
                        }
                    }
                    else
                    {
                        conexao = new NPGConn(ConnectionString());
                        conexao.StateChange += new StateChangeEventHandler(TratarConexao);
                        EstrategiaConexao._repositorioConeccoes.Add(_banco.Identificador, conexao);
                        conexao.Open();
                    }

                    return conexao;

                }

        }


        /// <summary>
        /// Retorna o ajustador de comando.
        /// </summary>
        public AjustadorComandoAbstrato AjustadorComando
        {
            get { return _ajustadorComando; }
        }
        /// <summary>
        /// Cria o Comando...
        /// </summary>
        /// <param name="query"></param>
        /// <param name="dbConn"></param>
        /// <returns></returns>
        public DbCommand CrieComando(string query, DbConnection dbConn)
        {
            lock (objLock)
            {
                NPGCommand cmd;
                try
                {
                    // The as cast yields null for a non-Npgsql connection; the command is then
                    // built without a connection.
                    cmd = new NPGCommand(query, (dbConn as NPGConn));
                }
                catch (Exception e)
                {
                    // The inner exception message is preferred because it usually carries the
                    // driver's reason.
                    if (e.InnerException != null)
                        throw new EstrategiaConexaoException(query, e.InnerException.Message);

                    throw new EstrategiaConexaoException(query);

                }

                return cmd;
            }


        }

        /// <summary>
        /// Builda o StringBuilder e retona a cadeia de conexão.
        /// </summary>
        /// <returns></returns>
        public string ConnectionString()
        {
            // Values are rebuilt from the builder, but the password is decrypted again instead of
            // read from it.
            lock (objLock)
            {
                NPGConnStringBuilder connectionStringBuilder = (this.ObtenhaConnectionStringBuilder() as NPGConnStringBuilder);
                StringBuilder adaptadorConnectionString = new StringBuilder("Server=")
                    .Append(connectionStringBuilder.Host)
                    .Append(";Port=").Append(connectionStringBuilder.Port)
                    .Append(";Database=").Append(connectionStringBuilder.Database)
                    .Append(";UserId=").Append(connectionStringBuilder.Username)
                    .Append(";Password=").Append(UtilitarioCriptografia.decryptText(Banco.Senha))
                    .Append(";POOLING=").Append(connectionStringBuilder.Pooling)
                    .Append(";MINPOOLSIZE=").Append(connectionStringBuilder.MinPoolSize)
                     .Append(";MAXPOOLSIZE=").Append(connectionStringBuilder.MaxPoolSize)
                     .Append(";Timeout=").Append(connectionStringBuilder.Timeout)
                     .Append(";");


                return adaptadorConnectionString.ToString();
            }
        }


        /// <summary>
        /// Obtém o provedor da fábrica.
        /// </summary>
        /// <returns>Retorna o provedor de fábrica PostgreSql.</returns>
        public override ProvedorDeFabrica ObtenhaProvedorDeFabrica()
        {
            return new ProvedorDeFabricaNpgsql();
        }


        /// <summary>
        /// Retorna o string builder relativo à estratégia de conexão adotada.
        /// </summary>
        /// <returns></returns>
        public override DbConnectionStringBuilder ObtenhaConnectionStringBuilder()
        {
            NPGConnStringBuilder connectionStringBuilder = new NPGConnStringBuilder();

            connectionStringBuilder.Host = UtilitarioCriptografia.decryptText(this.Banco.Servidor);
            int porta;
            // A port that fails to decrypt or parse leaves porta at 0, and 0 is what gets set.
            int.TryParse(UtilitarioCriptografia.decryptText(this.Banco.Porta), out porta);
            connectionStringBuilder.Port = porta;
            connectionStringBuilder.Database = UtilitarioCriptografia.decryptText(this.Banco.NomeBaseDados);
            connectionStringBuilder.Username = UtilitarioCriptografia.decryptText(this.Banco.Usuario);
            connectionStringBuilder.Password = UtilitarioCriptografia.decryptText(Banco.Senha);
            // Web requests disable pooling; desktop runs pool between 1 and 20 connections.
            if (System.Web.HttpContext.Current != null)
            {
                connectionStringBuilder.Pooling = false;
                connectionStringBuilder.MinPoolSize = 1;
                connectionStringBuilder.MaxPoolSize = 200;
            }
            else
            {
                connectionStringBuilder.Pooling = true;
                connectionStringBuilder.MinPoolSize = 1;
                connectionStringBuilder.MaxPoolSize = 20;
            }


            // Timeout is in seconds. Npgsql 4.1 refuses the Preload Reader and ConnectionLifeTime
            // settings, so they are not set.
            connectionStringBuilder.Timeout = 15;

            return connectionStringBuilder;
        }

        /// <summary>
        /// Enumerador que caracteriza a conexão.
        /// </summary>
        public EnumeradorConexao TipoConexao
        {
            get { return this._tipoConexao; }
        }

        /// <summary>
        /// Cria o Data Adapter.
        /// </summary>
        /// <returns></returns>
        public DbDataAdapter CrieDataAdapter()
        {
            return new NPGDataAdapter();
        }




        /// <summary>
        /// Cria o objeto Comando.
        /// </summary>
        /// <returns></returns>
        public DbCommand CrieComando(DbConnection conexao)
        {
            lock (objLock)
            {
                NPGCommand cmd;
                try
                {
                    cmd = (conexao as NPGConn).CreateCommand();
                }
                catch (Exception e)
                {
                    if (e.InnerException != null)
                        throw new EstrategiaConexaoException(e.InnerException.Message);

                    throw new EstrategiaConexaoException(e.Message);
                }

                return cmd;
            }

        }

        /// <summary>
        /// Verifica se existe próxima linha no cursor.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public bool ExisteProximo(IDataReader reader)
        {
            // Cursors hold their preloaded rows in a DataTableReader (see Comando).
            if (reader is DbDataReader)
            {

                DbDataReader dbReader = (reader as DbDataReader);
                // HasRows reports whether the result has any rows at all, not whether rows remain
                // after the current one.
                return dbReader.HasRows;
            }
            return false;
        }
    }
}
