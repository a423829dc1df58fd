/*
 * Returns an IMapeadorFornecedor. Because the call names a type argument, it resolves to
 * CriadorAbstrato's generic Crie rather than recursing.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Papel;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel
{
   public class CriadorMapeadorFornecedor: CriadorAbstrato
    {
        public static IMapeadorFornecedor Crie()
        {
            return Crie<IMapeadorFornecedor>();
        }
    }
}
