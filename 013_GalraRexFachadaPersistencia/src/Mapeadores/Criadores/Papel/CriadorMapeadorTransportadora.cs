/*
 * Static factory that returns the inherited generic Crie result for IMapeadorTransportadora,
 * keeping callers on the interface.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel
{
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;

    using JalteTia.Utilitarios.Criadores;

    public class CriadorMapeadorTransportadora : CriadorAbstrato
    {
        public static IMapeadorTransportadora Crie()
        {
            return Crie<IMapeadorTransportadora>();
        }
    }
}
