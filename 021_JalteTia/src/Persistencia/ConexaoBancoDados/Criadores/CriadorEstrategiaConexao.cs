/*
 * Chooses and builds the connection strategy for a database. The static entry point runs each call
 * under one shared lock, then switches on the database's Banco.Identificador to pick which
 * strategy interface to create.
 */
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace JalteTia.Persistencia.ConexaoBancoDados.Criadores
{
    /// <summary>
    /// Classe responsável por criar a estratégia de conexão.
    /// </summary>
    class CriadorEstrategiaConexao : CriadorAbstrato
    {
        /// <summary>
        /// Static, so every caller in the process waits on the same object and strategies are
        /// created one at a time.
        /// </summary>
        private static object objLock = new object();

        public static IEstrategiaConexao ObtenhaEstrategiaConexao(IBancoDados banco)
        {

            lock(objLock)
            {
                return CrieEstrategia(banco);
            }

        }

        protected static IEstrategiaConexao CrieEstrategia(IBancoDados banco)
        {
            try
            {
                // Identifier 8 builds IEstrategiaConexaoSQLSRV; every other value, including
                // unknown ones, builds IEstrategiaConexaoNPGSQL.
                switch (banco.Banco.Identificador)
                {
                    case 8:
                        return Crie<IEstrategiaConexaoSQLSRV>(new object[] { banco });
                    default:
                        return Crie<IEstrategiaConexaoNPGSQL>(new object[] { banco });
                }
            }
            catch (System.Exception e)
            {
                // Any exception during creation is swallowed and null is returned, so callers must
                // check for null.
                return null;
            }
        }
    }
}
