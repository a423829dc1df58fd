using System.Collections.Generic;
using System.Data.Common;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Schema.Interfaces;

namespace JalteTia.Persistencia.Schema
{
    /// <summary>
    /// Construtor para metadata.
    /// Hospeda os métodos de criação e destruição do MetaData de um banco de dados para realização do mapeamento.
    /// Ela tamnbém faz o uso de um método estático de fabricação de outros métodos de incializações 
    /// </summary>
    public abstract class BaseMetaDatabase : IBaseMetaDatabase
    {
        /// <summary>
        /// Metadata of one database reached through a provider factory and connection string;
        /// subclasses fill Tables in Load.
        /// </summary>
        private DbProviderFactory _dbProviderFactory;
        private IList<IEntidade> _tables;
        private string _connectionString = string.Empty;
        private IList<IConstraint> _relationConstraints;

        /// <summary>
        /// Cria uma fabrica de conexões, com nome de coneção.
        /// </summary>
        protected BaseMetaDatabase(ProvedorDeFabrica provedorDeFabrica, DbConnectionStringBuilder dbConnectionStringBuilder)
        {
            _dbProviderFactory = provedorDeFabrica.ObtenhaFabrica();
            _connectionString = dbConnectionStringBuilder.ConnectionString;
        }

        /// <summary>
        /// Retorna um nome da base de dados, exatamente o nome de coneção.
        /// </summary>
        public string Name
        {
            get
            {
                // Opens nothing: Database is read from the connection string alone, and the
                // connection is never disposed.
                DbConnection myConnection = _dbProviderFactory.CreateConnection();
                myConnection.ConnectionString = _connectionString;
                return myConnection.Database;
            }
        }

        /// <summary> 
        /// Retorna as tabelas que pertencem a base de dados.
        /// MetaTables vem daqui, ou seja, quando se chamar este metodo, nesta classe base quando estiver sendo utilizado por NpgsqlMetaDatabase,
        /// este método vai ter uma lista de NpgsqlMetaTable
        ///  </summary>
        public IList<IEntidade> Tables
        {
            get
            {
                // Created on first access so callers never get null.
                _tables = _tables ?? new List<IEntidade>();
                return _tables;
            }
        }

        /// <summary>
        /// Retorna a string de coneção
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
        }

        /// <summary>
        /// Retorna uma fábrica de fornecedor de dados
        /// </summary>
        protected DbProviderFactory InnerDbProviderFactory
        {
            get
            {
                return _dbProviderFactory;
            }
        }

        /// <summary>
        /// Stays null until set; no empty default.
        /// </summary>
        public IList<IConstraint> RelationConstraints
        {
            get { return _relationConstraints; }
            set
            {
                _relationConstraints = value;
            }
        }

        public abstract void Load();
        public abstract IColuna ObtenhaColuna(IEntidade table, object p);
        public abstract IEntidade ObtenhaTabela(object p);

        /// <summary> Método que é chamado antes do método Carregar() a ser efetivado.  </summary>
        protected virtual void PreLoad()
        {

        }

        /// <summary> Método que é chamado depois do método Carregar() ser efetivado. Obs. Para cada tabela do tipo MetaTable.  </summary>
        protected virtual void PostLoad(IEntidade table)
        {

        }

        /// <summary> Método que é chamado depois do método Carregar() ser efetivado. Obs. Para cada coluna que pertence a uma tabela 
        /// onde o tipo da tabela é MetaTable.Sendo assim, este método será chamado várias vezes: N1 tabelas e N2 colunas. Onde a chamada será
        /// feita N1 * N2 vezes.  </summary>
        protected virtual void PostLoad(IColuna column)
        {

        }
    }

}
