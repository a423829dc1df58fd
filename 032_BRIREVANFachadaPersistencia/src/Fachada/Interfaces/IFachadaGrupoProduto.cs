using System.Collections.Generic;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.FachadaPersistencia.Fachada.Interfaces
{
    /// <summary>
    /// Exposed remotely through the JalteTia distribution layer.
    /// </summary>
    [ObjetoRemoto]
    public interface IFachadaGrupoProduto : IObjetoRemoto
    {
        /// <summary>
        /// Returns every product group.
        /// </summary>
        IList<IGrupoProduto> ObtenhaTodosGrupoProduto();
    }
}
