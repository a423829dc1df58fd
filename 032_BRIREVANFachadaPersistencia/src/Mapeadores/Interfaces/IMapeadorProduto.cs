/*
 * Mapper contract with the same signature as IFachadaProduto, returning IProduto records for the
 * groups in gruposSelecionados.
 */
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.Utilitarios;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorProduto
    {
        IList<IProduto> ObtenhaTodosProduto(IList<IGrupoProduto> gruposSelecionados);
        
    }
}
