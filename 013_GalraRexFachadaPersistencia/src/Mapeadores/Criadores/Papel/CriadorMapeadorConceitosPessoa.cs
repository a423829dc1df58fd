/*
 * Creates the IMapeadorVendedor and IMapeadorCliente mappers through the inherited
 * CriadorAbstrato.Crie. CriadorMapeadorVendedor requests the same IMapeadorVendedor interface in
 * the same way.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel
{
    public class CriadorMapeadorConceitosPessoa : CriadorAbstrato
    {
        public static IMapeadorVendedor CrieMapeadorVendedor()
        {
            return Crie<IMapeadorVendedor>();
        }

        public static IMapeadorCliente CrieMapeadorCliente()
        {
            return Crie<IMapeadorCliente>();
        }
    }
}
