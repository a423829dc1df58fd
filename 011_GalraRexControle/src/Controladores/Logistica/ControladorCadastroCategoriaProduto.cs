/*
 * Drives a WinForms screen for editing product categories and linking products to them.
 * IniciaDados binds every product to a checked list box and fills two tree views with the same
 * category hierarchy; selecting in the first tree loads the form fields, while selecting in the
 * second drives product association and filtering. Salvar, Alterar, Excluir, Novo and Cancelar
 * copy the form into a fresh category through ToModel, call the logistics facade, and then patch
 * both trees by hand rather than reloading. Product links are collected in memory in _dicionario
 * and sent to the facade only when SalvarAssociacoes runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Win.Controles;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using JalteTia.Excecoes;

namespace GalraRex.Controle.Controladores.Logistica
{
    public class ControladorCadastroCategoriaProduto : ControladorAbstratoApresentacao, IControladorCadastroCategoriaProduto
    {
        /// <summary>
        /// Category being edited; every assignment through the Categoria property first moves the
        /// old value into _categoriaUndo.
        /// </summary>
        private ICategoriaProduto _categoria;
        private ICategoriaProduto _categoriaUndo;
        /// <summary>
        /// Full product list loaded once by IniciaDados; ApliqueFilroProdutos filters from this, or
        /// from a category's list, rather than from what the list box currently shows.
        /// </summary>
        private IList<IProduto> _listaProdutos;
        private SbTreeNode _noSelecionado;
        /// <summary>
        /// Pending associations keyed by category, filled from the loaded tree and changed by
        /// include, remove, edit and delete; its keys are what SalvarAssociacoes sends.
        /// </summary>
        private IDictionary<ICategoriaProduto, IList<IProduto>> _dicionario = new Dictionary<ICategoriaProduto, IList<IProduto>>();

        public ControladorCadastroCategoriaProduto(JalteTia.Apresentacao.Interfaces.ITela tela) : base(tela) { }

        public ControladorCadastroCategoriaProduto(JalteTia.Apresentacao.Interfaces.ITela tela, bool EhControladorPadrao) : base(tela, EhControladorPadrao) { }

        /// <summary>
        /// Must run before filtering, because _listaProdutos stays null until this assignment.
        /// </summary>
        public void IniciaDados()
        {
            IFachadaProduto fachadaProduto = CriadorFachadaProdutoGrade.Crie();
            ((ICadastroCategoriaProduto)_tela).ObtenhaListBoxProdutos().DataSource =
                _listaProdutos = fachadaProduto.ObtenhaTodosProdutos();
            CarregaCategoriaProduto();
        }

        private ICategoriaProduto Categoria
        {
            get { return _categoria; }
            // Cancelar restores the form from _categoriaUndo, so the value held here decides what
            // an undo shows.
            set
            {
                _categoriaUndo = _categoria;
                _categoria = value;
            }
        }

        public void SalvarAssociacoes()
        {
            IFachadaLogistica fachadaLogistica = CriadorFachadasLogistica.CrieFachadaLogistica();
            fachadaLogistica.AtualizarAssociacoescategoriasProdutos(_dicionario.Keys.ToList());
        }

        /// <summary>
        /// Both text filters must match, and an empty filter matches every product because
        /// string.Contains("") is true; for example code "12" with an empty description keeps every
        /// product whose code contains "12".
        /// </summary>
        public void ApliqueFilroProdutos()
        {
            string filtroDescricao = ObtenhaComponente("txtFiltroDescricao").Valor;
            string filtroCodigo = ObtenhaComponente("txtFiltroCodigo").Valor;
            bool somenteCategoria = ObtenhaComponente("ckbSomenteCategoria").Marcado;
            IEnumerable<IProduto> produtos = _listaProdutos;
            // With the box ticked but no category selected in the second tree, the filter falls
            // back to all products.
            if (somenteCategoria)
            {
                ICategoriaProduto categoriaSelecionada = ObtenhaCategoriaSelecionada();
                if (categoriaSelecionada != null)
                    produtos = categoriaSelecionada.ListaProdutos;
            }
            // ToList fixes the filtered result, so the list box gets a concrete list rather than a
            // deferred query.
            if (!string.IsNullOrEmpty(filtroCodigo) || !string.IsNullOrEmpty(filtroDescricao))
                produtos = produtos.Where(p => p.Nome.Contains(filtroDescricao) && p.Codigo.Contains(filtroCodigo)).ToList();
            ((ICadastroCategoriaProduto)_tela).ObtenhaListBoxProdutos().DataSource = produtos;
        }


        public void CarregaCategoriaProduto()
        {
            var fachada = CriadorFachadasLogistica.CrieFachadaLogistica();
            var categorias = fachada.Obtenhacategorias();
            MontarDicionarioAssociacoes(categorias);

            TreeView Tarv1 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd1();
            AdicioneFilhos(Tarv1.Nodes, categorias);

            TreeView Tarv2 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd2();
            AdicioneFilhos(Tarv2.Nodes, categorias);
        }

        /// <summary>
        /// Walks the category tree depth first and registers each category with its current product
        /// list; Dictionary.Add throws if a category is already a key.
        /// </summary>
        private void MontarDicionarioAssociacoes(IList<ICategoriaProduto> categorias)
        {
            foreach (ICategoriaProduto categoria in categorias)
            {
                _dicionario.Add(categoria, categoria.ListaProdutos);
                MontarDicionarioAssociacoes(categoria.ListaFilhos);
            }
        }

        /// <summary>
        /// Reads only the second tree and returns null when nothing is selected there.
        /// </summary>
        private ICategoriaProduto ObtenhaCategoriaSelecionada()
        {
            TreeView treeView2 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd2();
            ICategoriaProduto produto = null;
            if (treeView2.SelectedNode != null)
            {
                produto = ((SbTreeNode)treeView2.SelectedNode).Valor as ICategoriaProduto;
            }
            return produto;
        }
        public void ApresentarItemSelecionado()
        {
            TreeView tarv1 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd1();
            if (tarv1.SelectedNode != null)
            {
                // The setter would leave the previously edited category as the undo target, so the
                // next line points undo at the one just selected.
                Categoria = ((SbTreeNode)tarv1.SelectedNode).Valor as ICategoriaProduto;
                _categoriaUndo = Categoria;
                ToView(Categoria);
            }
        }

        /// <summary>
        /// index refers to the list box's current items, which may be a filtered subset of all
        /// products.
        /// </summary>
        public void IcluirItemLista(int index)
        {
            TreeView tarv2 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd2();
            ICategoriaProduto categoriaSelecionada =
                (tarv2.SelectedNode is SbTreeNode ? (tarv2.SelectedNode as SbTreeNode).Valor : null) as
                ICategoriaProduto;
            if (categoriaSelecionada != null)
            {
                IProduto produto = ((ICadastroCategoriaProduto)_tela).ObtenhaListBoxProdutos().Items[index] as IProduto;
                if (_dicionario.ContainsKey(categoriaSelecionada))
                {
                    // The category's list is copied into a new List before the add, and the
                    // dictionary entry is then pointed at that copy, so both hold the same new
                    // instance.
                    categoriaSelecionada.ListaProdutos = new List<IProduto>(categoriaSelecionada.ListaProdutos);
                    categoriaSelecionada.ListaProdutos.Add(produto);
                    _dicionario[categoriaSelecionada] = categoriaSelecionada.ListaProdutos;
                }
                else
                {
                    categoriaSelecionada.ListaProdutos = new List<IProduto>(new IProduto[] { produto });
                    _dicionario.Add(categoriaSelecionada, categoriaSelecionada.ListaProdutos);
                }
            }
        }

        public void RemoverItemLista(int index)
        {
            TreeView tarv2 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd2();
            ICategoriaProduto categoriaSelecionada =
                (tarv2.SelectedNode is SbTreeNode ? (tarv2.SelectedNode as SbTreeNode).Valor : null) as
                ICategoriaProduto;
            if( categoriaSelecionada != null )
            {
                IProduto produto = ((ICadastroCategoriaProduto)_tela).ObtenhaListBoxProdutos().Items[index] as IProduto;
                // The dictionary indexer throws KeyNotFoundException if the selected category was
                // never registered.
                _dicionario[categoriaSelecionada].Remove(produto);
                categoriaSelecionada.ListaProdutos.Remove(produto);
            }
        }

        /// <summary>
        /// Only ever ticks items; nothing is unticked here, and linked products missing from the
        /// filtered list box are skipped.
        /// </summary>
        public void MarcarProdutosAssociados()
        {
            TreeView tarv2 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd2();
            ICategoriaProduto categoriaSelecionada =
                (tarv2.SelectedNode is SbTreeNode ? (tarv2.SelectedNode as SbTreeNode).Valor : null) as
                ICategoriaProduto;
            SbCheckBoxList chkLst = ((ICadastroCategoriaProduto)_tela).ObtenhaListBoxProdutos();
            if (categoriaSelecionada != null)
            {
                if (_dicionario.ContainsKey(categoriaSelecionada))
                {
                    foreach (var item in _dicionario[categoriaSelecionada])
                    {
                        if (chkLst.Items.Contains(item))
                            chkLst.SetItemChecked(chkLst.Items.IndexOf(item), true);
                    }
                }
            }
        }

        /// <summary>
        /// The parent is searched in each tree separately; if it is not found in a tree, the child
        /// is not added to that tree.
        /// </summary>
        private void AdicioneGrupoEmGrupoPai(ICategoriaProduto pai, ICategoriaProduto filho)
        {
            TreeView tarvPrd1 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd1();

            SbTreeNode n;

            if ((n = EncontreNoArvore(tarvPrd1.Nodes, new SbTreeNode(pai))) != null)
                AdicioneNoTreeView(n.Nodes, filho);

            TreeView tarPrd2 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd2();
            if ((n = EncontreNoArvore(tarPrd2.Nodes, new SbTreeNode(pai))) != null)
                AdicioneNoTreeView(n.Nodes, filho);
        }

        /// <summary>
        /// Checks every node at the current level with SbTreeNode.Equals before descending, then
        /// searches each child subtree in order and returns the first match, or null.
        /// </summary>
        private SbTreeNode EncontreNoArvore(TreeNodeCollection arvore, SbTreeNode no)
        {
            SbTreeNode retorno = null;
            if (arvore.Count == 0) return retorno;
            foreach (SbTreeNode nodo in arvore) if (nodo.Equals(no)) return nodo;

            foreach (SbTreeNode nodo in arvore)
            {
                if ((retorno = EncontreNoArvore(nodo.Nodes, no)) != null)
                {
                    break;
                }
            }
            return retorno;
        }

        /// <summary>
        /// Builds one node per category and recurses into ListaFilhos; a null list ends that
        /// branch.
        /// </summary>
        private void AdicioneFilhos(TreeNodeCollection nos, IEnumerable<ICategoriaProduto> lista)
        {
            if (lista != null)
            {
                foreach (ICategoriaProduto item in lista)
                {
                    SbTreeNode n = AdicioneNoTreeView(nos, item);
                    AdicioneFilhos(n.Nodes, item.ListaFilhos);
                }
            }
        }

        private SbTreeNode AdicioneNoTreeView(TreeNodeCollection nos, Object valor)
        {
            SbTreeNode n = new SbTreeNode(valor);
            nos.Add(n);
            return n;
        }

        /// <summary>
        /// A category without a parent becomes a new root in both trees; otherwise it is placed
        /// under its parent's node in each tree.
        /// </summary>
        private void AdicionarGrupoTreeView(ICategoriaProduto categoria)
        {
            TreeView tarvPrd1 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd1();
            TreeView tarvPrd2 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd2();
            if (categoria.GrupoProdutoPai == null)
            {
                tarvPrd1.Nodes.Add(new SbTreeNode(categoria));
                tarvPrd2.Nodes.Add(new SbTreeNode(categoria));
            }
            else
                AdicioneGrupoEmGrupoPai(categoria.GrupoProdutoPai, categoria);
        }

        /// <summary>
        /// The first tree's node is the screen's selected node; the second tree's node is found by
        /// searching for the category it held before the edit.
        /// </summary>
        private void AlterarGrupoTreeView(ICategoriaProduto categoria)
        {
            TreeView tarvPrd1 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd1();
            TreeView tarvPrd2 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd2();
            var categoriaSelecionada = ((ICadastroCategoriaProduto)_tela).NoSelecionado.Valor as ICategoriaProduto;
            var noSelecionado = ((ICadastroCategoriaProduto)_tela).NoSelecionado;

            // != on interface references compares identity, so a parent set to a different
            // instance counts as a move even if it holds the same data.
            if( categoria.GrupoProdutoPai != categoriaSelecionada.GrupoProdutoPai)
            {
                noSelecionado.Remove();
                if ( categoria.GrupoProdutoPai != null )
                    EncontreNoArvore(tarvPrd1.Nodes, new SbTreeNode(categoria.GrupoProdutoPai)).Nodes.Add(noSelecionado);
                else
                    tarvPrd1.Nodes.Add(noSelecionado);
            }
            // The node is given the updated category whether or not it moved, so the tree shows
            // the edited values.
            noSelecionado.Valor = categoria;


            // The search uses categoriaSelecionada, the old value, because the second tree's nodes
            // still hold it at this point.
            noSelecionado = EncontreNoArvore(tarvPrd2.Nodes, new SbTreeNode(categoriaSelecionada));

            if (categoria.GrupoProdutoPai != categoriaSelecionada.GrupoProdutoPai)
            {
                noSelecionado.Remove();
                if (categoria.GrupoProdutoPai != null)
                    EncontreNoArvore(tarvPrd2.Nodes, new SbTreeNode(categoria.GrupoProdutoPai)).Nodes.Add(noSelecionado);
                else
                    tarvPrd2.Nodes.Add(noSelecionado);
            }
            noSelecionado.Valor = categoria;
        }



        public override void Salvar()
        {

            // base.Salvar runs before ToModel, so the form is read only after it returns; ToModel
            // creates a new category object on every save.
            base.Salvar();
            ToModel();
            var fachada = CriadorFachadasLogistica.CrieFachadaLogistica();
            // The facade's returned category replaces the edited one, and it is this returned
            // object that is shown and added to the trees.
            Categoria = fachada.SalvarcategoriaProduto(Categoria);
            ToView(Categoria);
            AdicionarGrupoTreeView(Categoria);
        }

        public override void Excluir()
        {
            // ToModel runs before base.Excluir, so Categoria reflects the form as it stood when
            // delete was requested.
            ToModel();
            base.Excluir();
            var fachada = CriadorFachadasLogistica.CrieFachadaLogistica();
            try
            {
                if (fachada.ExcluircategoriaProduto(Categoria))
                {
                    TreeView tarvPrd2 = ((ICadastroCategoriaProduto)_tela).ObtenhaTreeViewGrupoPrd2();
                    // The matching node is removed from the second tree first, then the selected
                    // node from the first tree; the dictionary entry is removed last, using the
                    // removed node's value.
                    EncontreNoArvore( tarvPrd2.Nodes, (((ICadastroCategoriaProduto)_tela).NoSelecionado)).Remove();
                    ((ICadastroCategoriaProduto)_tela).NoSelecionado.Remove();
                    _dicionario.Remove(((ICadastroCategoriaProduto)_tela).NoSelecionado.Valor as ICategoriaProduto);
                }
                else
                {
                    // A false result from the facade shows a warning and then reverts the form
                    // through Cancelar.
                    System.Windows.Forms.MessageBox.Show(null, "Não foi possível excluir o grupo!", "Atenção", System.Windows.Forms.MessageBoxButtons.OK);
                    Cancelar();
                }
            }
            catch (Exception)
            {
                // Any exception raised in the try, from the facade or from the tree updates, is
                // replaced by this application error with code "40".
                throw new AplicacaoException("40", "Existem produtos associados.");
            }
        }

        public override void Novo()
        {
            // Going through the setter makes the category shown before Novo the undo target.
            Categoria = CriadorConceitosProduto.CrieGrupoProduto();
            base.Novo();
        }

        public override void Cancelar()
        {
            base.Cancelar();
            ToView(_categoriaUndo);
        }

        public override void Alterar()
        {
            base.Alterar();
            // The old category is captured before ToModel replaces Categoria, because its product
            // list and dictionary key are needed afterwards.
            var categoriaAnterior = ((ICadastroCategoriaProduto)_tela).NoSelecionado.Valor as ICategoriaProduto;
            ToModel();
            var fachada = CriadorFachadasLogistica.CrieFachadaLogistica();         
            Categoria = fachada.AtualizarcategoriaProduto(Categoria);
            AlterarGrupoTreeView(Categoria);
            // The first read of ListaProdutos loads the stored list, and a list set before it
            // would be replaced; so it is read once, then the earlier instance's list is kept.
            _ = Categoria.ListaProdutos;
            Categoria.ListaProdutos = categoriaAnterior.ListaProdutos;
            // Removing then re-adding moves the pending associations from the old instance to the
            // one returned by the facade.
            _dicionario.Remove(categoriaAnterior);
            _dicionario[Categoria] = Categoria.ListaProdutos;
        }

        /// <summary>
        /// A null category leaves the form unchanged.
        /// </summary>
        private void ToView(ICategoriaProduto grupo)
        {
            if (grupo != null)
            {
                ObtenhaComponente("txtCodigo").Valor = grupo.Codigo.ToString();
                ObtenhaComponente("txtDescricao").Valor = grupo.Descricao;
                (ObtenhaComponente("ckbAtivo") as SbCheckBox).Checked = grupo.Status;
                (ObtenhaComponente("txtGrupoPai") as SbTextEdit).Conteudo = grupo.GrupoProdutoPai;
            }
        }

        /// <summary>
        /// Builds a new category from the form each time instead of changing the current one;
        /// through the setter, the previous Categoria becomes the undo target.
        /// </summary>
        private void ToModel()
        {
            Categoria = CriadorConceitosProduto.CrieGrupoProduto();
            long codigoGrupo;
            // A code that does not parse, such as "12a" or an empty box, leaves codigoGrupo at 0.
            long.TryParse(ObtenhaComponente("txtCodigo").Valor,out codigoGrupo);
            Categoria.Codigo = codigoGrupo;
            Categoria.Descricao = ObtenhaComponente("txtDescricao").Valor;
            Categoria.Status = (ObtenhaComponente("ckbAtivo") as SbCheckBox).Checked;
            // The parent is taken from the edit control's content; anything that is not a category
            // becomes null, which later code treats as a root category.
            Categoria.GrupoProdutoPai = (ObtenhaComponente("txtGrupoPai") as SbTextEdit).Conteudo as ICategoriaProduto;
        }
    }
}
