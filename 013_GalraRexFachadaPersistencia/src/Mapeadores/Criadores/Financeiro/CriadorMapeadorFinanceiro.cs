/*
 * Returns an IMapeadorFinanceiro. The type argument binds the call to the inherited generic Crie,
 * not to this same-named parameterless method.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Financeiro
{
    public class CriadorMapeadorFinanceiro : CriadorAbstrato
    {
        public static IMapeadorFinanceiro Crie()
        {
            return Crie<IMapeadorFinanceiro>();
        }
    }

}
