/*
 * Supplies the user mapper from a static Crie that defers to the inherited Crie<T>.
 */
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadorUsuario:CriadorAbstrato
    {
        public static IMapeadorUsuario Crie()
        {
            return Crie<IMapeadorUsuario>(); 
        }
    }
}
