/*
 * Supplies the company mapper from a static method that defers to the inherited generic Crie<T>.
 */
using JalteTia.Utilitarios.Criadores;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;

namespace DradaRix.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorEmpresa : CriadorAbstrato
    {
        public static IMapeadorEmpresa CrieMapeadorEmpresa()
        {
            return Crie<IMapeadorEmpresa>();
        }
    }
}
