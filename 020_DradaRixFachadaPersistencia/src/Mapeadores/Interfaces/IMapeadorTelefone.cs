/*
 * Declares telephone persistence. Saving and altering each return an ITelefone, a single telephone
 * is fetched from a given ITelefone, and the listing takes untyped variable arguments.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorTelefone
    {
        ITelefone SalvarTelefone(ITelefone telefone);
        ITelefone AlterarTelefone(ITelefone telefone);
        ITelefone ObtenhaTelefone(ITelefone telefone);
        IList<ITelefone> ObtenhaTodos(params object[] args);
    }
}
