/*
 * Contract for the scale interaction file controller: filling the group and product grids,
 * clearing the product grid, storing a selected group, and generating the file.
 */
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using System.Collections.Generic;


namespace BRIREVAN.CIH_WinForms.Controles.interfaces
{
    public interface IControladorArquivoInteracao 
    {
       void InicializarComponentesGeradorArquivoInteracao();
       void PreencharComponentesGridProduto(IList<IGrupoProduto> itensSelecionados);
       void LimparGridProdutos();
       void AtribuirItemSelecionado(IGrupoProduto grupoProduto);
       void GerarArquivoInteracaoBalanca(IList<IProduto> produtosSelecionados);
    }
}
