/*
 * Provides a base registration screen: subclasses fill in the field hooks (AtivarEdicaoCampos,
 * LimparCampos, VerificarCampos, ObterObjetoTela, PreencherTela), and the base runs the search,
 * insert, edit, delete, cancel and save flow through Controlador. ModoTela switches between
 * navigation and editing, and AtivarModoEdicao swaps which buttons and F-key labels are visible to
 * match. Function keys F1–F8 repeat the button actions and are gated by ModoTela. Records are
 * loaded and deleted either by string code or by a long parsed from txtCodigo, depending on
 * IdentificadorString. When TipoChamada is not Padrao, the form edits the Entidade object it was
 * given and hides itself, leaving the result in Entidade.
 */
using GalraRex.CIH_WinForms.Consultas;
using JalteTia.Utilitarios;
using System;
using System.Windows.Forms;
using GalraRex.DominioProblema.Views;

namespace GalraRex.CIH_WinForms.Cadastros
{
    /// <summary>
    /// The button, label and text box properties are protected and never assigned in this class,
    /// yet AtivarModoEdicao and the handlers dereference them, so a subclass must set them first.
    /// </summary>
    public class FormCadastro : MetroFramework.Forms.MetroForm
    {
        #region [ PROPRIEDADES ]
        /// <summary>
        /// Supplies Obter, Excluir and Salvar; IdentificadorString decides which overload (string
        /// or long) is called.
        /// </summary>
        protected Controle.Controladores.Cadastros.ControladorCadastro Controlador;

        protected Controle.Controladores.Consultas.ControladorConsultaCadastros ControladorConsulta;

        /// <summary>
        /// Passed to the search dialog and to the UtilitarioReplicacao lock check that runs before
        /// Excluir and Salvar.
        /// </summary>
        protected DominioProblema.Consultas.ETipoCadastro TipoCadastro;

        /// <summary>
        /// Padrao runs the full navigation/edit cycle against the controller. Any other value opens
        /// straight in edit mode on Entidade and hides the form on cancel or save instead of
        /// persisting. Confirmacao also relabels the save button.
        /// </summary>
        protected ETipoChamadaCadastro TipoChamada
        {
            get;
            set;
        }

        /// <summary>
        /// Both input and output for non-Padrao calls. IniciarTela fills the screen from it, Salvar
        /// replaces it with the screen object, and Cancelar sets it to null; in each case the form
        /// is hidden rather than disposed.
        /// </summary>
        public Object Entidade
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the current record's code as text, and an empty value means no record is selected.
        /// When IdentificadorString is false, the code is parsed with long.Parse, which throws on
        /// non-numeric text.
        /// </summary>
        protected TextBox txtCodigo
        {
            get;
            set;
        }

        /// <summary>
        /// When CodigoMascarado is true, Excluir, Cancelar and Salvar copy this text into txtCodigo
        /// before reading the code. Alterar copies it whenever the box exists and is non-empty.
        /// </summary>
        protected MaskedTextBox txtCodigoMascarado
        {
            get;
            set;
        }

        protected Button bPesquisar
        {
            get;
            set;
        }

        protected Button bInserir
        {
            get;
            set;
        }

        protected Button bAlterar
        {
            get;
            set;
        }

        protected Button bExcluir
        {
            get;
            set;
        }

        protected Button bCancelar
        {
            get;
            set;
        }

        protected Button bSalvar
        {
            get;
            set;
        }

        protected Button bImprimir
        {
            get;
            set;
        }

        protected Button bSair
        {
            get;
            set;
        }

        protected Label lblF1
        {
            get;
            set;
        }

        protected Label lblF2
        {
            get;
            set;
        }

        protected Label lblF3
        {
            get;
            set;
        }

        protected Label lblF4
        {
            get;
            set;
        }

        protected Label lblF5
        {
            get;
            set;
        }

        protected Label lblF6
        {
            get;
            set;
        }

        protected Label lblF7
        {
            get;
            set;
        }

