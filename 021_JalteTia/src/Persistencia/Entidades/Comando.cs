/*
 * Wraps one ADO.NET command on a given connection and transaction, building it lazily from the SQL
 * text and caching it for reuse. Every execution path first calls ObtenhaComando, which either
 * creates and prepares the command through the AjustadorComandoAbstrato or reapplies the
 * parameters to the cached one. The adjuster is given this object as its Comando, so it works from
 * this object's SQL text and parameters. A successful scalar read drops the cached command; a
 * non-query drops it on failure or when asked, and also runs the persistence agents registered for
 * ExecuteComando.
 */
using System;
using System.Data;
using System.Data.Common;
using JalteTia.Persistencia.Entidades.AjustadoresComando;
using JalteTia.Excecoes;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.TratamentoAcaoPersistencia;
using JalteTia.Enumeradores.Persistencia;


namespace JalteTia.Persistencia.Entidades
{
    internal class Comando : IComando
    {
        /// <summary>
        /// Cached command; null means the next ObtenhaComando call builds a new one. Setting
        /// ComandoSQL, a successful scalar read, a failed execution or Execute with
        /// dispensarComando all set it back to null.
        /// </summary>
        private DbCommand _comando;
        private IParametros _parametros;
        private IEstrategiaConexao _estrategiaConexao;
        private DbConnection _connection;
        private DbTransaction _transaction;
        private AjustadorComandoAbstrato _ajustadorComando;
        private string _comandoSQL;
        /// <summary>
        /// When true, the SQL text is used exactly as given; otherwise CrieComando takes the text
        /// from the adjuster.
        /// </summary>
        private bool _ehNativo;

        internal DbCommand ComandoInterno { get { return _comando; } }
        private object _objLock = new object();
        
        private DbCommand ObtenhaComando()
        {
            // A new command binds its parameters in CrieComando; they are reapplied on every later
            // use, so changes to Parametros reach the reused command.
            if (_comando == null)
                _comando = CrieComando();
            else
                _ajustadorComando.AjusteParametros();

            return _comando;
        }

        private DbCommand CrieComando()
        {
            // The command is created on the connection passed to the constructor, so that
            // connection must be set by the time of the first execution.
            DbCommand command = _connection.CreateCommand();
            if (_ehNativo)
                command.CommandText = ComandoSQL;
            else
                command.CommandText = _ajustadorComando.AjusteComando();
            command.CommandType = CommandType.Text;

            command.Transaction = _transaction;
            // The parameters are bound before Prepare, which reads their placeholders and types.
            _comando = command;
            // _comando was assigned just before, so the adjuster, which holds this object as its
            // Comando, can reach the new command through ComandoInterno.
            _ajustadorComando.AjusteParametros();
            try
            {
                command.Prepare();
            }
            catch (Exception ex)
            {
                // Clearing the cache makes the next call build and prepare a fresh command instead
                // of reusing the one that failed Prepare.
                _comando = null;
                throw new ComandoException(command.CommandText, ex);
            }

            return command;
        }

        public Comando(DbConnection conexao, DbTransaction transaction, string comandoSQL, AjustadorComandoAbstrato ajustadorComando)
        {
            _connection = conexao;
            _transaction = transaction;
            _comandoSQL = comandoSQL;
            _ajustadorComando = ajustadorComando;
            // This creates a two-way link: the adjuster is pointed at this command before any
            // command text or parameters are built.
            _ajustadorComando.Comando = this;
            // Default empty parameter set, which the constructor taking IParametros replaces.
            _parametros = new Parametros();
        }

        public Comando(DbConnection conexao, DbTransaction transaction, string comandoSQL, AjustadorComandoAbstrato ajustadorComando, IEstrategiaConexao estrategiaConexao)
            : this(conexao, transaction, comandoSQL, ajustadorComando)
        {
            // The cursor and DataSet paths need the strategy for CrieDataAdapter and for Cursor;
            // the four-argument constructor leaves it null.
            _estrategiaConexao = estrategiaConexao;
        }

        public Comando(DbConnection conexao, DbTransaction transaction, string comandoSQL, AjustadorComandoAbstrato ajustadorComando, IEstrategiaConexao estrategiaConexao, IParametros parametros)
            : this(conexao, transaction, comandoSQL, ajustadorComando, estrategiaConexao)
        {
            _parametros = parametros;
        }

        public Comando(DbConnection conexao, DbTransaction transaction, string comandoSQL, AjustadorComandoAbstrato ajustadorComando, IEstrategiaConexao estrategiaConexao, bool ehNativo)
            : this(conexao, transaction, comandoSQL, ajustadorComando, estrategiaConexao)
        {
            _ehNativo = ehNativo;
        }

        public string ComandoSQL
        {
            get { return _comandoSQL; }
            set
            {
                _comandoSQL = value;
                // Changing the text disposes the cached command so the next call builds one from
                // the new SQL; Parametros is left as it is.
                if (_comando != null)
                {
                    _comando.Dispose();
                    _comando = null;
                }
            }
        }

        public IParametros Parametros
        {
            get { return _parametros; }
            set { _parametros = value; }
        }

        public object ObtenhaValorUnico()
        {
            DbCommand comando = ObtenhaComando();
            try
            {
                // A provider error here reaches the caller as a ComandoException carrying the SQL
                // text.
                object retorno = comando.ExecuteScalar();
                // The cached command is disposed and released, so a later call on this object
                // builds a new command.
                comando.Dispose();
                _comando = null;
                return retorno;
            }
            catch (Exception ex)
            {
                throw new ComandoException(comando.CommandText, ex);
            }
        }

