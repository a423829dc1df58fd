using System;
using System.Data.Common;
using JalteTia.Enumeradores.Persistencia;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa uma conexão no sistema
    ///</summary>
    public interface IConexao  : IDisposable
    {
        ///<summary>
        ///Propriedade que indica o DbConnection utilizado pela Conexão
        ///</summary>
        DbConnection Connection { get; }
        
        ///<summary>Declara o modo de conexão em concorrência
        ///</summary>
        ///<returns>IConexao</returns>
        IConexao Conectar();

        ///<summary>Declara a string de conexão com o banco de dados
        ///</summary>
        ///<returns>String de conexão com o banco de dados</returns>
        string StringConexao();

        ///<summary>Declara o banco de dados
        ///</summary>
        ///<returns>Banco de dados</returns>
        IBancoDados ObtenhaBancoDados();

        /// <summary>
        /// Creates a command bound to this connection and to TransacaoAtiva when a transaction has
        /// been started.
        /// </summary>
        IComando CrieComando();

        IComando CrieComando(string query);

        IComando CrieComando(string query, IParametros parametros);

        /// <summary>
        /// Creates a command for this query through a separate native path, distinct from the
        /// ordinary CrieComando overloads.
        /// </summary>
        IComando CrieComandoNativo(string query);

        /// <summary>
        /// Transaction that InicieTransacao opens; AceiteTransacao and RejeiteTransacao commit or
        /// roll back this same object.
        /// </summary>
        DbTransaction TransacaoAtiva { get; set; }

        /// <summary>
        /// Must be called before AceiteTransacao or RejeiteTransacao, since both act on the
        /// transaction this starts.
        /// </summary>
        void InicieTransacao();

        void AceiteTransacao();

        void RejeiteTransacao();

        DbDataAdapter CrieDataAdapter();
    }



}
