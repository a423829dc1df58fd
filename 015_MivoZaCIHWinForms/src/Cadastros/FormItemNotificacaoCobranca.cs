/*
 * Dialog for editing one billing notification item: the caller sets NotificacaoCobrancaItem, the
 * form shows it, and on confirmation that property is replaced by a new item built from the
 * screen. On Load the type combo is filled, and changing its selection rebuilds the date-type and
 * condition combos, so any code that reads or sets those two combos relies on that event having
 * run first. Placeholder variables and HTML body templates come from a
 * ControladorCadNotificacaoCobranca created at each call, and can be inserted into the e-mail
 * title or the HTML editor. Saving is guarded by ValidaInformacoesNotificacao, and F6 and F8 call
 * the same handlers as Confirmar and Sair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.CIH_WinForms.Cadastros;
using GalraRex.DominioProblema.Views;
using MivoZa.Controle.Cadastros;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Enumeradores;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using GalraRex.DominioProblema.Consultas;

namespace MivoZa.CIH_WinForms.Cadastros
{
    public class FormItemNotificacaoCobranca : FormCadastroCobranca
    {
        #region Atributos
        /// <summary>
        /// Combo entry whose ToString supplies the displayed text, so the combos show Descricao and
        /// the switches on cboTipoDeNotificacao.Text compare against that text.
        /// </summary>
        private class ItemComboBox {
            public string Descricao;
            public int Codigo;
            public ItemComboBox(string descricao, int codigo)
            { Descricao = descricao; Codigo = codigo; }
            public override string ToString()
            { return Descricao; }
        }
        #endregion

        #region Declarações

        /// <summary>
        /// Item being edited. Load reads it, so it must be set before the form is shown. Only
        /// bSalvar_Click replaces it, which means closing with Sair leaves the caller's object as
        /// it was.
        /// </summary>
        public NotificacaoCobrancaItem NotificacaoCobrancaItem { get; set; }

        private IContainer components = null;
        Panel panel1;
        Panel panel2;
        private Label lblF8;
        private Label lblF6;
        public Button bSair;
        private Button bSalvar;
        private MSDN.Html.Editor.HtmlEditorControl htmlEditorControl;
        private TextBox txtTituloEmail;
        private Button bAdicionarVariavel;
        private MetroFramework.Controls.MetroLabel lblCorpoEmail;
        private MetroFramework.Controls.MetroLabel lblDias;
        private MetroFramework.Controls.MetroComboBox cboTipoData;
        private MetroFramework.Controls.MetroComboBox cboCondicao;
        private MetroFramework.Controls.MetroLabel lblTipoData;
        private MetroFramework.Controls.MetroLabel lblCondicao;
        private MetroFramework.Controls.MetroComboBox cboTipoDeNotificacao;
        private MetroFramework.Controls.MetroLabel lblTituloEmail;
        private MetroFramework.Controls.MetroLabel lblTipoDeNotificacao;
        private TextBox txtDias;
        private Button bEditarHTML;
        private MetroFramework.Controls.MetroComboBox cboVariaveis;
        private MetroFramework.Controls.MetroLabel lblInserirVariavel;
        private RadioButton rdbTituloEmail;
        private RadioButton rdbCorpoEmail;
        private Button bInserirModelo;

        #endregion

        #region Construtor
        /// <summary>
        /// Sets the base-class registration type, controller, call type and entity. Loading the
        /// screen is left to the Load event.
        /// </summary>
        public FormItemNotificacaoCobranca(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Novo, NotificacaoCobrancaItem entidade = null)
        {
            InitializeComponent();
            TipoCadastro = ETipoCadastro.NotificacaoCobrancaItem;
            Controlador = new ControladorCadNotificacaoCobranca();
            TipoChamada = tipoChamada;
            Entidade = entidade;
        }
        #endregion

        #region Botões
        private void bSalvar_Click(object sender, EventArgs e)
        {
            ////Salvar
            if (ValidaInformacoesNotificacao())
            {
                NotificacaoCobrancaItem = ObterObjetoTela();
                // Only reached after ValidaInformacoesNotificacao passes; NotificacaoCobrancaItem
                // is replaced by the screen copy before closing, so the caller reads the edited
                // item from this property. Closed, not disposed (Sair), as under Mono a modal
                // dialog ended by Dispose leaves its owner disabled.
                Close();
            }
        }

        /// <summary>
        /// Discards edits: NotificacaoCobrancaItem is not touched, so the caller still holds the
        /// item it passed in.
        /// </summary>
        private void bSair_Click(object sender, EventArgs e)
        { Close(); }
        #endregion

        #region Métodos Privados na Tela
        /// <summary>
        /// Days goes back to "0", the same default Load uses, so the numeric parse in
        /// ObterObjetoTela sees a valid value.
        /// </summary>
        protected override void LimparCampos()
        {
            ////Limpar campos na Tela
            txtCodigo.Text = "";
            txtDias.Text = "0";
            txtTituloEmail.Text = "";
            htmlEditorControl.InnerText = "";
        }

        /// <summary>
        /// Always reports success. The checks this screen relies on run in
        /// ValidaInformacoesNotificacao, which bSalvar_Click calls.
        /// </summary>
        protected override Retorno VerificarCampos()
        {
            return new Retorno(true);
        }

        /// <summary>
        /// Builds a new entity instead of changing NotificacaoCobrancaItem in place. The Codigo is
        /// copied from the current item, so an edited item keeps its identity. If a step throws,
        /// the error is shown and the entity is returned with only the fields set before the
        /// failure.
        /// </summary>
        protected NotificacaoCobrancaItem ObterObjetoTela()
        {
            var entidade = new NotificacaoCobrancaItem();

            try
            {
                //Converte os dados da Tela para a Entidade
                entidade.Codigo = NotificacaoCobrancaItem.Codigo;
                // Empty text maps to 0. txtDias accepts only digit key presses and has MaxLength
                // 3, so typed values stay within 0 to 999.
                entidade.QuantidadeDias = string.IsNullOrEmpty(txtDias.Text) ? 0 : int.Parse(txtDias.Text);
                // The enum casts assume the combo order matches the enum values. Type items are
                // added as 0, 1, 2, and date items as Emissão 0, Vencimento 1, Pagamento 2.
                entidade.TipoNotificacao = (ETipoNotificacao)cboTipoDeNotificacao.SelectedIndex;
                entidade.TipoDataNotificacao = (ETipoDataNotificacao)cboTipoData.SelectedIndex;
                
                // The condition is mapped by text, not by index, because its list changes with the
                // type. For example, "Após" is index 1 in the normal list (Antes, Após, Igual) but
                // index 0 in the payment list (Após, Igual). A text matching no case leaves
                // CondicaoNotificacao at its default.
                switch (cboCondicao.Text)
                {
                    case "Antes":
                        entidade.CondicaoNotificacao = ECondicaoNotificacao.Antes;
                        break;
                    case "Após":
                        entidade.CondicaoNotificacao = ECondicaoNotificacao.Apos;
                        break;
                    case "Igual":
                        entidade.CondicaoNotificacao = ECondicaoNotificacao.Igual;
                        break;
                }

                entidade.TituloEmail = txtTituloEmail.Text;
                // The body is read as HTML, while validation checks InnerText, so the markup is
                // kept and tags alone do not count as content.
                entidade.CorpoEmail = htmlEditorControl.InnerHtml;
            }
            catch (Exception excecao)
            { UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao obter os dados da tela. Detalhes:" + excecao.Message); }

            //Retorna a entidade com dados informados na Tela
            return entidade;
        }

        /// <summary>
        /// Reverse of ObterObjetoTela. The order matters: setting the type index first fires
        /// cboTipoDeNotificacao_SelectedIndexChanged, which rebuilds the date and condition combos
        /// before they are assigned below.
        /// </summary>
        private void PreencherTela()
        {
            ////Preenche informações na tela
            try
            {
                txtDias.Text = NotificacaoCobrancaItem.QuantidadeDias.ToString();
                // With the payment type (index 2), the date combo gains a third entry and is
                // locked at Pagamento. The date index set on the next line therefore finds the
                // entry it needs.
                cboTipoDeNotificacao.SelectedIndex = (int)NotificacaoCobrancaItem.TipoNotificacao;
                cboTipoData.SelectedIndex = (int)NotificacaoCobrancaItem.TipoDataNotificacao;

                // The condition is chosen by its displayed text so that it matches whichever list
                // AdicionaComboBoxData just built.
                switch (NotificacaoCobrancaItem.CondicaoNotificacao)
                {
                    case ECondicaoNotificacao.Antes:
                        cboCondicao.Text = "Antes";
                        break;
                    case ECondicaoNotificacao.Apos:
                        cboCondicao.Text = "Após";
                        break;
                    case ECondicaoNotificacao.Igual:
                        cboCondicao.Text = "Igual";
                        break;
                }

                txtTituloEmail.Text = NotificacaoCobrancaItem.TituloEmail;
                htmlEditorControl.InnerHtml = NotificacaoCobrancaItem.CorpoEmail;
            }
            catch (Exception excecao)
            { UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao preencher os dados na tela. Detalhes:" + excecao.Message); }
        }
        #endregion

        #region Métodos da Tela

        /// <summary>
        /// Any exception during setup, including one from the variables lookup, is caught and shown
        /// as a single load-failure message.
        /// </summary>
        private void FormItemNotificacaoCobranca_Load(object sender, EventArgs e)
        {
            try
            {
                cboTipoDeNotificacao.Items.Clear();
                cboTipoDeNotificacao.Items.Add(new ItemComboBox("Lembrete", 0));
                cboTipoDeNotificacao.Items.Add(new ItemComboBox("Cobrança", 1));
                cboTipoDeNotificacao.Items.Add(new ItemComboBox("Confirmação de pagamento", 2));

                // Default days for a new item. PreencherTela overwrites it when an existing item
                // is shown.
                txtDias.Text = "0";

                AdicionaComboVariaveis();
                
                // An empty title is treated as a new item. Setting type index 0 fires the
                // type-change event, which fills the condition combo with Antes, Após and Igual,
                // so index 0 (Antes) exists when it is set next.
                if (string.IsNullOrEmpty(NotificacaoCobrancaItem.TituloEmail))
                {
                    cboTipoDeNotificacao.SelectedIndex = 0;
                    cboCondicao.SelectedIndex = 0;
                }
                else
                    PreencherTela();
            }
            catch (Exception ex)
            { UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao carregar a tela. Detalhes:" + ex.Message); }
        }

        /// <summary>
        /// bolPagamento is true only for "Confirmação de pagamento". Both combos are cleared and
        /// refilled, so any earlier selection is lost each time the type changes.
        /// </summary>
        private void AdicionaComboBoxData(bool bolPagamento)
        {
            ////Preenche informações na Combo
            try
            {
                cboTipoData.Items.Clear();
                cboTipoData.Enabled = true;
                cboTipoData.Items.Add(new ItemComboBox("Emissão", 0));
                cboTipoData.Items.Add(new ItemComboBox("Vencimento", 1));
                // Selecting Emissão first gives non-payment types a default date. The payment
                // branch then adds Pagamento and moves the selection to it.
                cboTipoData.SelectedIndex = 0;

                cboCondicao.Items.Clear();

                if (bolPagamento)
                {
                    cboTipoData.Items.Add(new ItemComboBox("Pagamento", 2));
                    cboTipoData.SelectedIndex = 2;
                    // The date combo is disabled for payments, so the user cannot move off
                    // Pagamento.
                    cboTipoData.Enabled = false;

                    cboCondicao.Items.Add("Após");
                    cboCondicao.Items.Add("Igual");
                }
                else
                {
                    cboCondicao.Items.Add("Antes");
                    cboCondicao.Items.Add("Após");
                    cboCondicao.Items.Add("Igual");
                    
                }

            }
            catch (Exception excecao)
            { UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao definir o tipo de notificação e conceito de datas. Detalhes:" + excecao.Message); }
        }

        /// <summary>
        /// Fills the variable combo with each variable's display name. ObtenhaVariavelSelecionada
        /// later turns that name back into the value to insert.
        /// </summary>
        private void AdicionaComboVariaveis()
        {
            var ctrl = new ControladorCadNotificacaoCobranca();
            cboVariaveis.Items.Clear();

            var ret = ctrl.ObtenhaVariaveisNotificaoCobranca();
            
            foreach (var item in ret)
                cboVariaveis.Items.Add(item.NomeExibicao);

            // Needs at least one variable. With an empty list this assignment throws, and Load's
            // catch reports it.
            cboVariaveis.SelectedIndex = 0;
        }

        /// <summary>
        /// Sends the displayed name to the controller and returns what it maps that name to; this
        /// is the text inserted by bAdicionarVariavel_Click.
        /// </summary>
        private string ObtenhaVariavelSelecionada()
        {
            var ctrl = new ControladorCadNotificacaoCobranca();
            return ctrl.ObtenhaValorVariavelCobranca(cboVariaveis.Text);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Index 2 is "Confirmação de pagamento", the only type that switches the date combo to
        /// payment mode.
        /// </summary>
        private void cboTipoDeNotificacao_SelectedIndexChanged(object sender, EventArgs e)
        { AdicionaComboBoxData(cboTipoDeNotificacao.SelectedIndex == 2); }
        #endregion

        #region Validações
        /// <summary>
        /// Checks run in screen order and stop at the first failure, which shows an alert, focuses
        /// the offending control and returns false. The title is rejected only when exactly empty,
        /// while the body is trimmed, so markup or whitespace alone counts as empty.
        /// </summary>
        private bool ValidaInformacoesNotificacao()
        {
            if (txtDias.Text == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe a quantidade dias para notificação ser executada!");
                txtDias.Focus();
                return false;
            }
            else if (cboCondicao.SelectedIndex < 0)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe a condição da notificação!");
                cboCondicao.Focus();
                return false;
            }
            else if (txtTituloEmail.Text == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe o título do e-mail!");
                txtTituloEmail.Focus();
                return false;
            }
            else if ((htmlEditorControl.InnerText).Trim() == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe o corpo do e-mail!");
                htmlEditorControl.Focus();
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Opens the editor's HTML source view, then returns focus to the editor.
        /// </summary>
        private void bEditarHTML_Click(object sender, EventArgs e)
        {
            try
            { htmlEditorControl.HtmlContentsEdit(); htmlEditorControl.Focus(); }
            catch (Exception excecao)
            { UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao exibir o HTML do e-mail. Detalhes:" + excecao.Message); }
        }

        /// <summary>
        /// Replaces the whole body with the controller's template for the selected type. Matching
        /// is on the displayed text, so with no type selected nothing changes.
        /// </summary>
        private void bInserirModelo_Click(object sender, EventArgs e)
        {
            try
            {
                var ctrl = new ControladorCadNotificacaoCobranca();

                switch (cboTipoDeNotificacao.Text)
                {
                    case "Lembrete":
                        htmlEditorControl.InnerHtml = ctrl.ObtenhaHTMLLembrete();
                        break;
                    case "Cobrança":
                        htmlEditorControl.InnerHtml = ctrl.ObtenhaHTMLCobranca();
                        break;
                    case "Confirmação de pagamento":
                        htmlEditorControl.InnerHtml = ctrl.ObtenhaHTMLPagamento();
                        break;
                }
            }
            catch (Exception excecao)
            { UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao o corpo do e-mail. Detalhes:" + excecao.Message); }
        }

        private void txtDias_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only key presses that are digits are accepted. Every other key is marked handled and
            // dropped.
            if (!Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// The radio buttons decide the target. The title gets the value appended to its end, while
        /// the body has the value written over its current selection, or at the caret when nothing
        /// is selected.
        /// </summary>
        private void bAdicionarVariavel_Click(object sender, EventArgs e)
        {
            if(rdbTituloEmail.Checked)
                txtTituloEmail.Text = txtTituloEmail.Text + ObtenhaVariavelSelecionada();

            if (rdbCorpoEmail.Checked)
                htmlEditorControl.SelectedText = ObtenhaVariavelSelecionada();
        }

        /// <summary>
        /// "Igual" means the same day, so days are forced to 0 and locked. Any other condition
        /// re-enables the field but keeps its current value.
        /// </summary>
        private void cboCondicao_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDias.Enabled = true;

            if (cboCondicao.Text == "Igual")
            {
                txtDias.Text = "0";
                txtDias.Enabled = false; 
            }
        }

        /// <summary>
        /// F6 saves with the same validation as Confirmar, and F8 closes like Sair.
        /// </summary>
        private void FormItemNotificacaoCobranca_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F6: bSalvar_Click(sender, e); break;
                case Keys.F8: bSair_Click(sender, e); break;
            }
        }

        /// <summary>
        /// Releases the designer component container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. The type and condition SelectedIndexChanged
        /// handlers are attached here, so they are already live when Load sets the selections.
        /// Título is the default target for inserted variables.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormItemNotificacaoCobranca));
            panel1 = new Panel();
            panel2 = new Panel();
            lblF8 = new Label();
            lblF6 = new Label();
            bSair = new Button();
            bSalvar = new Button();
            htmlEditorControl = new MSDN.Html.Editor.HtmlEditorControl();
            txtTituloEmail = new TextBox();
            bAdicionarVariavel = new Button();
            lblCorpoEmail = new MetroFramework.Controls.MetroLabel();
            lblDias = new MetroFramework.Controls.MetroLabel();
            cboTipoData = new MetroFramework.Controls.MetroComboBox();
            cboCondicao = new MetroFramework.Controls.MetroComboBox();
            lblTipoData = new MetroFramework.Controls.MetroLabel();
            lblCondicao = new MetroFramework.Controls.MetroLabel();
            cboTipoDeNotificacao = new MetroFramework.Controls.MetroComboBox();
            lblTituloEmail = new MetroFramework.Controls.MetroLabel();
            lblTipoDeNotificacao = new MetroFramework.Controls.MetroLabel();
            txtDias = new TextBox();
            bEditarHTML = new Button();
            cboVariaveis = new MetroFramework.Controls.MetroComboBox();
            lblInserirVariavel = new MetroFramework.Controls.MetroLabel();
            rdbTituloEmail = new RadioButton();
            rdbCorpoEmail = new RadioButton();
            bInserirModelo = new Button();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(0, 174, 219);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(bSair);
            panel1.Controls.Add(bSalvar);
            panel1.Location = new Point(0, 542);
            panel1.Name = "panel1";
            panel1.Size = new Size(824, 70);
            panel1.TabIndex = 57;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(0, 104, 172);
            panel2.Controls.Add(lblF8);
            panel2.Controls.Add(lblF6);
            panel2.Location = new Point(0, 52);
            panel2.Name = "panel2";
            panel2.Size = new Size(858, 18);
            panel2.TabIndex = 88;
            // 
            // lblF8
            // 
            lblF8.BackColor = Color.FromArgb(0, 104, 172);
            lblF8.ForeColor = Color.White;
            lblF8.Location = new Point(93, 2);
            lblF8.Name = "lblF8";
            lblF8.Size = new Size(80, 13);
            lblF8.TabIndex = 10;
            lblF8.Text = " F8";
            lblF8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF6
            // 
            lblF6.BackColor = Color.FromArgb(0, 104, 172);
            lblF6.ForeColor = Color.White;
            lblF6.Location = new Point(0, 2);
            lblF6.Name = "lblF6";
            lblF6.Size = new Size(80, 13);
            lblF6.TabIndex = 8;
            lblF6.Text = " F6";
            lblF6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bSair
            // 
            bSair.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            bSair.FlatAppearance.BorderSize = 0;
            bSair.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            bSair.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            bSair.FlatStyle = FlatStyle.Flat;
            bSair.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bSair.ForeColor = Color.White;
            bSair.Location = new Point(96, 2);
            bSair.Name = "bSair";
            bSair.Size = new Size(80, 50);
            bSair.TabIndex = 23;
            bSair.Text = "Sair";
            bSair.UseVisualStyleBackColor = true;
            bSair.Click += new EventHandler(bSair_Click);
            // 
            // bSalvar
            // 
            bSalvar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            bSalvar.FlatAppearance.BorderSize = 0;
            bSalvar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            bSalvar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            bSalvar.FlatStyle = FlatStyle.Flat;
            bSalvar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bSalvar.ForeColor = Color.White;
            bSalvar.Location = new Point(0, 2);
            bSalvar.Name = "bSalvar";
            bSalvar.Size = new Size(80, 50);
            bSalvar.TabIndex = 22;
            bSalvar.Text = "Confirmar";
            bSalvar.UseVisualStyleBackColor = true;
            bSalvar.Click += new EventHandler(bSalvar_Click);
            // 
            // htmlEditorControl
            // 
            htmlEditorControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            htmlEditorControl.BackColor = Color.WhiteSmoke;
            htmlEditorControl.InnerText = null;
            htmlEditorControl.Location = new Point(10, 200);
            htmlEditorControl.Name = "htmlEditorControl";
            htmlEditorControl.Size = new Size(807, 336);
            htmlEditorControl.TabIndex = 104;
            htmlEditorControl.ToolbarDock = DockStyle.Top;
            // 
            // txtTituloEmail
            // 
            txtTituloEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtTituloEmail.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtTituloEmail.Location = new Point(10, 145);
            txtTituloEmail.Margin = new Padding(15, 3, 15, 15);
            txtTituloEmail.Name = "txtTituloEmail";
            txtTituloEmail.Size = new Size(807, 27);
            txtTituloEmail.TabIndex = 103;
            // 
            // bAdicionarVariavel
            // 
            bAdicionarVariavel.BackColor = Color.FromArgb(0, 174, 219);
            bAdicionarVariavel.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
            bAdicionarVariavel.FlatStyle = FlatStyle.Flat;
            bAdicionarVariavel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bAdicionarVariavel.ForeColor = Color.White;
            bAdicionarVariavel.Location = new Point(794, 90);
            bAdicionarVariavel.Name = "bAdicionarVariavel";
            bAdicionarVariavel.Size = new Size(23, 29);
            bAdicionarVariavel.TabIndex = 102;
            bAdicionarVariavel.Text = "+";
            bAdicionarVariavel.UseVisualStyleBackColor = false;
            bAdicionarVariavel.Click += new EventHandler(bAdicionarVariavel_Click);
            // 
            // lblCorpoEmail
            // 
            lblCorpoEmail.AutoSize = true;
            lblCorpoEmail.Location = new Point(7, 178);
            lblCorpoEmail.Name = "lblCorpoEmail";
            lblCorpoEmail.Size = new Size(89, 19);
            lblCorpoEmail.TabIndex = 111;
            lblCorpoEmail.Text = "Corpo E-mail";
            // 
            // lblDias
            // 
            lblDias.AutoSize = true;
            lblDias.Location = new Point(240, 68);
            lblDias.Name = "lblDias";
            lblDias.Size = new Size(33, 19);
            lblDias.TabIndex = 110;
            lblDias.Text = "Dias";
            // 
            // cboTipoData
            // 
            cboTipoData.FlatStyle = FlatStyle.Flat;
            cboTipoData.FormattingEnabled = true;
            cboTipoData.ItemHeight = 23;
            cboTipoData.Location = new Point(410, 90);
            cboTipoData.Margin = new Padding(15, 3, 15, 15);
            cboTipoData.Name = "cboTipoData";
            cboTipoData.Size = new Size(122, 29);
            cboTipoData.TabIndex = 101;
            cboTipoData.UseSelectable = true;
            // 
            // cboCondicao
            // 
            cboCondicao.FlatStyle = FlatStyle.Flat;
            cboCondicao.FormattingEnabled = true;
            cboCondicao.ItemHeight = 23;
            cboCondicao.Location = new Point(310, 90);
            cboCondicao.Margin = new Padding(15, 3, 15, 15);
            cboCondicao.Name = "cboCondicao";
            cboCondicao.Size = new Size(82, 29);
            cboCondicao.TabIndex = 100;
            cboCondicao.UseSelectable = true;
            cboCondicao.SelectedIndexChanged += new EventHandler(cboCondicao_SelectedIndexChanged);
            // 
            // lblTipoData
            // 
            lblTipoData.AutoSize = true;
            lblTipoData.Location = new Point(410, 68);
            lblTipoData.Name = "lblTipoData";
            lblTipoData.Size = new Size(36, 19);
            lblTipoData.TabIndex = 109;
            lblTipoData.Text = "Data";
            // 
            // lblCondicao
            // 
            lblCondicao.AutoSize = true;
            lblCondicao.Location = new Point(310, 68);
            lblCondicao.Name = "lblCondicao";
            lblCondicao.Size = new Size(57, 19);
            lblCondicao.TabIndex = 108;
            lblCondicao.Text = "Quando";
            // 
            // cboTipoDeNotificacao
            // 
            cboTipoDeNotificacao.DropDownWidth = 146;
            cboTipoDeNotificacao.FlatStyle = FlatStyle.Flat;
            cboTipoDeNotificacao.FormattingEnabled = true;
            cboTipoDeNotificacao.ItemHeight = 23;
            cboTipoDeNotificacao.Location = new Point(10, 90);
            cboTipoDeNotificacao.Margin = new Padding(15, 3, 15, 15);
            cboTipoDeNotificacao.Name = "cboTipoDeNotificacao";
            cboTipoDeNotificacao.Size = new Size(216, 29);
            cboTipoDeNotificacao.TabIndex = 98;
            cboTipoDeNotificacao.UseSelectable = true;
            cboTipoDeNotificacao.SelectedIndexChanged += new EventHandler(cboTipoDeNotificacao_SelectedIndexChanged);
            // 
            // lblTituloEmail
            // 
            lblTituloEmail.AutoSize = true;
            lblTituloEmail.Location = new Point(7, 123);
            lblTituloEmail.Name = "lblTituloEmail";
            lblTituloEmail.Size = new Size(83, 19);
            lblTituloEmail.TabIndex = 107;
            lblTituloEmail.Text = "Título E-mail";
            // 
            // lblTipoDeNotificacao
            // 
            lblTipoDeNotificacao.AutoSize = true;
            lblTipoDeNotificacao.Location = new Point(7, 68);
            lblTipoDeNotificacao.Name = "lblTipoDeNotificacao";
            lblTipoDeNotificacao.Size = new Size(121, 19);
            lblTipoDeNotificacao.TabIndex = 106;
            lblTipoDeNotificacao.Text = "Tipo de notificação";
            // 
            // txtDias
            // 
            txtDias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtDias.CharacterCasing = CharacterCasing.Upper;
            txtDias.Font = new Font("Tahoma", 12.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtDias.Location = new Point(240, 90);
            txtDias.Margin = new Padding(15, 3, 15, 15);
            txtDias.MaxLength = 3;
            txtDias.Name = "txtDias";
            txtDias.Size = new Size(53, 28);
            txtDias.TabIndex = 99;
            txtDias.TextAlign = HorizontalAlignment.Right;
            txtDias.KeyPress += new KeyPressEventHandler(txtDias_KeyPress);
            // 
            // bEditarHTML
            // 
            bEditarHTML.BackColor = Color.FromArgb(0, 174, 219);
            bEditarHTML.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
            bEditarHTML.FlatStyle = FlatStyle.Flat;
            bEditarHTML.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bEditarHTML.ForeColor = Color.White;
            bEditarHTML.Location = new Point(751, 200);
            bEditarHTML.Name = "bEditarHTML";
            bEditarHTML.Size = new Size(66, 21);
            bEditarHTML.TabIndex = 112;
            bEditarHTML.Text = "Exibir código";
            bEditarHTML.UseVisualStyleBackColor = false;
            bEditarHTML.Click += new EventHandler(bEditarHTML_Click);
            // 
            // cboVariaveis
            // 
            cboVariaveis.FlatStyle = FlatStyle.Flat;
            cboVariaveis.FormattingEnabled = true;
            cboVariaveis.ItemHeight = 23;
            cboVariaveis.Location = new Point(547, 90);
            cboVariaveis.Margin = new Padding(15, 3, 15, 15);
            cboVariaveis.Name = "cboVariaveis";
            cboVariaveis.Size = new Size(247, 29);
            cboVariaveis.TabIndex = 113;
            cboVariaveis.UseSelectable = true;
            // 
            // lblInserirVariavel
            // 
            lblInserirVariavel.AutoSize = true;
            lblInserirVariavel.Location = new Point(547, 68);
            lblInserirVariavel.Name = "lblInserirVariavel";
            lblInserirVariavel.Size = new Size(114, 19);
            lblInserirVariavel.TabIndex = 114;
            lblInserirVariavel.Text = "Inserir variável no:";
            // 
            // rdbTituloEmail
            // 
            rdbTituloEmail.AutoSize = true;
            rdbTituloEmail.Checked = true;
            rdbTituloEmail.FlatStyle = FlatStyle.Flat;
            rdbTituloEmail.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rdbTituloEmail.Location = new Point(662, 68);
            rdbTituloEmail.Name = "rdbTituloEmail";
            rdbTituloEmail.Size = new Size(54, 19);
            rdbTituloEmail.TabIndex = 115;
            rdbTituloEmail.TabStop = true;
            rdbTituloEmail.Text = "Título";
            rdbTituloEmail.UseVisualStyleBackColor = true;
            // 
            // rdbCorpoEmail
            // 
            rdbCorpoEmail.AutoSize = true;
            rdbCorpoEmail.FlatStyle = FlatStyle.Flat;
            rdbCorpoEmail.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rdbCorpoEmail.Location = new Point(721, 68);
            rdbCorpoEmail.Name = "rdbCorpoEmail";
            rdbCorpoEmail.Size = new Size(96, 19);
            rdbCorpoEmail.TabIndex = 116;
            rdbCorpoEmail.Text = "Corpo E-mail";
            rdbCorpoEmail.UseVisualStyleBackColor = true;
            // 
            // bInserirModelo
            // 
            bInserirModelo.BackColor = Color.FromArgb(0, 174, 219);
            bInserirModelo.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
            bInserirModelo.FlatStyle = FlatStyle.Flat;
            bInserirModelo.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            bInserirModelo.ForeColor = Color.White;
            bInserirModelo.Location = new Point(662, 200);
            bInserirModelo.Name = "bInserirModelo";
            bInserirModelo.Size = new Size(83, 21);
            bInserirModelo.TabIndex = 117;
            bInserirModelo.Text = "Inserir modelo";
            bInserirModelo.UseVisualStyleBackColor = false;
            bInserirModelo.Click += new EventHandler(bInserirModelo_Click);
            // 
            // FormItemNotificacaoCobranca
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            ClientSize = new Size(824, 610);
            ControlBox = false;
            Controls.Add(bInserirModelo);
            Controls.Add(bAdicionarVariavel);
            Controls.Add(rdbCorpoEmail);
            Controls.Add(rdbTituloEmail);
            Controls.Add(lblInserirVariavel);
            Controls.Add(bEditarHTML);
            Controls.Add(htmlEditorControl);
            Controls.Add(txtTituloEmail);
            Controls.Add(lblCorpoEmail);
            Controls.Add(lblDias);
            Controls.Add(cboTipoData);
            Controls.Add(cboCondicao);
            Controls.Add(lblTipoData);
            Controls.Add(lblCondicao);
            Controls.Add(cboTipoDeNotificacao);
            Controls.Add(lblTituloEmail);
            Controls.Add(lblTipoDeNotificacao);
            Controls.Add(txtDias);
            Controls.Add(panel1);
            Controls.Add(cboVariaveis);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "FormItemNotificacaoCobranca";
            Resizable = false;
            ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "Detalhes da notificação";
            Load += new EventHandler(FormItemNotificacaoCobranca_Load);
            KeyDown += new KeyEventHandler(FormItemNotificacaoCobranca_KeyDown);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
