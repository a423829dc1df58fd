/*
 * Lists cost centers matching the given initials string.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica
{
    using System.Collections.Generic;

    public interface IFachadaCentroCusto
    {
        IList<DominioProblema.ICentroCusto> ObtenhaTodos(string Iniciais);
    }
}
