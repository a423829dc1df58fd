/*
 * Gives static access to the NFS-e configuration mapper via the inherited Crie<T>; with no
 * modifier, the class is internal to this assembly.
 */
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.FachadaPersistencia.Mapeadores.Criadores
{
    class CriadorMapeadorConfiguracaoNFSe:CriadorAbstrato
    {
        public static IMapeadorConfiguracaoNFSe Crie()
        {
            return Crie<IMapeadorConfiguracaoNFSe>();
        }
    }
}
