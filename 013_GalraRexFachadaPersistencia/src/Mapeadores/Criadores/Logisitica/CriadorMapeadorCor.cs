/*
 * Static factory for IMapeadorCor. Crie<IMapeadorCor>() reaches the inherited generic Crie,
 * because the non-generic Crie here cannot take a type argument.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Logistica;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica
{
    public class CriadorMapeadorCor : CriadorAbstrato
    {
        public static IMapeadorCor Crie()
        {
            return Crie<IMapeadorCor>();
        }
    }
}
