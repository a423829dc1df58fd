/*
 * Supplies a standalone-record mapper through the inherited generic creator, resolved by the
 * IMapeadorRegistro interface.
 */
using JalteTia.Utilitarios.Criadores;
using SPED.FachadaPersistencia.Mapeadores.Interfaces;

namespace SPED.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadoresSPED : CriadorAbstrato
    {
        public static IMapeadorRegistro CrieMapeadorRegistro() 
        {
            return Crie<IMapeadorRegistro>();
        }
    }
}
