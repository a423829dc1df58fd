/*
 * Static factory that exposes the inherited generic Crie for IMapeadorBemImobilizado, so callers
 * obtain the asset mapper through its interface.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Controles
{
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Controles;

    using JalteTia.Utilitarios.Criadores;

    public class CriadorMapeadorBemImobilizado : CriadorAbstrato
    {
        public static IMapeadorBemImobilizado CrieMapeadorBemImobilizado()
        {
            return Crie<IMapeadorBemImobilizado>();
        }

    }
}
