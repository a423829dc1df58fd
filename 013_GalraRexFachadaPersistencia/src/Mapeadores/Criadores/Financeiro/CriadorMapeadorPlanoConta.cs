/*
 * Gives out an IMapeadorPlanoConta. Supplying the type argument resolves the call to
 * CriadorAbstrato's generic Crie rather than recursing.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Financeiro
{
    public class CriadorMapeadorPlanoConta : CriadorAbstrato
    {
        public static IMapeadorPlanoConta Crie()
        {
            return Crie<IMapeadorPlanoConta>();
        }
    }
}
