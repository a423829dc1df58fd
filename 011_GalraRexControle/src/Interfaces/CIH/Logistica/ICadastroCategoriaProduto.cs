/*
 * Product category screen that hands out its two WinForms TreeViews and its product check list
 * directly, with the selected node as a read-write SbTreeNode.
 */
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;

namespace GalraRex.Controle.Interfaces.CIH.Logistica
{
    public interface ICadastroCategoriaProduto : ITela
    {
        TreeView ObtenhaTreeViewGrupoPrd1 ();

        TreeView ObtenhaTreeViewGrupoPrd2 ();

        SbCheckBoxList ObtenhaListBoxProdutos ();

        SbTreeNode NoSelecionado { get; set; }
    }
}
