/*
 * Screen contract that the interaction-file controller writes to: it receives group and product
 * grid data and can be asked to clear its grid.
 */
using System.Collections.Generic;

using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.CIH_WinForms.CIH.interfaces
{
    public interface IGeradorArquivoInteracao 
    {
        IList<IGrupoProduto> DadosGrade { get; set; }
        IList<IProduto> DadosGradeProduto { get; set; }
        void LimparGrid();
    }
}
