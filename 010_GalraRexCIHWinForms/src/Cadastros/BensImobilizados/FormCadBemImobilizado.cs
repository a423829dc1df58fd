/*
 * Registers fixed assets, each either a standalone asset or a component of a principal asset. The
 * form hands its own buttons, F-key labels and code box to the FormCadastro base. It fills in the
 * base hooks for enabling fields, clearing, validation and converting between the screen and a
 * Bemimobilizado. Pressing Enter in a code box runs a lookup through ControladorCadBemImobilizado;
 * when the box is empty it opens FormConsultaCadastroGeral as a picker instead. The Preencher
 * methods store the accounting account and usage records they find in two fields. ObterObjetoTela
 * later reads the account from one of these fields.
 */
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.Controle.Controladores.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Logistica;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System;
using System.Windows.Forms;
using GalraRex.DominioProblema.Views;

namespace GalraRex.CIH_WinForms.Cadastros.BensImobilizados
{
    public partial class FormCadBemImobilizado : FormCadastro
    {
        #region "Construtor"

        /// <summary>
        /// Holds the last account returned by PreencherContaContabil, and null after a lookup that
        /// finds nothing. ObterObjetoTela copies it into the entity.
        /// </summary>
        ContaContabil ContaSelecionada;
        /// <summary>
        /// Holds the last record returned by PreencherUtilizacaoBem, and null after a lookup that
        /// finds nothing.
        /// </summary>
        UtilizacaoBem utilizacaoBem;
        public FormCadBemImobilizado(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Padrao, Bemimobilizado entidade = null)
        {
            // Must run first, because PreencherComponentesPai copies the control instances it
            // creates into the base class; called earlier, it would copy nulls.
            InitializeComponent();

            TipoCadastro = ETipoCadastro.BemImobilizado;
            // Every Preencher method casts Controlador to ControladorCadBemImobilizado, so it must
            // be this type.
            Controlador = new ControladorCadBemImobilizado();
            Entidade = entidade;

            PreencherComponentesPai();
            // The combo gets its two items before IniciarTela runs, so the index-to-type mapping
            // exists by then.
            PreencherComboTipo();
            IniciarTela();

        }
        #endregion


        #region "Eventos da tela"

