/*
 * Product facade contract: returns IProduto records for the product groups passed in
 * gruposSelecionados.
 */
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Fachada.Interfaces
{
    public interface IFachadaProduto
    {
        IList<IProduto> ObtenhaTodosProduto(IList<IGrupoProduto> gruposSelecionados);
    }
}
