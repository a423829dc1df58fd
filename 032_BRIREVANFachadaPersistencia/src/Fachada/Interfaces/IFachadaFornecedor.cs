/*
 * Supplier facade contract: one parameterless call returning a list of IFornecedor records.
 */
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Fachada.Interfaces
{
    public interface IFachadaFornecedor
    {
        IList<IFornecedor> ObtenhaFornecedores();
    }
}
