/*
 * Static factories for the employee and salesperson mappers; each method just returns what the
 * inherited generic Crie yields for its interface, so callers depend only on the interfaces.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel
{
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;

    using JalteTia.Utilitarios.Criadores;

    public class CriadorMapeadorFuncionario : CriadorAbstrato
    {
        public static IMapeadorFuncionario CrieMapeadorFuncionario()
        {
            return Crie<IMapeadorFuncionario>();
        }

        public static IMapeadorVendedor CrieMapeadorVendedor()
        {
            return Crie<IMapeadorVendedor>();
        }
    }
}
