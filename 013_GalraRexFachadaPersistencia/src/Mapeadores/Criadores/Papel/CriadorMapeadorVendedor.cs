/*
 * Static factory for IMapeadorVendedor via CriadorAbstrato.Crie.
 * CriadorMapeadorConceitosPessoa.CrieMapeadorVendedor requests the same interface through the same
 * call.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Papel;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel
{
    public class CriadorMapeadorVendedor : CriadorAbstrato
    {
        public static IMapeadorVendedor CrieMapeadorVendedor()
        {
            return CriadorAbstrato.Crie<IMapeadorVendedor>();
        }
    }
}
