/*
 * Supplies the Npgsql-backed DbProviderFactory to the schema loading code. Each call creates a new
 * factory.
 */
using System.Data.Common;

namespace JalteTia.Persistencia.Schema.Npgsql
{
    public class ProvedorDeFabricaNpgsql: ProvedorDeFabrica
    {
        public override DbProviderFactory ObtenhaFabrica()
        {
            return new NpgsqlFactory();
        }
    }
}