        protected Label lblF8
        {
            get;
            set;
        }

        protected Boolean IdentificadorString;
        protected Boolean CodigoMascarado;
        /// <summary>
        /// True while an existing record is being edited (set by Alterar), false for a new one (set
        /// by Inserir). Salvar passes it to the string-key overload and uses it to choose how to
        /// reload; Cancelar uses it to choose between clearing and reloading.
        /// </summary>
        protected Boolean Alteracao;
        /// <summary>
        /// Inserir and Alterar switch this to Alteracao; a confirmed Cancelar or a completed Salvar
        /// switch it back. FormKeyPress reads it so that F-keys act only when the matching buttons
        /// are visible.
        /// </summary>
        protected EModoTela ModoTela = EModoTela.Navegacao;

        private System.ComponentModel.IContainer components = null;
        #endregion

        public FormCadastro()
        {
            InitializeComponent();
        }

        #region [ METODOS ]
        /// <summary>
        /// Called by AtivarModoEdicao to let a subclass enable or disable its input fields; does
        /// nothing here.
        /// </summary>
        protected virtual void AtivarEdicaoCampos(Boolean ativar)
        { 

        }

        /// <summary>
        /// Called from AtivarModoEdicao when clearing is requested, and after a successful delete.
        /// </summary>
        protected virtual void LimparCampos()
        { 
        }

        /// <summary>
        /// Salvar reads Status from this result before anything is saved; this base implementation
        /// returns null.
        /// </summary>
        protected virtual JalteTia.DominioProblema.Retorno VerificarCampos()
        {
            return null;
        }

        /// <summary>
        /// The object this returns is passed to Controlador.Salvar in Padrao mode and stored in
        /// Entidade otherwise.
        /// </summary>
        protected virtual object ObterObjetoTela()
        {
            return null;
        }

        /// <summary>
        /// Receives either what Controlador.Obter returns or the Entidade handed in; the string
        /// overload below routes codes here.
        /// </summary>
        protected virtual void PreencherTela(object entidade)
        {
        }

        protected void FormKeyPress(object sender, KeyEventArgs e)
        {
            // SelectNextControl wraps around. Enter moves forward and Shift+Enter moves back;
            // Escape moves back and Shift+Escape moves forward.
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.SelectNextControl(this.ActiveControl, e.Shift, true, true, true);
            }

