/*
 * Contract for a mapper that returns a list of IConta titles and takes no filter arguments.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Cobranca
{
    public interface IMapeadorTituloCobranca
    {
        IList<IConta> ObtenhaTitulos();
    }
}
