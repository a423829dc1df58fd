/*
 * Supplies the SQL Server provider factory by invariant name; DbProviderFactories.GetFactory
 * throws when that name is not registered.
 */
using System.Data.Common;

namespace JalteTia.Persistencia.Schema.Sqlsrv
{
    public class ProvedorDeFabricaSql : ProvedorDeFabrica
    {
        #region ProvedorDeFabrica Members

        public override DbProviderFactory ObtenhaFabrica()
        {
            return DbProviderFactories.GetFactory("System.Data.SqlClient");
        }

        #endregion
    }
}
