/*
 * Holds one PostgreSQL connection and its current transaction, and builds Comando objects bound to
 * both through an Npgsql connection strategy. Conectar must run first: it opens or reuses the
 * connection, takes a separate path when an HttpContext is present, and sets Disposed from the
 * connection state. Each command copies the connection and transaction at creation time, so a
 * command made before InicieTransacao runs outside the transaction. Only one transaction is kept
 * at a time; commit and rollback clear it, and Dispose releases it.
 */
using System;
using System.Data.Common;
using JalteTia.Persistencia.Interfaces;
using Npgsql;
using JalteTia.Persistencia.ConexaoBancoDados.Estrategias;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Excecoes;
using System.Data;
using JalteTia.Utilitarios.Logger;

namespace JalteTia.Persistencia.Entidades
{
    public class Conexao : IConexao
    {

        private IEstrategiaConexao _estrategiaConexao;
        private EnumeradorConexao _tipoConexao;
        private DbTransaction _transacaoAtiva;
        private DbConnection _conn;
        private IBancoDados _bancoDados;

        /// <summary>
        /// True after Dispose, and also set by Conectar whenever the connection ends up not open;
        /// Conectar treats a true value as a reason to reconnect.
        /// </summary>
        private bool _disposed = false;

        public Conexao(IBancoDados bancoDados)
        {
            _bancoDados = bancoDados;
            _estrategiaConexao = new EstrategiaConexaoNPGSQL(_bancoDados);

            _tipoConexao = _estrategiaConexao.TipoConexao;
        }

        public bool Disposed
        {
            get { return _disposed; }
            set { _disposed = value; }
        }

        public DbTransaction TransacaoAtiva
        {
            get { return _transacaoAtiva; }
            set { _transacaoAtiva = value; }
        }

        public DbConnection Connection
        {
            get { return _conn; }
            set { _conn = value; }
        }

        public DbDataAdapter CrieDataAdapter()
        {
            return _estrategiaConexao.CrieDataAdapter();
        }

        public IComando CrieComando()
        {
            // The empty SQL text must be set through ComandoSQL before the command runs.
            return new Comando(this.Connection, this.TransacaoAtiva, "", _estrategiaConexao.AjustadorComando, _estrategiaConexao);
        }

        public IComando CrieComando(string query)
        {
            return new Comando(this.Connection, this.TransacaoAtiva, query, _estrategiaConexao.AjustadorComando, _estrategiaConexao);
        }

        public IComando CrieComando(string query, IParametros parametros)
        {
            return new Comando(this.Connection, this.TransacaoAtiva, query, _estrategiaConexao.AjustadorComando, _estrategiaConexao, parametros);
        }

        public IComando CrieComandoNativo(string query)
        {
            // The native flag makes the command run the SQL as written instead of the text
            // produced by the adjuster.
            return new Comando(this.Connection, this.TransacaoAtiva, query, _estrategiaConexao.AjustadorComando, _estrategiaConexao, true);
        }

        public void InicieTransacao()
        {
            // A second call while a transaction is open is ignored, so nested callers share the
            // outer transaction. The isolation level is fixed at ReadCommitted.
            if (TransacaoAtiva == null)
                TransacaoAtiva = Connection.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public void AceiteTransacao()
        {

            if (TransacaoAtiva != null)
            {
                // Commit, dispose and clear, so the next InicieTransacao opens a new transaction.
                TransacaoAtiva.Commit();
                TransacaoAtiva.Dispose();
                TransacaoAtiva = null;
            }
        }

        public void RejeiteTransacao()
        {
            if (TransacaoAtiva != null)
            {
                // Outside a web request the transaction is rolled back. Inside one, the connection
                // is closed and dropped instead, so the next Conectar opens a new connection.
                if (System.Web.HttpContext.Current == null)
                {
                    
                    TransacaoAtiva.Rollback();
                    TransacaoAtiva.Dispose();
                }
                else
                {
                    Connection.Close();
                    Connection = null;
                }
                TransacaoAtiva = null;
            }
        }
        
        public void Dispose()
        {
            // Releases the transaction before the connection, then flags the object as disposed,
            // which makes a later Conectar reconnect.
            if (TransacaoAtiva != null)
            {
                this.TransacaoAtiva.Dispose();
            }
            if (Connection != null)
            {
                Console.WriteLine("Fechando a conexão!");
                Connection.Close();
                Connection.Dispose();
            }
            this.Disposed = true;
        }
        public IConexao Conectar()
        {
            #region Controla as conexões com Web
            //Aqui à um controle para que se tenha somente 1 conexão aberta com o banco de dados
            //Em situações como a de um site/serviço, toda transação vai usar a mesma conexão,
            //ao invés de abrir e fechar conexões a todo instante
            //Só funciona em APS.NET.
            if (System.Web.HttpContext.Current != null)
            {
                //Caso não exista uma conexão ativa,
                //então abre a conexão para este "Request"
                if (Connection == null)
                {
                    _conn = new NpgsqlConnection(_estrategiaConexao.ConnectionString());
                    _conn.Open();
                    Connection = _conn;
                }
            }
            #endregion

            try
            {
                // The current connection is kept only when it is not disposed, exists and is open;
                // otherwise the strategy supplies one. Example: after Dispose, Disposed is true,
                // so a reused Conexao gets a fresh connection here.
                Connection = ((Disposed || Connection == null) || (!(Connection.State.Equals(ConnectionState.Open)))) ? _estrategiaConexao.Conectar() : Connection;
            }
            catch (Exception ex)
            {
                // When the strategy call fails, the failure is logged and a connection is opened
                // directly from the connection string. The check is then repeated, so the strategy
                // is called again only if Disposed is still set.
                UtilitarioLogSimples.CriarLog(new Log("Falha ao obter o contexto de conexão","Conexao","Conectar",ex.Message));
                //Tenta abrir a conexão com o banco de dados
                _conn = new NpgsqlConnection(_estrategiaConexao.ConnectionString());
                _conn.Open();
                Connection = _conn;
                Connection = ((Disposed || Connection == null) || (!(Connection.State.Equals(ConnectionState.Open)))) ? _estrategiaConexao.Conectar() : Connection;
            }
            // Disposed ends as the inverse of the open state, so a Conexao whose connection did
            // not open reports itself as disposed.
            Disposed = !Connection.State.Equals(ConnectionState.Open);
            return this;
        }

        public string StringConexao()
        {
            return _estrategiaConexao.ConnectionString();
        }

        public IBancoDados ObtenhaBancoDados()
        { return _estrategiaConexao.Banco; }
    }
}
