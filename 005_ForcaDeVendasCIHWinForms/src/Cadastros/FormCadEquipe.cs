/*
 * Edits a sales team through the shared FormCadastro flow. The constructor builds the controls,
 * hands the toolbar buttons and F-key labels to a ViewCRUD, and attaches ControladorCadEquipe. On
 * Load, the leader combo and the seller checklist are filled with Vendedor objects from
 * ControladorCadVendedor, and only then is IniciarTela called. PreencherTela copies an Equipe into
 * the controls, and PreencherDominioProblema builds a fresh Equipe back from them. LimparCampos
 * resets the inputs, and AtivarEdicaoCampos locks or unlocks them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ForcaDeVendas.CIH_WinForms.Views;
using ForcaDeVendas.Controle.Cadastros;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.DominioProblema.Views;
using JalteTia.Seguranca.Contexto;

namespace ForcaDeVendas.CIH_WinForms.Cadastros
{
    /// <summary>
    /// Cadastro das equipes de venda da empresa logada: nome, descrição, líder e vendedores.
    /// </summary>
    public partial class FormCadEquipe : FormCadastro
    {
        public FormCadEquipe(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Normal)
        {
            // InitializeComponent must run first, because ObterView copies the control references
            // and would otherwise pass nulls to the view.
            InitializeComponent();
            TipoCadastro = ETipoCadastro.Cadastro_Equipe;
            View = ObterView(tipoChamada);
            Controlador = new ControladorCadEquipe();
        }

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
            // The code box is not touched here, so only the team's own fields follow the edit
            // state.
            txtNomeEquipe.Enabled = ativar;
            txtDescricao.Enabled = ativar;
            cboLider.Enabled = ativar;
            clbVendedores.Enabled = ativar;
            if (ativar)
                txtNomeEquipe.Focus();
        }

        public override void LimparCampos()
        {
            // LimparCampos writes "0" so that long.Parse in PreencherDominioProblema still gets a
            // number after a reset.
            txtCodigo.Text = "0";
            txtNomeEquipe.Text = "";
            txtDescricao.Text = "";
            // Setting the index to -1 leaves no leader selected, which PreencherDominioProblema
            // turns into an empty Vendedor.
            cboLider.SelectedIndex = -1;
            for (int i = 0; i < clbVendedores.Items.Count; i++)
                clbVendedores.SetItemChecked(i, false);
        }

        /// <summary>
        /// The leader and the sellers are matched by code against the lists loaded on Load.
        /// </summary>
        public override void PreencherTela(object objeto)
        {
            if (objeto != null)
            {
                var equipe = (Equipe)objeto;
                CodigoCadastro = equipe.Codigo;
                txtCodigo.Text = equipe.Codigo.ToString();
                txtNomeEquipe.Text = equipe.NomeEquipe;
                txtDescricao.Text = equipe.Descricao;
                // FirstOrDefault returns null when no loaded leader has this code, and a null
                // SelectedItem clears the combo.
                cboLider.SelectedItem = cboLider.Items.Cast<Vendedor>().FirstOrDefault(v => v.Codigo == equipe.Lider.Codigo);
                for (int i = 0; i < clbVendedores.Items.Count; i++)
                    clbVendedores.SetItemChecked(i, equipe.Vendedores.Any(v => v.Codigo == ((Vendedor)clbVendedores.Items[i]).Codigo));
            }
        }

        /// <summary>
        /// With no leader chosen the team carries an empty seller (code 0), which VerificarCampos
        /// refuses.
        /// </summary>
        public override object PreencherDominioProblema()
        {
            Equipe equipe = new Equipe();
            equipe.Codigo = long.Parse(txtCodigo.Text);
            // The company comes from the session's "EmpresaLogada" item, not from any field on the
            // screen.
            equipe.CodigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo;
            equipe.NomeEquipe = txtNomeEquipe.Text;
            equipe.Descricao = txtDescricao.Text;
            equipe.Lider = (cboLider.SelectedItem as Vendedor) ?? new Vendedor();
            // CheckedItems yields only the ticked sellers, in list order, so ticking none gives an
            // empty list.
            equipe.Vendedores = clbVendedores.CheckedItems.Cast<Vendedor>().ToList();
            return equipe;
        }

        private void FormCadEquipe_Load(object sender, EventArgs e)
        {
            ControladorCadVendedor controlador = new ControladorCadVendedor();
            // Leaders and sellers come from two separate queries. Both lists hold Vendedor
            // objects, which the casts in PreencherTela and PreencherDominioProblema depend on.
            cboLider.Items.AddRange(controlador.ObterListaDeLideres().ToArray());
            clbVendedores.Items.AddRange(controlador.ObterListaDeVendedores().ToArray());
            IniciarTela();
        }
    }
}
