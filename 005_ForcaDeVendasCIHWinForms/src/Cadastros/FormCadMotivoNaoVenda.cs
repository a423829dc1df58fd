/*
 * Edits a reason for not selling, a record made only of a code and a description, through the same
 * FormCadastro flow. The constructor hands the toolbar and F-key labels to a ViewCRUD and attaches
 * ControladorCadMotivoNaoVenda, and Load only calls IniciarTela. PreencherTela and
 * PreencherDominioProblema copy a MotivoNaoVenda to and from the two text boxes.
 */
using System;
using ForcaDeVendas.CIH_WinForms.Views;
using ForcaDeVendas.Controle.Cadastros;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using GalraRex.DominioProblema.Views;

namespace ForcaDeVendas.CIH_WinForms.Cadastros
{
    /// <summary>
    /// Cadastro dos motivos de não venda que os vendedores informam nos aparelhos.
    /// </summary>
    public partial class FormCadMotivoNaoVenda : FormCadastro
    {
        public FormCadMotivoNaoVenda(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Normal)
        {
            // Controls must exist before ObterView copies them into the view.
            InitializeComponent();
            TipoCadastro = ETipoCadastro.Cadastro_Motivo_Nao_Venda;
            View = ObterView(tipoChamada);
            Controlador = new ControladorCadMotivoNaoVenda();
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
            // The description is the only editable input, since the designer makes the code box
            // disabled and read-only.
            txtDescricao.Enabled = ativar;
            if (ativar)
                txtDescricao.Focus();
        }

        public override void LimparCampos()
        {
            // The "0" matches the designer default and parses to code 0 at the Parse below.
            txtCodigo.Text = "0";
            txtDescricao.Text = "";
        }

        public override void PreencherTela(object objeto)
        {
            // A null object leaves the fields as they are.
            if (objeto != null)
            {
                var motivo = (MotivoNaoVenda)objeto;
                CodigoCadastro = motivo.Codigo;
                txtCodigo.Text = motivo.Codigo.ToString();
                txtDescricao.Text = motivo.Descricao;
            }
        }

        public override object PreencherDominioProblema()
        {
            MotivoNaoVenda motivo = new MotivoNaoVenda();
            // The code box cannot be typed into, so its text comes only from code: "0" from reset
            // or the designer, or a record's code from PreencherTela.
            motivo.Codigo = long.Parse(txtCodigo.Text);
            motivo.Descricao = txtDescricao.Text;
            return motivo;
        }

        private void FormCadMotivoNaoVenda_Load(object sender, EventArgs e)
        {
            IniciarTela();
        }
    }
}
