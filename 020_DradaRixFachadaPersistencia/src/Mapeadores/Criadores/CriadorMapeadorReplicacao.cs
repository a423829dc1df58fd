/*
 * Supplies the replication mapper from a static Crie that defers to the inherited generic Crie<T>.
 */
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorReplicacao:CriadorAbstrato
    {
        public static IMapeadorReplicacao Crie()
        {
            return Crie<IMapeadorReplicacao>();
        }
    }
}
