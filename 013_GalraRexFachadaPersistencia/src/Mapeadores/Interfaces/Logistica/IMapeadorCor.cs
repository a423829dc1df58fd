/*
 * Contract to list the ICor entries of a product code string, or to fetch one ICor by its long
 * code.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    public interface IMapeadorCor
    {
        IList<ICor> ObtenhaCores(string codigoProduto);

        ICor ObtenhaCor(long codigoCor);
    }
}
