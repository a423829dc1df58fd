/*
 * Abstract source of the ADO.NET DbProviderFactory used to create connections.
 */
using System.Data.Common;

namespace JalteTia.Persistencia.Schema
{
    public abstract class ProvedorDeFabrica
    {
        public abstract DbProviderFactory ObtenhaFabrica();
    }
}
