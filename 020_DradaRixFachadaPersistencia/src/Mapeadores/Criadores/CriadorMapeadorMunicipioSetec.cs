/*
 * Supplies the Setec municipality mapper through a static method that defers to the inherited
 * generic Crie<T> for that interface.
 */
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorMunicipioSetec:CriadorAbstrato
    {
        public static IMapeadorMunicipioSetec CrieMapeadorMunicipioSetec()
        {
            return Crie<IMapeadorMunicipioSetec>();
        }
    }
}
