/*
 * Caches loaded schema metadata per database and answers constraint lookups for a table.
 * ObtenhaMetaDatabase returns the cached IBaseMetaDatabase or calls CarregueMetaData, which builds
 * one through the nested FabricaMetaData, calls Load on it, and stores it. The static dictionary
 * is shared across all callers for the life of the process, so a database's schema is loaded once
 * and later changes to it are not seen.
 */
using System.Collections.Generic;
using System.Linq;
using JalteTia.Persistencia.ConexaoBancoDados.Estrategias;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Schema.Interfaces;

namespace JalteTia.Persistencia.Schema
{
    public class UtilitarioSchema
    {

        /// <summary>
        /// Keyed by IBancoDados, so lookup depends on that type's equality for reusing a loaded
        /// schema.
        /// </summary>
        private static IDictionary<IBancoDados, IBaseMetaDatabase> _dicionarioMetaData = new Dictionary<IBancoDados, IBaseMetaDatabase>();

        public static IList<IConstraint> ObtenhaConstraintsParaTabela(IEntidade tabela, IBancoDados bd)
        {
            IList<IConstraint> listaConstraints = new List<IConstraint>();

            IBaseMetaDatabase metaData = ObtenhaMetaDatabase(bd);
            // Matches the table by Nome against the loaded metadata, not against the given object
            // itself.
            IEntidade metaTable = metaData.Tables.FirstOrDefault(t => t.Nome.Equals(tabela.Nome));

            // Returns the metadata table's own Constraints list, or null when no table with that
            // name was loaded.
            return metaTable == null ? null : metaTable.Constraints;
        }

        public static IBaseMetaDatabase ObtenhaMetaDatabase(IBancoDados bd)
        {
            IBaseMetaDatabase metaData;
            // TryGetValue leaves metaData null on a miss, which sends the call to
            // CarregueMetaData.
            _dicionarioMetaData.TryGetValue(bd, out metaData);

            return metaData ?? CarregueMetaData(bd);
        }

        private static IBaseMetaDatabase CarregueMetaData(IBancoDados bd)
        {
            if (_dicionarioMetaData.ContainsKey(bd))
                return _dicionarioMetaData[bd];

            FabricaMetaData fabricaMetaData = new FabricaMetaData(bd);
            IBaseMetaDatabase baseMetaDatabase = fabricaMetaData.ObtenhaMetaDatabase();

            // Load runs before caching, so a failing load adds nothing to the dictionary and the
            // next call tries again.
            baseMetaDatabase.Load();

            _dicionarioMetaData.Add(bd, baseMetaDatabase);

            return baseMetaDatabase;
        }
        class FabricaMetaData
        {
            private IBancoDados _bancoDados;

            public FabricaMetaData(IBancoDados bd)
            {
                _bancoDados = bd;
            }

            public IBaseMetaDatabase ObtenhaMetaDatabase()
            {
                // Provider identifier 1 builds Npgsql metadata, 2 goes to
                // ObtenhaMetaDatabaseSql2005, and any other value returns null.
                switch (_bancoDados.Provider.Identificador)
                {
                    case 1:
                        return ObtenhaMetaDatabaseNpgsql(_bancoDados);
                    case 2:
                        return ObtenhaMetaDatabaseSql2005(_bancoDados);
                }
                return null;
            }

            private IBaseMetaDatabase ObtenhaMetaDatabaseSql2005(IBancoDados bd)
            {
                return null;
            }

            private IBaseMetaDatabase ObtenhaMetaDatabaseNpgsql(IBancoDados bd)
            {
                EstrategiaConexaoNPGSQL  estrategiaConexao = new EstrategiaConexaoNPGSQL (bd);
                // The connection strategy supplies both the provider factory and the connection
                // string builder the Npgsql metadata needs.
                return new Npgsql.NpgsqlMetaDatabase(estrategiaConexao.ObtenhaProvedorDeFabrica(), estrategiaConexao.ObtenhaConnectionStringBuilder());
            }

        }
    }
}
