/*
 * Returns an IMapeadorClienteLegado. Crie<IMapeadorClienteLegado>() binds to the inherited generic
 * Crie because it carries a type argument, so it does not recurse.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Papel;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel
{
    public class CriadorMapeadorClienteLegado: CriadorAbstrato
    {

        public static IMapeadorClienteLegado Crie()
        {
            return Crie<IMapeadorClienteLegado>();
            
        }
    }
}
