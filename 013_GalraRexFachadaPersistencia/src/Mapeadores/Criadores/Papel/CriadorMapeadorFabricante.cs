/*
 * Returns an IMapeadorFabricante. The explicit type argument routes the call to the inherited
 * generic Crie, not back into this parameterless method.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Papel;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel
{
    public class CriadorMapeadorFabricante : CriadorAbstrato
    {
        public static IMapeadorFabricante Crie()
        {
            return Crie<IMapeadorFabricante>();
        }
    }
}