        /// <summary>
        /// PreencherComboTipo makes index 0 "Bem" and index 1 "Componente". Choosing Bem clears and
        /// locks the principal-asset fields, because only components reference a principal. This
        /// also runs when LimparCampos or PreencherTela changes the index from code.
        /// </summary>
        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cboTipo.SelectedIndex == 0)
            {
                txtCodigoBemPrincipal.Text = "";
                txtDescricaoBemPrincipal.Text = "";
                txtCodigoBemPrincipal.Enabled = false;
            }
            else
            {
                txtCodigoBemPrincipal.Enabled = true;
            }
        }

        /// <summary>
        /// Only Enter triggers the lookup; other keys type normally.
        /// </summary>
        private void txtCodigoProduto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BuscarProduto();
        }

        private void txtCodigoContaContabil_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BuscarContaContabil();
        }

        private void txtCodigoBemPrincipal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BuscarBemPrincipal();
        }
        #endregion

        #region "Legendas"

        /// <summary>
        /// The base class keeps its own references to these controls so that its shared operations
        /// act on this form's instances. Skipping any assignment leaves that base reference unset.
        /// </summary>
        private void PreencherComponentesPai()
        {
            base.txtCodigo = this.txtCodigo;
            base.bPesquisar = this.bPesquisar;
            base.bInserir = this.bInserir;
            base.bAlterar = this.bAlterar;
            base.bExcluir = this.bExcluir;
            base.bCancelar = this.bCancelar;
            base.bSalvar = this.bSalvar;
            base.bImprimir = this.bImprimir;
            base.bSair = this.bSair;
            base.lblF1 = this.lblF1;
            base.lblF2 = this.lblF2;
            base.lblF3 = this.lblF3;
            base.lblF4 = this.lblF4;
            base.lblF5 = this.lblF5;
            base.lblF6 = this.lblF6;
            base.lblF7 = this.lblF7;
            base.lblF8 = this.lblF8;
        }

        /// <summary>
        /// Each click handler only forwards to the base operation of the same name, passing sender
        /// and arguments through.
        /// </summary>
        private void bPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar(sender, e);
        }

        private void bInserir_Click(object sender, EventArgs e)
        {
            Inserir(sender, e);
        }

        private void bAlterar_Click(object sender, EventArgs e)
        {
            Alterar(sender, e);
        }

        private void bExcluir_Click(object sender, EventArgs e)
        {
            Excluir(sender, e);
        }

        private void bCancelar_Click(object sender, EventArgs e)
        {
            Cancelar(sender, e);
        }

        private void bSalvar_Click(object sender, EventArgs e)
        {
            Salvar(sender, e);
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Sair(sender, e); ;
        }
        #endregion

        #region "Demais Métodos"

        /// <summary>
        /// The principal-asset code is editable only when editing is on and the type is Componente
        /// (index 1). With Bem selected it stays locked even while ativar is true. The description
        /// boxes are read-only in the designer, so they are not toggled here.
        /// </summary>
        protected override void AtivarEdicaoCampos(bool ativar)
        {
            cboTipo.Enabled = ativar;
            txtCodigoProduto.Enabled = ativar;
            txtCodigoContaContabil.Enabled = ativar;
            txtCodigoUtilizacaoBem.Enabled = ativar;

            if (cboTipo.SelectedIndex == 1)
                txtCodigoBemPrincipal.Enabled = ativar;
            else
                txtCodigoBemPrincipal.Enabled = false;

            if (ativar)
                cboTipo.Focus();
        }

        /// <summary>
        /// Setting index 0 resets the type to Bem. If the index was 1, this fires
        /// cboTipo_SelectedIndexChanged and locks the principal-asset box.
        /// </summary>
        protected override void LimparCampos()
        {
            txtCodigo.Text = "";
            cboTipo.SelectedIndex = 0;
            txtCodigoProduto.Text = "";
            txtDescricaoProduto.Text = "";
            txtCodigoContaContabil.Text = "";
            txtDescricaoContaContabil.Text = "";
            txtCodigoBemPrincipal.Text = "";
            txtDescricaoBemPrincipal.Text = "";
            txtCodigoUtilizacaoBem.Text = "";
            txtNomeUtilizacaoBem.Text = "";
        }

        /// <summary>
        /// Checks run in order and the first failure is returned. For example, account "12A" fails
        /// the numeric check before any lookup. The account check calls PreencherContaContabil, so
        /// a passing validation also refreshes ContaSelecionada and the account description. The
        /// product code is only checked for being non-empty and is not looked up again.
        /// </summary>
        protected override Retorno VerificarCampos()
        {
            if (txtCodigoProduto.Text == "")
                return new Retorno(false, "O código do produto deve ser informado!");
            else if (txtCodigoContaContabil.Text == "")
                return new Retorno(false, "O código da conta contábil deve ser informado!");
            else if (!UtilitarioNumerico.IsNumeric(txtCodigoContaContabil.Text))
                return new Retorno(false, "O código da conta contábil deve ser numérico!");
            else if (!PreencherContaContabil(txtCodigoContaContabil.Text).Status)
                return new Retorno(false, "Conta contábil não encontrada!");
            else if (txtCodigoUtilizacaoBem.Text == "")
                return new Retorno(false, "O código da utilização do bem deve ser informado!");
            else if (!UtilitarioNumerico.IsNumeric(txtCodigoUtilizacaoBem.Text))
                return new Retorno(false, "O código da utilização do bem deve ser numérico!");
            else
            {
                // The principal asset is required only for components; for Bem its box is ignored.
                if (cboTipo.SelectedIndex == 1)
                {
                    if (txtCodigoBemPrincipal.Text == "")
                        return new Retorno(false, "O código do bem principal deve ser informado!");
                    else if (!UtilitarioNumerico.IsNumeric(txtCodigoBemPrincipal.Text))
                        return new Retorno(false, "O código do bem principal deve ser numérico!");
                }
            }

            return new Retorno(true);
        }

        /// <summary>
        /// Builds a new entity from the screen. Codigo keeps its default when txtCodigo is empty,
        /// as on insert. The asset description is copied from the product description box.
        /// </summary>
        protected override object ObterObjetoTela()
        {
            Bemimobilizado entidade = new Bemimobilizado();

            if (txtCodigo.Text != "")
                entidade.Codigo = long.Parse(txtCodigo.Text);

            // Index 0 becomes type value 1 and index 1 becomes 2. PreencherTela subtracts 1 to
            // reverse this.
            entidade.Tipo = (ETipoBem)(cboTipo.SelectedIndex + 1);
            entidade.CodigoProduto = txtCodigoProduto.Text;
            entidade.Descricao = txtDescricaoProduto.Text;
            // The ledger account is taken from ContaSelecionada, which VerificarCampos refreshes
            // from the code in txtCodigoContaContabil before saving.
            entidade.ContaContabil = ContaSelecionada;
            // Relies on VerificarCampos having confirmed this box is non-empty and numeric.
            entidade.CodigoUtilizacaoBem = long.Parse(txtCodigoUtilizacaoBem.Text);

            if (entidade.Tipo == ETipoBem.Componente)
                entidade.CodigoBemPrincipal = long.Parse(txtCodigoBemPrincipal.Text);

            return entidade;
        }

        /// <summary>
        /// The reverse of ObterObjetoTela. Each code box is set and then its lookup runs, so the
        /// read-only description boxes show current data. The entity must carry a ContaContabil,
        /// since its Conta is read directly.
        /// </summary>
        protected override void PreencherTela(object entidade)
        {
            var objTela = (Bemimobilizado)entidade;

            if (objTela.Codigo > 0)
                txtCodigo.Text = objTela.Codigo.ToString();

            // Setting the index can fire cboTipo_SelectedIndexChanged, which clears the principal
            // asset when the index becomes 0 (Bem).
            cboTipo.SelectedIndex = (int)objTela.Tipo - 1;
            txtCodigoProduto.Text = objTela.CodigoProduto;
            PreencherProduto(objTela.CodigoProduto);
            txtCodigoContaContabil.Text = objTela.ContaContabil.Conta;
            PreencherContaContabil(objTela.ContaContabil.Conta);

            // For non-components the principal-asset boxes are not written here.
            if (objTela.Tipo == ETipoBem.Componente)
            {
                txtCodigoBemPrincipal.Text = objTela.CodigoBemPrincipal.ToString();
                PreencherBemPrincipal(objTela.CodigoBemPrincipal);
            }

            txtCodigoUtilizacaoBem.Text = objTela.CodigoUtilizacaoBem.ToString();
            PreencherUtilizacaoBem(objTela.CodigoUtilizacaoBem);

        }

        /// <summary>
        /// When found, rewrites the code box with the stored code and shows the product name. When
        /// not found, both boxes keep their content and a failed Retorno is returned.
        /// </summary>
        public Retorno PreencherProduto(string codigo)
        {
            var controlador = (ControladorCadBemImobilizado)Controlador;

            Produto entidade = controlador.ObterProduto(codigo);

            if (entidade != null)
            {
                txtCodigoProduto.Text = entidade.Codigo;
                txtDescricaoProduto.Text = entidade.Nome;

                return new Retorno(true);
            }
            else
            {
                return new Retorno(false, "Registro não encontrado!");
            }
        }

        /// <summary>
        /// An empty box opens the product picker. A non-empty string result is looked up; otherwise
        /// focus returns to the box. The picker is disposed only after its selection is read. A
        /// typed code that is not found raises an alert and clears both boxes.
        /// </summary>
        private void BuscarProduto()
        {
            if (txtCodigoProduto.Text == "")
            {
                FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.Produto);
                tela.ShowDialog(this);

                if (tela.CodigoSelecionadoS != "")
                {
                    PreencherProduto(tela.CodigoSelecionadoS);
                }
                else
                {
                    txtCodigoProduto.Focus();
                }

                tela.Dispose();
            }
            else
            {
                Retorno retorno = PreencherProduto(txtCodigoProduto.Text);

                if (!retorno.Status)
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                    txtCodigoProduto.Text = "";
                    txtDescricaoProduto.Text = "";
                    txtCodigoProduto.Focus();
                }
            }
        }

        /// <summary>
        /// Assigns ContaSelecionada even when the result is null, so a failed lookup discards any
        /// account found earlier.
        /// </summary>
        public Retorno PreencherContaContabil(string codigo)
        {
            var controlador = (ControladorCadBemImobilizado)Controlador;
            ContaSelecionada = controlador.ObterContaContabil(codigo);

            if (ContaSelecionada != null)
            {
                txtCodigoContaContabil.Text =ContaSelecionada.Conta;
                txtDescricaoContaContabil.Text = ContaSelecionada.Nome;

                return new Retorno(true);
            }
            else
            {
                return new Retorno(false, "Registro não encontrado!");
            }
        }

        /// <summary>
        /// Works like BuscarProduto, but a typed account code must also be numeric. A non-numeric
        /// code gets its own alert and clears the boxes without contacting the controller.
        /// </summary>
        private void BuscarContaContabil()
        {
            if (txtCodigoContaContabil.Text == "")
            {
                FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.ContaContabil);
                tela.ShowDialog(this);

                if (tela.CodigoSelecionadoS != "")
                {
                    PreencherContaContabil(tela.CodigoSelecionadoS);
                }
                else
                {
                    txtCodigoContaContabil.Focus();
                }

                tela.Dispose();
            }
            else
            {
                if (UtilitarioNumerico.IsNumeric(txtCodigoContaContabil.Text))
                {
                    Retorno retorno = PreencherContaContabil(txtCodigoContaContabil.Text);

                    if (!retorno.Status)
                    {
                        UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                        txtCodigoContaContabil.Text = "";
                        txtDescricaoContaContabil.Text = "";
                        txtCodigoContaContabil.Focus();
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "O Código da conta contábil deve ser numérico!");
                    txtCodigoContaContabil.Text = "";
                    txtDescricaoContaContabil.Text = "";
                    txtCodigoContaContabil.Focus();
                }
            }
        }
        
        /// <summary>
        /// Uses the controller's general Obter to load another asset record and shows its Descricao
        /// as the principal's description.
        /// </summary>
        public Retorno PreencherBemPrincipal(long codigo)
        {
            var controlador = (ControladorCadBemImobilizado)Controlador;

            Bemimobilizado entidade = (Bemimobilizado)controlador.Obter(codigo);

            if (entidade != null)
            {
                txtCodigoBemPrincipal.Text = entidade.Codigo.ToString();
                txtDescricaoBemPrincipal.Text = entidade.Descricao;

                return new Retorno(true);
            }
            else
            {
                return new Retorno(false, "Registro não encontrado!");
            }
        }

        /// <summary>
        /// This picker returns a numeric code, with 0 meaning nothing was chosen. A typed code must
        /// be numeric before long.Parse runs.
        /// </summary>
        private void BuscarBemPrincipal()
        {
            if (txtCodigoBemPrincipal.Text == "")
            {
                FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.BemImobilizado);
                tela.ShowDialog(this);

                if (tela.CodigoSelecionado != 0)
                {
                    PreencherBemPrincipal(tela.CodigoSelecionado);
                }
                else
                {
                    txtCodigoBemPrincipal.Focus();
                }

                tela.Dispose();
            }
            else
            {
                if (UtilitarioNumerico.IsNumeric(txtCodigoBemPrincipal.Text))
                {
                    Retorno retorno = PreencherBemPrincipal(long.Parse(txtCodigoBemPrincipal.Text));

                    if (!retorno.Status)
                    {
                        UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                        txtCodigoBemPrincipal.Text = "";
                        txtDescricaoBemPrincipal.Text = "";
                        txtCodigoBemPrincipal.Focus();
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "O Código do bem principal deve ser numérico!");
                    txtCodigoBemPrincipal.Text = "";
                    txtDescricaoBemPrincipal.Text = "";
                    txtCodigoBemPrincipal.Focus();
                }
            }
        }

        /// <summary>
        /// The order of Add calls defines the index-to-type mapping used in ObterObjetoTela,
        /// PreencherTela and the combo handler. Reordering them would swap Bem and Componente.
        /// </summary>
        public void PreencherComboTipo()
        {
            cboTipo.Items.Clear();
            cboTipo.Items.Add("Bem");
            cboTipo.Items.Add("Componente");
            cboTipo.SelectedIndex = 0;
        }

        /// <summary>
        /// Wired to txtCodigoUtilizacaoBem in the designer; reacts only to Enter.
        /// </summary>
        private void txtUtilizacaoBem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BuscarUtilizacaoBem();
        }

        /// <summary>
        /// Follows the same pattern as BuscarBemPrincipal: it opens the picker when empty and
        /// checks numeric-then-lookup when typed. On failure it alerts, clears both usage boxes and
        /// returns focus.
        /// </summary>
        private void BuscarUtilizacaoBem()
        {
            if (txtCodigoUtilizacaoBem.Text == "")
            {
                FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.UtilizacaoBem);
                tela.ShowDialog(this);

                if (tela.CodigoSelecionado != 0)
                {
                    PreencherUtilizacaoBem(tela.CodigoSelecionado);
                }
                else
                {
                    txtCodigoUtilizacaoBem.Focus();
                }

                tela.Dispose();
            }
            else
            {
                if (UtilitarioNumerico.IsNumeric(txtCodigoUtilizacaoBem.Text))
                {
                    Retorno retorno = PreencherUtilizacaoBem(long.Parse(txtCodigoUtilizacaoBem.Text));

                    if (!retorno.Status)
                    {
                        UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                        txtCodigoUtilizacaoBem.Text = "";
                        txtNomeUtilizacaoBem.Text = "";
                        txtCodigoUtilizacaoBem.Focus();
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "O Código da utilização do bem deve ser numérico!");
                    txtCodigoUtilizacaoBem.Text = "";
                    txtNomeUtilizacaoBem.Text = "";
                    txtCodigoUtilizacaoBem.Focus();
                }
            }
        }

        /// <summary>
        /// Stores the result in utilizacaoBem, null included. On success it shows the stored code
        /// and description; on failure it leaves the boxes unchanged.
        /// </summary>
        public Retorno PreencherUtilizacaoBem(long codigo)
        {
            var controlador = (ControladorCadBemImobilizado)Controlador;

            utilizacaoBem = controlador.ObterUtilizacaoBem(codigo);

            if (utilizacaoBem != null)
            {
                txtCodigoUtilizacaoBem.Text = utilizacaoBem.Codigo.ToString();
                txtNomeUtilizacaoBem.Text = utilizacaoBem.Descricao;

                return new Retorno(true);
            }
            else
            {
                return new Retorno(false, "Registro não encontrado!");
            }
        }
        #endregion

    }
}
