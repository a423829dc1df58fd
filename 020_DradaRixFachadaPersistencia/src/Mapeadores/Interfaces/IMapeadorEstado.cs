/*
 * Declares lookup of a state by its UF abbreviation.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorEstado
    {
        IEstado ObtenhaEstado(string UF);
    }
}
