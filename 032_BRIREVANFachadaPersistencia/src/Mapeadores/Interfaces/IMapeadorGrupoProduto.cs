/*
 * Mapper contract mirroring IFachadaGrupoProduto: one parameterless call returning a list of
 * IGrupoProduto records.
 */
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.Utilitarios;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorGrupoProduto
    {
        IList<IGrupoProduto> ObtenhaTodosGrupoProduto();
    }
}
