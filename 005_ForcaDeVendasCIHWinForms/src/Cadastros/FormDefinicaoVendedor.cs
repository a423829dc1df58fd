/*
 * Edits a seller definition on a form whose base class drives the insert, change, delete and
 * search cycle through the overridden methods here. On load, the seller combo and the three
 * checked lists are filled from their controllers, and only then does IniciarTela run, so that
 * PreencherTela can match a saved definition against items already loaded. PreenchaDefinicao is
 * shared by clearing, filling and copying the default definition. AtiveListas keeps each list's
 * enabled state opposite to its "all" box whenever editing starts or a box or the default
 * definition changes. PreencherDominioProblema reads every field back into a new DefinicaoVendedor
 * for saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ForcaDeVendas.CIH_WinForms.Consultas;
using ForcaDeVendas.CIH_WinForms.Views;
using ForcaDeVendas.Controle.Cadastros;
using ForcaDeVendas.Controle.Recursos;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.CIH_WinForms.Cadastros
{
    /// <summary>
    /// Definição de vendedor: o login do aparelho, o que o vendedor vê e as condições de
    /// pagamento, listas de preço, endereços de estoque e produtos que recebe.
    /// </summary>
    public partial class FormDefinicaoVendedor : FormCadastro
    {
        /// <summary>
        /// The call type is passed to the view, and the controller is created here, so
        /// bDefinicaoPadrao_Click and the load handler can cast Controlador to
        /// ControladorDefinicaoVendedor.
        /// </summary>
        public FormDefinicaoVendedor(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Normal)
        {
            InitializeComponent();
            TipoCadastro = ETipoCadastro.Cadastro_Definicao_Vendedor;
            View = ObterView(tipoChamada);
            Controlador = new ControladorDefinicaoVendedor();
        }

        /// <summary>
        /// Gives the view the designer's buttons, the F1 to F8 labels and the code box.
        /// </summary>
        private ViewCadastro ObterView(ETipoChamadaCadastro tipoChamada)
        {
            ViewCRUD view = new ViewCRUD();
            view.TipoChamada = tipoChamada;
            view.bPesquisar = bPesquisar;
            view.bInserir = bInserir;
            view.bAlterar = bAlterar;
            view.bExcluir = bExcluir;
            view.bCancelar = bCancelar;
            view.bSalvar = bSalvar;
            view.bSair = bSair;
            view.lblF1 = lblF1;
            view.lblF2 = lblF2;
            view.lblF3 = lblF3;
            view.lblF4 = lblF4;
            view.lblF5 = lblF5;
            view.lblF6 = lblF6;
            view.lblF7 = lblF7;
            view.lblF8 = lblF8;
            view.txtCodigo = txtCodigo;
            return view;
        }

        public override void AtivarEdicaoCampos(bool ativar)
        {
            // Only direct children are toggled; panel1, the code box and the labels keep their
            // state, and controls inside a container follow the container's Enabled value.
            foreach (Control campo in Controls)
                if (campo != panel1 && campo != txtCodigo && !(campo is Label))
                    campo.Enabled = ativar;
            // Enabling everything above also enabled the lists, so AtiveListas disables again each
            // list whose "all" box is checked.
            if (ativar)
            {
                AtiveListas();
                cboVendedor.Focus();
            }
        }

        /// <summary>
        /// A list is only chosen from when its "all" box is clear.
        /// </summary>
        private void AtiveListas()
        {
            clbCondicoesPagamento.Enabled = !chkObtenhaTodasCondicoes.Checked;
            clbListasPreco.Enabled = !chkObtenhaTodasListasPrecos.Checked;
            clbEnderecosEstoque.Enabled = !chkObtenhaTodosEnderecosEstoque.Checked;
            lstProdutos.Enabled = bIncluirProduto.Enabled = bRemoverProduto.Enabled = !chkObtenhaTodosProdutos.Checked;
        }

        public override void LimparCampos()
        {
            // "0" keeps the code numeric, since PreencherDominioProblema parses it with
            // long.Parse.
            txtCodigo.Text = "0";
            cboVendedor.SelectedIndex = -1;
            // A new definition gives false to every box and leaves all three lists unchecked, with
            // empty login and password.
            PreenchaDefinicao(new DefinicaoVendedor { Login = "", Senha = "" });
        }

        public override void PreencherTela(object objeto)
        {
            // A null object leaves the screen as it is.
            if (objeto != null)
            {
                var definicao = (DefinicaoVendedor)objeto;
                CodigoCadastro = definicao.Codigo;
                txtCodigo.Text = definicao.Codigo.ToString();
                // The match is by code because the loaded definition holds its own Vendedor
                // instance, not one of the combo's items; with no match FirstOrDefault gives null
                // and no seller is selected.
                cboVendedor.SelectedItem = cboVendedor.Items.Cast<Vendedor>().FirstOrDefault(v => v.Codigo == definicao.Vendedor.Codigo);
                PreenchaDefinicao(definicao);
            }
        }

        /// <summary>
        /// Everything but the code and the seller; the lists are matched by code.
        /// </summary>
        private void PreenchaDefinicao(DefinicaoVendedor definicao)
        {
            txtLogin.Text = definicao.Login;
            txtSenha.Text = definicao.Senha;
            chkUtilizaEstoque.Checked = definicao.UtilizaEstoque;
            chkVisualizaPrecoCusto.Checked = definicao.VisualizaPrecoCusto;
            chkVisualizaTodosClientes.Checked = definicao.VisualizaTodosClientes;
            chkVisualizaTitulosPendentes.Checked = definicao.VisualizaTitulosPendentes;
            chkUtilizaLimiteInferiorPreco.Checked = definicao.UtilizaLimiteInferiorPreco;
            chkDefinicaoPadrao.Checked = definicao.DefinicaoPadrao;
            chkInativo.Checked = definicao.Inativo;
            // These boxes are set here without updating list enablement; bDefinicaoPadrao_Click
            // calls AtiveListas after this method.
            chkObtenhaTodasCondicoes.Checked = definicao.ObtenhaTodasCondicoes;
            chkObtenhaTodasListasPrecos.Checked = definicao.ObtenhaTodasListasPrecos;
            chkObtenhaTodosEnderecosEstoque.Checked = definicao.ObtenhaTodosEnderecosEstoque;
            chkObtenhaTodosProdutos.Checked = definicao.ObtenhaTodosProdutos;
            MarqueItens(clbCondicoesPagamento, definicao.CondicoesPagamento);
            MarqueItens(clbListasPreco, definicao.ListaPrecos);
            MarqueItens(clbEnderecosEstoque, definicao.EnderecosEstoque);
            // Cleared first so products from the previous definition do not stay in the list.
            lstProdutos.Items.Clear();
            lstProdutos.Items.AddRange(definicao.Produtos.ToArray());
        }

        private static void MarqueItens<T>(CheckedListBox lista, List<T> marcados) where T : ObjetoPersistente
        {
            // Each item is checked exactly when some marked entry has its code, e.g. items with
            // codes 1, 2, 3 and marked {2} check only index 1; marked entries absent from the list
            // are ignored.
            for (int i = 0; i < lista.Items.Count; i++)
                lista.SetItemChecked(i, marcados.Any(m => m.Codigo == ((T)lista.Items[i]).Codigo));
        }

        /// <summary>
        /// With no seller chosen the definition carries none, which VerificarCampos refuses.
        /// </summary>
        public override object PreencherDominioProblema()
        {
            DefinicaoVendedor definicao = new DefinicaoVendedor();
            // Throws if the code box holds non-numeric text.
            definicao.Codigo = long.Parse(txtCodigo.Text);
            definicao.Vendedor = cboVendedor.SelectedItem as Vendedor;
            definicao.Login = txtLogin.Text;
            definicao.Senha = txtSenha.Text;
            definicao.UtilizaEstoque = chkUtilizaEstoque.Checked;
            definicao.VisualizaPrecoCusto = chkVisualizaPrecoCusto.Checked;
            definicao.VisualizaTodosClientes = chkVisualizaTodosClientes.Checked;
            definicao.VisualizaTitulosPendentes = chkVisualizaTitulosPendentes.Checked;
            definicao.UtilizaLimiteInferiorPreco = chkUtilizaLimiteInferiorPreco.Checked;
            definicao.DefinicaoPadrao = chkDefinicaoPadrao.Checked;
            definicao.Inativo = chkInativo.Checked;
            definicao.ObtenhaTodasCondicoes = chkObtenhaTodasCondicoes.Checked;
            definicao.ObtenhaTodasListasPrecos = chkObtenhaTodasListasPrecos.Checked;
            definicao.ObtenhaTodosEnderecosEstoque = chkObtenhaTodosEnderecosEstoque.Checked;
            definicao.ObtenhaTodosProdutos = chkObtenhaTodosProdutos.Checked;
            // Checked items are saved even when the matching "all" box is set, so both the flag
            // and the list go into the definition.
            definicao.CondicoesPagamento = clbCondicoesPagamento.CheckedItems.Cast<CondicaoPagamento>().ToList();
            definicao.ListaPrecos = clbListasPreco.CheckedItems.Cast<ListaPreco>().ToList();
            definicao.EnderecosEstoque = clbEnderecosEstoque.CheckedItems.Cast<EnderecoEstoque>().ToList();
            // Products are kept in the order they appear in the list.
            definicao.Produtos = lstProdutos.Items.Cast<Produto>().ToList();
            return definicao;
        }

        private void chkObtenhaTodos_Click(object sender, EventArgs e)
        {
            // Brings each list's enabled state in line with its "all" box after a click.
            AtiveListas();
        }

        /// <summary>
        /// Copies the default definition's settings and lists into the screen, keeping the seller
        /// and the code.
        /// </summary>
        private void bDefinicaoPadrao_Click(object sender, EventArgs e)
        {
            // The default is cleared of its own default flag so the copy does not mark this
            // definition as default too.
            DefinicaoVendedor padrao = ((ControladorDefinicaoVendedor)Controlador).ObtenhaDefinicaoPadrao();
            padrao.DefinicaoPadrao = false;
            PreenchaDefinicao(padrao);
            // The "all" boxes may have changed in the copy, so list enablement is recomputed.
            AtiveListas();
        }

        /// <summary>
        /// The product is chosen in the generic lookup, which returns its code as text.
        /// </summary>
        private void bIncluirProduto_Click(object sender, EventArgs e)
        {
            using (FormConsultaGenerica consulta = new FormConsultaGenerica(ETipoCadastro.Cadastro_Produto))
            {
                consulta.ShowDialog(this);
                // An empty code (nothing chosen) or a product already listed, compared by code,
                // adds nothing.
                if (!string.IsNullOrEmpty(consulta.CodigoString) && !lstProdutos.Items.Cast<Produto>().Any(p => p.Codigo == consulta.CodigoString))
                {
                    Produto produto = (Produto)new ControladorCadProduto().Pesquisar(consulta.CodigoString);
                    // A product returned with an empty code is treated as not found and is not
                    // added.
                    if (!string.IsNullOrEmpty(produto.Codigo))
                        lstProdutos.Items.Add(produto);
                }
            }
        }

        private void bRemoverProduto_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            if (lstProdutos.SelectedItem != null)
                lstProdutos.Items.Remove(lstProdutos.SelectedItem);
        }

        private void FormDefinicaoVendedor_Load(object sender, EventArgs e)
        {
            // The lists are filled before IniciarTela so later matches by code find the loaded
            // items.
            cboVendedor.Items.AddRange(new ControladorCadVendedor().ObterListaDeVendedoresAssociadosComAparelho(false).ToArray());
            clbCondicoesPagamento.Items.AddRange(new ControladorCadCondicaoPagamento().ObterCondicoesDePagamento().ToArray());
            clbListasPreco.Items.AddRange(new ControladorCadListaPreco().ObterListasDePreco().ToArray());
            clbEnderecosEstoque.Items.AddRange(((ControladorDefinicaoVendedor)Controlador).ObtenhaEnderecosEstoque().ToArray());
            // Products show their Descricao property in the list.
            lstProdutos.DisplayMember = "Descricao";
            IniciarTela();
        }
    }
}