            // F1–F4 and F8 act only in navigation, F5 and F6 only while editing, and F7 calls
            // Imprimir in either mode.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    if (ModoTela == EModoTela.Navegacao)
                        Pesquisar(sender, e);
                    break;
                case Keys.F2:
                    if (ModoTela == EModoTela.Navegacao)
                        Inserir(sender, e);
                    break;
                case Keys.F3:
                    if (ModoTela == EModoTela.Navegacao)
                        Alterar(sender, e);
                    break;
                case Keys.F4:
                    if (ModoTela == EModoTela.Navegacao)
                        Excluir(sender, e);
                    break;
                case Keys.F5:
                    if (ModoTela == EModoTela.Alteracao)
                        Cancelar(sender, e);
                    break;
                case Keys.F6:
                    if (ModoTela == EModoTela.Alteracao)
                        Salvar(sender, e);
                    break;
                case Keys.F7:
                    Imprimir();
                    break;
                case Keys.F8:
                    // Disposes the form directly, like Sair.
                    if (ModoTela == EModoTela.Navegacao)
                        this.Dispose();
                    break;
            }
        }

        /// <summary>
        /// With ativar true, this shows Cancelar, Salvar and the F5/F6 labels and hides the
        /// navigation controls; false does the reverse. It leaves ModoTela, bImprimir and lblF7
        /// untouched, so callers set the mode themselves.
        /// </summary>
        protected void AtivarModoEdicao(Boolean ativar, Boolean limparCampos)
        {
            bPesquisar.Visible = !ativar;
            bInserir.Visible = !ativar;
            bAlterar.Visible = !ativar;
            bExcluir.Visible = !ativar;
            bCancelar.Visible = ativar;
            bSalvar.Visible = ativar;
            bSair.Visible = !ativar;

            lblF1.Visible = !ativar;
            lblF2.Visible = !ativar;
            lblF3.Visible = !ativar;
            lblF4.Visible = !ativar;
            lblF5.Visible = ativar;
            lblF6.Visible = ativar;
            lblF8.Visible = !ativar;

            if (TipoChamada == ETipoChamadaCadastro.Confirmacao)
            {
                bSalvar.Text = "Confirmar";
            }

            AtivarEdicaoCampos(ativar);

            if (limparCampos)
            {
                LimparCampos();
            }
        }

        /// <summary>
        /// In Padrao, the form starts in navigation with cleared fields. Otherwise it opens in edit
        /// mode showing Entidade, without clearing.
        /// </summary>
        protected void IniciarTela()
        {
            if (TipoChamada == ETipoChamadaCadastro.Padrao)
            {
                AtivarModoEdicao(false, true);
            }
            else
            {
                AtivarModoEdicao(true, false);
                PreencherTela(Entidade);
            }
        }

        /// <summary>
        /// Looks the record up by code. With IdentificadorString false, "42" becomes Obter(42L).
        /// </summary>
        protected void PreencherTela(string codigo)
        {
            if (IdentificadorString)
            {
                PreencherTela(Controlador.Obter(codigo));
            }
            else
            {
                PreencherTela(Controlador.Obter(long.Parse(codigo)));
            }
        }

        /// <summary>
        /// Opens the general search dialog modally. A null CodigoSelecionadoS leaves the screen
        /// unchanged. The dialog is disposed explicitly because a form shown with ShowDialog is not
        /// disposed when it closes.
        /// </summary>
        protected void Pesquisar(object sender, EventArgs e)
        {
            FormConsultaCadastroGeral consulta = new FormConsultaCadastroGeral(TipoCadastro, true);
            consulta.ShowDialog(this);

            if (consulta.CodigoSelecionadoS != null)
            {
                PreencherTela(consulta.CodigoSelecionadoS);
            }

            consulta.Dispose();
        }

        /// <summary>
        /// Clears the fields and marks the record as new.
        /// </summary>
        protected void Inserir(object sender, EventArgs e)
        {
            AtivarModoEdicao(true, true);
            ModoTela = EModoTela.Alteracao;
            Alteracao = false;
        }

        protected void Alterar(object sender, EventArgs e)
        {
            if (txtCodigoMascarado != null && txtCodigoMascarado.Text != "")
            {
                txtCodigo.Text = txtCodigoMascarado.Text;
            }

            // The fields are kept rather than cleared, so the loaded record is edited in place.
            if (txtCodigo.Text != "")
            {
                ModoTela = EModoTela.Alteracao;
                AtivarModoEdicao(true, false);
                Alteracao = true;
            }
            else
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Nenhum registro selecionado para alteração!");
            }
        }

        protected void Excluir(object sender, EventArgs e)
        {
            // Returns at once when the lock check returns false.
            if (!Utilidades.UtilitarioReplicacao.VerificarBloqueioCadastro(this, TipoCadastro))
            {
                return;
            }

            if (CodigoMascarado)
            {
                txtCodigo.Text = txtCodigoMascarado.Text;
            }

            if (txtCodigo.Text == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Nenhum registro selecionado para poder excluir!");
                return;
            }

            // Nothing is deleted unless the user confirms.
            if (UtilitarioMensagens.MostrarQuestionamento(this, "Exclusão de Registro", "Deseja realmente excluir o registro?"))
            {
                JalteTia.DominioProblema.Retorno retorno;

                if (IdentificadorString)
                {
                    retorno = Controlador.Excluir(txtCodigo.Text);
                }
                else
                {
                    retorno = Controlador.Excluir(long.Parse(txtCodigo.Text));
                }

                // On success the fields are cleared. On failure the controller's message is shown
                // and the screen is left as it was.
                if (retorno.Status)
                {
                    UtilitarioMensagens.MostrarMensagemInformativa(this, "Registro excluido com sucesso!");
                    LimparCampos();
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemErro(this, "Registro não excluido! Erro: " + retorno.Mensagem);
                }
            }
        }

        protected void Cancelar(object sender, EventArgs e)
        {
            if (CodigoMascarado)
            {
                txtCodigo.Text = txtCodigoMascarado.Text;
            }

            if (UtilitarioMensagens.MostrarQuestionamento(this, "Cancelamento de registro", "Deseja realmente cancelar o lançamento do registro?"))
            {
                // In Padrao, edits to an existing record are discarded by reloading it from the
                // controller, and a new record's fields are simply cleared. Other call types set
                // Entidade to null and hide the form.
                if (TipoChamada == ETipoChamadaCadastro.Padrao)
                {
                    AtivarModoEdicao(false, !Alteracao);

                    if (Alteracao)
                    {
                        PreencherTela(txtCodigo.Text);
                    }
                }
                else
                {
                    Entidade = null;
                    this.Hide();
                }

                // Reached only after the user confirms; declining leaves the form in edit mode.
                ModoTela = EModoTela.Navegacao;
            }
        }

        protected void Salvar(object sender, EventArgs e)
        {
            if (!Utilidades.UtilitarioReplicacao.VerificarBloqueioCadastro(this, TipoCadastro))
            {
                return;
            }

            if (CodigoMascarado)
            {
                txtCodigo.Text = txtCodigoMascarado.Text;
            }

            // The code is captured before saving so that an edited or string-keyed record can be
            // reloaded afterwards.
            string codigo = txtCodigo.Text;
            JalteTia.DominioProblema.Retorno verificacao = VerificarCampos();

            if (!verificacao.Status)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, verificacao.Mensagem);
                return;
            }

            if (TipoChamada == ETipoChamadaCadastro.Padrao)
            {
                JalteTia.DominioProblema.Retorno retorno;

                // The string-key overload also receives Alteracao; the numeric overload receives
                // only the object.
                if (IdentificadorString)
                {
                    retorno = Controlador.Salvar(ObterObjetoTela(), Alteracao);
                }
                else
                {
                    retorno = Controlador.Salvar(ObterObjetoTela());
                }

                if (retorno.Status)
                {
                    UtilitarioMensagens.MostrarMensagemInformativa(this, "Registro salvo com sucesso!");
                    // Fields are cleared only for an existing record, which is then refilled from
                    // the controller.
                    AtivarModoEdicao(false, Alteracao);

                    // A new numeric record is reloaded by the code the controller returned. For
                    // example, CodigoRegistro 57 leads to PreencherTela("57") and then Obter(57L).
                    // A value of 0 or less skips the reload and leaves the fields as typed.
                    if (Alteracao || IdentificadorString)
                    {
                        PreencherTela(codigo);
                    }
                    else if (retorno.CodigoRegistro > 0)
                    {
                        PreencherTela(retorno.CodigoRegistro.ToString());
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemErro(this, "Registro não foi salvo! Erro: " + retorno.Mensagem);
                    // Returning here skips the ModoTela reset, so the form stays in edit mode for
                    // correction.
                    return;
                }
            }
            else
            {
                // Nothing is persisted here: the screen object goes back to the caller through
                // Entidade.
                Entidade = ObterObjetoTela();
                this.Hide();
            }

            // The mode returns to navigation on every path that reaches here.
            ModoTela = EModoTela.Navegacao;
        }

        protected void Imprimir()
        {
        }

        /// <summary>
        /// Disposes the form rather than closing it, the same action as F8.
        /// </summary>
        protected void Sair(object sender, EventArgs e)
        {
            this.Dispose();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// KeyPreview plus the KeyDown hookup send keystrokes to FormKeyPress before the focused
        /// control sees them.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormCadastro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.KeyPreview = true;
            this.Name = "FormCadastro";
            this.Text = "FormCadastro";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyPress);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