        public int Execute()
        {
            return this.ExecComando(-1, false);
        }
        public int Execute(bool dispensarComando)
        {
            return this.ExecComando(-1, dispensarComando);
        }
        public int Execute(int timeout)
        {
            return this.ExecComando(timeout, false);
        }
        public int Execute(int timeout, bool dispensarComando)
        {
            return this.ExecComando(timeout, dispensarComando);
        }

        /// <summary>
        /// Static, so one flag is shared by every Comando. While the ExecuteComando agents run, any
        /// command that executes meanwhile, including one run by an agent, skips the agents instead
        /// of triggering them again.
        /// </summary>
        private static bool _executandoAcao = false;
        private int ExecComando(int timeout, bool dispensarComando)
        {
            DbCommand comando = ObtenhaComando();
            // A timeout of zero or less keeps the command's current CommandTimeout; the overloads
            // without a timeout pass -1 for that.
            comando.CommandTimeout = timeout > 0 ? timeout : comando.CommandTimeout;
            try
            {
                int retorno = comando.ExecuteNonQuery();

                lock(_objLock)
                {
                    //A flag estática é uma exceção que foi necessária adicionar devido ao retorno do método CrieComandoNativo()
                    //que era de outro objeto de conexão, porém a transação era a mesma, mas estão transacionando em threads
                    //diferentes, o que estava estourando exceção de Transaction não inicializada. Isso acontece quando as triggers de
                    //geração ID estão ativas, para cada execução.
                    if (!_executandoAcao)
                    {
                        _executandoAcao = true;
                        try
                        {
                            // The SQL text is the single argument, so an agent registered for this
                            // trigger must declare exactly one Parametros entry of type string.
                            GerenteAcaoPersistencia.ExecuteAgentes(EnumeradorGatilhoAcaoPersistencia.ExecuteComando, new object[] { comando.CommandText });
                        }
                        finally
                        {
                            // The flag is reset even when an agent throws.
                            _executandoAcao = false;
                        }
                    }
                }

                // Without dispensarComando, the prepared command stays cached and the next call
                // only rebinds its parameters.
                if (dispensarComando)
                {
                    comando.Dispose();
                    _comando = null;
                }
                return retorno;
            }
            catch (Exception ex)
            {
                // The text is read before Dispose so the exception can still report it.
                string commandText = comando.CommandText;

                comando.Dispose();
                _comando = null;
                throw new ComandoException(commandText, ex);
            }
        }

        public DataSet ObtenhaDataSet()
        {
            return this.ObtenhaDataSetPrivado();
        }

        public ICursor ObtenhaCursor()
        {
            return this.ObtenhaCursorPrivado(-1);
        }

        public ICursor ObtenhaCursor(int timeout)
        {
            return this.ObtenhaCursorPrivado(timeout);
        }

        private ICursor ObtenhaCursorPrivado(int timeout)
        {
            DbCommand comando = ObtenhaComando();
            comando.CommandTimeout = timeout > 0 ? timeout : comando.CommandTimeout;
            DataTable tabela = new DataTable("T");
            try
            {
                // Npgsql 4.1 refuses "Preload Reader", so the rows are preloaded here as it did:
                // the connection is free for the next command while the cursor is read.
                using (IDataReader reader = comando.ExecuteReader())
                    tabela.Load(reader);
            }
            catch (Exception ex)
            {
                throw new ComandoException(comando.CommandText, ex);
            }
            // The reader comes from the in-memory table, so reading the cursor holds no database
            // reader open.
            return new Cursor(tabela.CreateDataReader(), _estrategiaConexao);
        }

        private DataSet ObtenhaDataSetPrivado()
        {
            // A failure on this path reaches the caller as the provider's own exception, unlike
            // the cursor paths, which wrap it in ComandoException.
            DbDataAdapter adapter = _estrategiaConexao.CrieDataAdapter();
            DbCommand comando = ObtenhaComando();
            adapter.SelectCommand = comando;
            DataSet retorno = new DataSet();
            adapter.Fill(retorno);
            return retorno;
        }

        #region IComando Members

        public ICursor ObtenhaCursorDesconectado()
        {
            // No limit: every row the query returns is loaded.
            return ObtenhaCursorDesconectado(false, 0);
        }

        public ICursor ObtenhaCursorDesconectado(int quantidadeMaxima)
        {
            // Limited read of at most quantidadeMaxima rows, starting from the first.
            return ObtenhaCursorDesconectado(true, quantidadeMaxima);
        }

        #endregion

        private ICursor ObtenhaCursorDesconectado(bool limitado, int quantidadeMaxima)
        {
            DbCommand comando = ObtenhaComando();
            DbDataAdapter adapter = _estrategiaConexao.CrieDataAdapter();
            DataTable tabela = new DataTable("T");
            adapter.SelectCommand = comando;
            try
            {
                if (limitado)
                {
                    // A negative limit becomes 0, and Fill treats a maximum of 0 as "all records".
                    // So -5 and 0 both load every row, while 10 loads at most the first 10.
                    if (quantidadeMaxima < 0)
                        quantidadeMaxima = 0;
                    DataSet data = new DataSet();
                    // The table is added to a DataSet under the name "T" because this Fill
                    // overload targets a table by name; that way the rows land in the same tabela
                    // returned below.
                    data.Tables.Add(tabela);
                    adapter.Fill(data, 0, quantidadeMaxima, "T");
                }
                else
                {
                    adapter.Fill(tabela);
                }
            }
            catch (Exception ex)
            {
                throw new ComandoException(comando.CommandText, ex);
            }
            finally
            {
                // The adapter is disposed in every case, but the command it used stays cached in
                // _comando.
                adapter.Dispose();
            }
            return new Cursor(tabela.CreateDataReader(), _estrategiaConexao);
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Only the cached command is released; the connection and transaction passed to the
            // constructor are left as they are.
            if (_comando != null)
                _comando.Dispose();
        }

        #endregion
    }
}
