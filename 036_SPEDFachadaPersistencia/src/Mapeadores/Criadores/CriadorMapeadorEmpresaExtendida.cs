/*
 * Supplies a company mapper by asking the inherited generic creator for an
 * IMapeadorEmpresaExtendida implementation.
 */
using JalteTia.Utilitarios.Criadores;
using SPED.FachadaPersistencia.Mapeadores.Interfaces;

namespace SPED.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorEmpresaExtendida : CriadorAbstrato
    {
        public static IMapeadorEmpresaExtendida CrieMapeadorEmpresaExtendida()
        {
            return Crie<IMapeadorEmpresaExtendida>();
        }
    }
}
