/*
 * Declares two lookups for sizes: the sizes linked to one grade code, and one size by its own
 * code.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    public interface IMapeadorTamanho
    {

        IList<ITamanho> ObtenhaTamanhos(long codigoGrade);
        ITamanho ObtenhaTamanho(long codigoTamanho);
    }
}
