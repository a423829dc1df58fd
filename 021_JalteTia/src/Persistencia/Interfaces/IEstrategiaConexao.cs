using System.Data;
using System.Data.Common;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.Entidades.AjustadoresComando;
using JalteTia.Persistencia.Schema;

namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>Esta interface representa uma estratégia de conexão no sistema
    ///</summary>
    public interface IEstrategiaConexao
    {
        
        ///<summary>Método que abre a conexão com o banco de dados
        ///</summary>
        DbConnection Conectar();

        ///<summary>Propriedade que Obtém o AjustadorComando específico da instância
        ///</summary>
        AjustadorComandoAbstrato AjustadorComando{ get; }

        ///<summary> Método que cria um comando na conexão especificada
        ///</summary>
        ///<param name="conexao">Conexao específica do comando</param>
        ///<return> Um DbCommand</return>
        DbCommand CrieComando(DbConnection conexao);

        ///<summary> Método que cria um comando na conexão especificada
        ///</summary>
        ///<param name="query">Query</param>
        ///<param name="conexao">Conexao específica do comando</param>
        ///<return> Um DbCommand</return>
        DbCommand CrieComando(string query, DbConnection conexao);

        ///<summary>Método que obtém a connectionString
        ///</summary>
        ///<returns> Uma string com a connectionString específica</returns>
        string ConnectionString();
        
        ///<summary>Propriedade que obtém o banco de dados
        ///</summary>
        IBancoDados Banco { get; }

        ///<summary>Propriedade que Obtém o TipoConexao da instância
        ///</summary>
        EnumeradorConexao TipoConexao { get; }

        ///<summary> Método que cria um adaptador de dados 
        ///</summary>
        DbDataAdapter CrieDataAdapter();

        ///<summary> Método que cria uma encapsulador de string de conexão
        ///</summary>
        DbConnectionStringBuilder ObtenhaConnectionStringBuilder();
 
        ///<summary> Obtem o provedor de dados para gerar os objetos necessários
        ///</summary>
        ProvedorDeFabrica ObtenhaProvedorDeFabrica();

        ///<summary> Indica se existe próximo registro no leitor de dados
        ///</summary>
        bool ExisteProximo(IDataReader reader);
    }
}
