/*
 * Contract for the text file generator controller: loading suppliers, loading codes from the
 * sell-out layout, and reading or replacing both Sabre layouts.
 */
using System.Collections.Generic;
using BRIREVAN.FachadaPersistencia.DominioDoProblema;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;

namespace BRIREVAN.CIH_WinForms.Controle.interfaces
{
    public interface IControladorGeradorArquivoTexto
    {
        IList<IFornecedor> CarregarFornecedores();
        IList<string> CarregarCodigos();
        LayoutArquivo LayoutSellOut { get; set; }
        LayoutArquivo LayoutIndirectCostumer { get; set; }
    }
}
