/*
 * Hands out an IMapeadorSincronizacoesEcommerce through the inherited CriadorAbstrato.Crie.
 * MapeadorSincronizacoesEcommerce in this document implements that interface, but which object
 * comes back is decided inside Crie.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Ecommerce;
using JalteTia.Utilitarios.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Ecommerce;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Ecommerce
{
    public class CriadorMapeadorSincronizacoesEcommerce : CriadorAbstrato
    {
        public static IMapeadorSincronizacoesEcommerce CrieMapeadorSincronizacoesEcommerce()
        {
            return CriadorAbstrato.Crie<IMapeadorSincronizacoesEcommerce>();
        }
    }
}
