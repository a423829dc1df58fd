/*
 * Edits a billing notification: description, inactive flag, document type, one code box that holds
 * either a bank configuration or a carrier code, an SMTP configuration, and a grid of notification
 * items. The constructor hands the designer controls to the base class, and the button handlers
 * only forward to the base class's Pesquisar, Inserir, Salvar and related methods. The form
 * supplies its field-specific behaviour through the overridden methods in the "Sobrescrita"
 * region. The choice of document type sets tipoCadatroPortadorOuConfiguracao, which decides how
 * the shared code box is looked up, validated and written into the entity. The hidden fourth grid
 * column holds each item object itself, and ObterObjetoTela reads the items back from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.CIH_WinForms.Cadastros;
using GalraRex.DominioProblema.Views;
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.Controle;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Email;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using MivoZa.Controle.Cadastros;
using MivoZa.DominioProblema.Entidades;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Contexto;

namespace MivoZa.CIH_WinForms.Cadastros
{
    public partial class FormCadNotificacaoCobranca : FormCadastroCobranca
    {
        #region Atributos/Propriedades
        /// <summary>
        /// Filled in Load from the controller and bound to cboTipoDocumento. SelectedIndexChanged
        /// also searches it by description to find the chosen entry.
        /// </summary>
        List<ITipoDocumento> listaTipoDocumento;
        /// <summary>
        /// Set only by cboTipoDocumento_SelectedIndexChanged. Its Tipo picks the lookup mode, and
        /// its Codigo is written to the entity in ObterObjetoTela.
        /// </summary>
        ITipoDocumento tipoDocumentoSelecionado;
        public NotificacaoCobranca NotificacaoCobranca { get; set; }
        /// <summary>
        /// Says what txtCodigoConfiguracaoBoleto currently holds: ConfiguracaoBoleto when the
        /// selected document type has Tipo 5, Portador for any other type. VerificarCampos,
        /// ObterObjetoTela and BuscarConfiguracaoBoleto all branch on it.
        /// </summary>
        ETipoCadastro tipoCadatroPortadorOuConfiguracao;

        #endregion

        #region Construtores

        /// <summary>
        /// InitializeComponent runs first so the controls exist before PreencherComponentesPai
        /// copies them into the base class. TipoCadastro, Controlador, TipoChamada and Entidade are
        /// all assigned before IniciarTela runs. Both parameters are optional, so a plain call
        /// opens a Normal call with no entity.
        /// </summary>
        public FormCadNotificacaoCobranca(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Normal, NotificacaoCobranca entidade = null)
        {
            InitializeComponent();
            TipoCadastro = ETipoCadastro.NotificacaoCobranca;
            Controlador = new ControladorCadNotificacaoCobranca();
            this.TipoChamada = tipoChamada;
            Entidade = entidade;
            PreencherComponentesPai();

            IniciarTela();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Assigns this form's controls to the base class fields of the same names, so base code
        /// that uses those fields works on these buttons and labels. It must follow
        /// InitializeComponent, since before that the fields on the right are null.
        /// </summary>
        private void PreencherComponentesPai()
        {
            base.txtCodigo = txtCodigo;
            base.bPesquisar = bPesquisar;
            base.bInserir = bInserir;
            base.bAlterar = bAlterar;
            base.bExcluir = bExcluir;
            base.bCancelar = bCancelar;
            base.bSalvar = bSalvar;
            base.bImprimir = bImprimir;
            base.bSair = bSair;

            base.lblF1 = lblF1;
            base.lblF2 = lblF2;
            base.lblF3 = lblF3;
            base.lblF4 = lblF4;
            base.lblF5 = lblF5;
            base.lblF6 = lblF6;
            base.lblF7 = lblF7;
            base.lblF8 = lblF8;

        }

        /// <summary>
        /// Each button handler passes its sender and arguments unchanged to the base method with
        /// the matching verb.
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
            Sair(sender, e);
        }
        #endregion

        #region Sobrescrita da Classe Base

        /// <summary>
        /// Toggles the editable inputs, the Adicionar button and the grid together. txtCodigo and
        /// the two description boxes are left alone because the designer makes them ReadOnly. When
        /// editing starts, focus goes to the description.
        /// </summary>
        protected override void AtivarEdicaoCampos(bool ativar)
        {
            txtDescricao.Enabled = ativar;
            chkInativo.Enabled = ativar;
            cboTipoDocumento.Enabled = ativar;
            txtCodigoConfiguracaoBoleto.Enabled = ativar;
            txtCodigoConfiguracaoEmail.Enabled = ativar;
            bAdicionar.Enabled = ativar;
            gridNotificacoes.Enabled = ativar;
            if (ativar)
                txtDescricao.Focus();
        }

        /// <summary>
        /// Empties the text boxes, the check box and the grid rows. The document type combo and
        /// tipoDocumentoSelecionado are not reset, so the last chosen type and lookup mode stay in
        /// effect.
        /// </summary>
        protected override void LimparCampos()
        {
            txtCodigo.Text = "";
            txtDescricao.Text = "";
            chkInativo.Checked = false;
            txtCodigoConfiguracaoBoleto.Text = "";
            txtDescricaoConfiguracaoBoleto.Text = "";
            txtCodigoConfiguracaoEmail.Text = "";
            txtDescricaoConfiguracaoEmail.Text = "";
            gridNotificacoes.Rows.Clear();
        }

        /// <summary>
        /// Runs its checks in order and returns the first failure with its message. The description
        /// must be non-empty, and the shared code box must be numeric and not "0", with the message
        /// worded for the current mode. The SMTP code must pass the same test, and the grid needs
        /// at least one row. If every check passes, it returns a successful Retorno.
        /// </summary>
        protected override Retorno VerificarCampos()
        {
            try
            {
                if (txtDescricao.Text == "")
                    return new Retorno(false, "Descrição da notificação deve ser informada!");

                if (tipoCadatroPortadorOuConfiguracao == ETipoCadastro.ConfiguracaoBoleto)
                {
                    if (!UtilitarioNumerico.IsNumeric(txtCodigoConfiguracaoBoleto.Text))
                        return new Retorno(false, "Configuração Bancária inválida ou não informada!");

                    // SelectedIndexChanged writes "0" into this box as its reset value, so a type
                    // change without choosing a record is rejected here.
                    if (txtCodigoConfiguracaoBoleto.Text == "0")
                        return new Retorno(false, "Configuração Bancária inválida ou não informada!");
                }

                if (tipoCadatroPortadorOuConfiguracao == ETipoCadastro.Portador)
                {
                    if (!UtilitarioNumerico.IsNumeric(txtCodigoConfiguracaoBoleto.Text))
                        return new Retorno(false, "Portador inválido ou não informada!");

                    if (txtCodigoConfiguracaoBoleto.Text == "0")
                        return new Retorno(false, "Portador inválido ou não informada!");
                }

                if (!UtilitarioNumerico.IsNumeric(txtCodigoConfiguracaoEmail.Text))
                    return new Retorno(false, "Configuração SMTP inválida ou não informada!");

                if (txtCodigoConfiguracaoEmail.Text == "0")
                    return new Retorno(false, "Configuração SMTP inválida ou não informada!");

                // AllowUserToAddRows is false in the designer, so no empty new-row placeholder is
                // counted. Rows.Count therefore equals the number of real items.
                if (gridNotificacoes.Rows.Count == 0)
                    return new Retorno(false, "É necessário cadastrar pelo menos uma notificação!");
            }
            catch (Exception ex)
            {
                UtilitarioMensagens.MostrarMensagemErro(this, string.Concat("Falha ao verificar as informações dos campos. Detalhes:", ex.Message));
            }

            return new Retorno(true);
        }

        /// <summary>
        /// Builds a new entity from the screen. The company code comes from the session item
        /// "EmpresaLogada". If an exception occurs, an alert is shown and the partly filled entity
        /// is still returned.
        /// </summary>
        protected override object ObterObjetoTela()
        {
            var NotificacaoCobranca = new NotificacaoCobranca();
            try
            {
                // An empty code box means a record not yet saved, so Codigo keeps its default.
                if (txtCodigo.Text != "")
                    NotificacaoCobranca.Codigo = long.Parse(txtCodigo.Text);

                NotificacaoCobranca.CodigoEmpresa = ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo;
                NotificacaoCobranca.Descricao = txtDescricao.Text;
                NotificacaoCobranca.Inativo = chkInativo.Checked;

                NotificacaoCobranca.CodigoTipoDocumento = tipoDocumentoSelecionado.Codigo;

                // The shared code box fills either ConfiguracaoBoleto or CodigoPortador, chosen by
                // the current mode, never both.
                if (txtCodigoConfiguracaoBoleto.Text != "")
                {
                    if (tipoCadatroPortadorOuConfiguracao == ETipoCadastro.ConfiguracaoBoleto)
                    {
                        NotificacaoCobranca.ConfiguracaoBoleto.Codigo = long.Parse(txtCodigoConfiguracaoBoleto.Text);
                        NotificacaoCobranca.ConfiguracaoBoleto.Descricao = txtDescricaoConfiguracaoBoleto.Text;
                    }
                    else if (tipoCadatroPortadorOuConfiguracao == ETipoCadastro.Portador)
                    {
                        NotificacaoCobranca.CodigoPortador = long.Parse(txtCodigoConfiguracaoBoleto.Text);
                    }
                }

                if (txtCodigoConfiguracaoEmail.Text != "")
                {
                    NotificacaoCobranca.ConfiguracaoSMTP.Codigo = long.Parse(txtCodigoConfiguracaoEmail.Text);
                    NotificacaoCobranca.ConfiguracaoSMTP.Descricao = txtDescricaoConfiguracaoEmail.Text;
                }

                // Items are taken from the hidden column 3, which holds the objects stored by
                // AdicioneItemNotificacao or ExibirDetalheNotificacao, not rebuilt from the
                // visible text.
                for (var i = 0; i < gridNotificacoes.Rows.Count; i++)
                {
                    // The instance created here is replaced at once by the cast on the next line.
                    var item = new NotificacaoCobrancaItem();
                    item = (NotificacaoCobrancaItem)gridNotificacoes.Rows[i].Cells[3].Value;
                    NotificacaoCobranca.ItensNotificacaoCobranca.Add(item);
                }
            }
            catch (Exception ex)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Falha ao inserir a notificação na grade! " + Environment.NewLine + ex.Message);
            }

            return NotificacaoCobranca;
        }

        /// <summary>
        /// Loads an entity into the controls. Any exception is caught and reported with an alert.
        /// </summary>
        protected override void PreencherTela(object entidade)
        {
            try
            {
                var NotificacaoCobranca = (NotificacaoCobranca)entidade;
                // A zero or negative code leaves the box empty, as for a new record.
                if (NotificacaoCobranca.Codigo > 0)
                    txtCodigo.Text = NotificacaoCobranca.Codigo.ToString();

                txtDescricao.Text = NotificacaoCobranca.Descricao;
                chkInativo.Checked = NotificacaoCobranca.Inativo;

                // When this changes the selection, cboTipoDocumento_SelectedIndexChanged runs,
                // resets the code box to "0" and sets the mode. That is why it must come before
                // the code box is filled below.
                cboTipoDocumento.SelectedValue = NotificacaoCobranca.CodigoTipoDocumento;

                // If both a bank configuration and a carrier code are above zero, the carrier
                // block runs second and its value is the one left in the box.
                // BuscarConfiguracaoBoleto looks the value up using the mode set by the document
                // type.
                if (NotificacaoCobranca.ConfiguracaoBoleto.Codigo > 0)
                {
                    txtCodigoConfiguracaoBoleto.Text = NotificacaoCobranca.ConfiguracaoBoleto.Codigo.ToString();
                    BuscarConfiguracaoBoleto();

                }

                if (NotificacaoCobranca.CodigoPortador > 0)
                {
                    txtCodigoConfiguracaoBoleto.Text = NotificacaoCobranca.CodigoPortador.ToString();
                    BuscarConfiguracaoBoleto();
                }

                // The SMTP code is written even when it is 0. If the lookup finds no record,
                // BuscarConfiguracaoEmail shows an alert and empties the box.
                txtCodigoConfiguracaoEmail.Text = NotificacaoCobranca.ConfiguracaoSMTP.Codigo.ToString();
                BuscarConfiguracaoEmail();
                // Existing rows are cleared first, so loading a second entity does not append to
                // the first one's items.
                gridNotificacoes.Rows.Clear();

                foreach (var item in NotificacaoCobranca.ItensNotificacaoCobranca)
                {
                    AdicioneItemNotificacao(item);
                }
            }
            catch (Exception ex)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Falha ao inserir a notificação na grade! " + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Asks the controller for the bank configuration and, on a hit, fills its code and
        /// description. If that configuration carries an SMTP configuration with Codigo above 0, it
        /// also overwrites the email fields. A missing record returns false with a message; an
        /// exception shows an error and returns false without one.
        /// </summary>
        private Retorno PreencherConfiguracaoBoleto(long codigo)
        {
            try
            {
                var controlador = ((ControladorCadNotificacaoCobranca)Controlador);
                var entidade = controlador.ObterConfiguracaoBoleto(codigo);
                if (entidade != null)
                {
                    txtCodigoConfiguracaoBoleto.Text = entidade.Codigo.ToString();
                    txtDescricaoConfiguracaoBoleto.Text = entidade.Descricao;
                    if (entidade.ConfiguracaoSMTP.Codigo > 0)
                    {
                        txtCodigoConfiguracaoEmail.Text = entidade.ConfiguracaoSMTP.Codigo.ToString();
                        txtDescricaoConfiguracaoEmail.Text = entidade.ConfiguracaoSMTP.Descricao;
                    }

                    return new Retorno(true);
                }
                else
                {
                    return new Retorno(false, "Registro não encontrado!");
                }

            }
            catch (Exception ex)
            {
                UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao preencher os dados de configuração do Boleto. Detalhes:" + ex.Message);
            }

            return new Retorno(false);
        }

        /// <summary>
        /// Same flow as PreencherConfiguracaoBoleto but for a carrier. The description comes from
        /// Nome, and the email fields are not touched.
        /// </summary>
        private Retorno PreencherPortador(long codigo)
        {
            try
            {
                var controlador = ((ControladorCadNotificacaoCobranca)Controlador);
                var entidade = controlador.ObterPortador(codigo);
                if (entidade != null)
                {
                    txtCodigoConfiguracaoBoleto.Text = entidade.Codigo.ToString();
                    txtDescricaoConfiguracaoBoleto.Text = entidade.Nome;                    

                    return new Retorno(true);
                }
                else
                {
                    return new Retorno(false, "Registro não encontrado!");
                }

            }
            catch (Exception ex)
            {
                UtilitarioMensagens.MostrarMensagemErro(this, "Falha ao preencher os dados do Portador. Detalhes:" + ex.Message);
            }

            return new Retorno(false);
        }

        /// <summary>
        /// There is no try/catch here, so an exception from the controller reaches the caller.
        /// </summary>
        private Retorno PreencherConfiguracaoSMTP(long codigo)
        {
            var controlador = ((ControladorCadNotificacaoCobranca)Controlador);
            var entidade = controlador.ObterConfiguracaoSMTP(codigo);
            if (entidade != null)
            {
                txtCodigoConfiguracaoEmail.Text = entidade.Codigo.ToString();
                txtDescricaoConfiguracaoEmail.Text = entidade.Descricao;
                return new Retorno(true);
            }
            else
            {
                return new Retorno(false, "Registro não encontrado!");
            }
        }

        /// <summary>
        /// An empty box opens the general search dialog for the current mode. A selected code of 0
        /// means nothing was picked, and focus returns to the box. On the dialog path the Retorno
        /// from the fill methods is not checked. A non-empty box is looked up directly. A
        /// non-numeric value or a failed lookup shows an alert, clears the box and refocuses it.
        /// </summary>
        private void BuscarConfiguracaoBoleto()
        {
            if (string.IsNullOrEmpty(txtCodigoConfiguracaoBoleto.Text))
            {
                var frm = new FormConsultaCadastroGeral(tipoCadatroPortadorOuConfiguracao, false);
                frm.ShowDialog(this);
                if (frm.CodigoSelecionado != 0)
                {
                    if (tipoCadatroPortadorOuConfiguracao == ETipoCadastro.ConfiguracaoBoleto)
                    {
                        PreencherConfiguracaoBoleto(frm.CodigoSelecionado);
                    }
                    else
                    {
                        PreencherPortador(frm.CodigoSelecionado);
                    }
                }
                else
                {
                    txtCodigoConfiguracaoBoleto.Focus();
                }

                // The dialog is disposed only after CodigoSelecionado has been read.
                frm.Dispose();
            }
            else
            {
                if (UtilitarioNumerico.IsNumeric(txtCodigoConfiguracaoBoleto.Text))
                {
                    // This default Retorno is always replaced by whichever fill method the mode
                    // selects.
                    var ret = new Retorno();
                    if (tipoCadatroPortadorOuConfiguracao == ETipoCadastro.ConfiguracaoBoleto)
                    {
                        ret = PreencherConfiguracaoBoleto(long.Parse(txtCodigoConfiguracaoBoleto.Text));
                    }
                    else
                    {
                        ret = PreencherPortador(long.Parse(txtCodigoConfiguracaoBoleto.Text));
                    }

                    if (!ret.Status)
                    {
                        UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado!");
                        txtCodigoConfiguracaoBoleto.Text = "";
                        txtCodigoConfiguracaoBoleto.Focus();
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "O Código deve ser numérico!");
                    txtCodigoConfiguracaoBoleto.Text = "";
                    txtCodigoConfiguracaoBoleto.Focus();
                }
            }
        }

        /// <summary>
        /// Same two paths as BuscarConfiguracaoBoleto, always using the SMTP configuration
        /// register: an empty box opens the search dialog, a numeric code is looked up directly.
        /// </summary>
        private void BuscarConfiguracaoEmail()
        {
            if (string.IsNullOrEmpty(txtCodigoConfiguracaoEmail.Text))
            {
                var frm = new FormConsultaCadastroGeral(ETipoCadastro.ConfiguracaoSMTP, false);
                frm.ShowDialog(this);
                if (frm.CodigoSelecionado != 0)
                {
                    PreencherConfiguracaoSMTP(frm.CodigoSelecionado);
                }
                else
                {
                    txtCodigoConfiguracaoEmail.Focus();
                }

                frm.Dispose();
            }
            else
            {
                if (UtilitarioNumerico.IsNumeric(txtCodigoConfiguracaoEmail.Text))
                {
                    Retorno ret = PreencherConfiguracaoSMTP(long.Parse(txtCodigoConfiguracaoEmail.Text));
                    if (!ret.Status)
                    {
                        UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado!");
                        txtCodigoConfiguracaoEmail.Text = "";
                        txtCodigoConfiguracaoEmail.Focus();
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "O Código da Configuração SMTP deve ser numérico!");
                    txtCodigoConfiguracaoEmail.Text = "";
                    txtCodigoConfiguracaoEmail.Focus();
                }
            }
        }

        #endregion

        /// <summary>
        /// Binds the document types with Descricao shown and Codigo as the value. Setting
        /// DataSource selects the first entry, which already runs SelectedIndexChanged and sets the
        /// mode. The loop then selects the first entry with Tipo 5, if any, so the form starts in
        /// bank configuration mode when such a type exists.
        /// </summary>
        private void FormCadNotificacaoCobranca_Load(object sender, EventArgs e)
        {
            var controlador = ((ControladorCadNotificacaoCobranca)Controlador);
            listaTipoDocumento = controlador.ObtenhaTipoDocumentoCarteira();

            cboTipoDocumento.Items.Clear();
            cboTipoDocumento.DisplayMember = "Descricao";
            cboTipoDocumento.ValueMember = "Codigo";

            cboTipoDocumento.DataSource = listaTipoDocumento;

            foreach (var item in listaTipoDocumento)
            {
                if (item.Tipo == 5)
                {
                    cboTipoDocumento.SelectedValue = item.Codigo;
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the item dialog with a fresh item. The dialog result is not checked; an item whose
        /// TituloEmail is still empty afterwards is treated as cancelled and not added.
        /// </summary>
        private void bAdicionar_Click(object sender, EventArgs e)
        {
            var frmNotificacaoCobrancaItem = new FormItemNotificacaoCobranca();
            frmNotificacaoCobrancaItem.NotificacaoCobrancaItem = new NotificacaoCobrancaItem();
            frmNotificacaoCobrancaItem.ShowDialog();

            var notificacaoItem = frmNotificacaoCobrancaItem.NotificacaoCobrancaItem;

            if (!string.IsNullOrEmpty(notificacaoItem.TituloEmail))
            {
                AdicioneItemNotificacao(notificacaoItem);
            }
        }

        /// <summary>
        /// Writes the code, type text and email title into columns 0 to 2 and the item object into
        /// column 3. The columns are addressed by position, so reordering the designer columns
        /// changes what lands where.
        /// </summary>
        private void AdicioneItemNotificacao(NotificacaoCobrancaItem notificacaoItem)
        {
            try
            {
                var index = gridNotificacoes.Rows.Add();
                gridNotificacoes.Rows[index].Cells[0].Value = notificacaoItem.Codigo;
                gridNotificacoes.Rows[index].Cells[1].Value = notificacaoItem.TipoNotificacaoToString();
                gridNotificacoes.Rows[index].Cells[2].Value = notificacaoItem.TituloEmail;
                gridNotificacoes.Rows[index].Cells[3].Value = notificacaoItem;
            }
            catch (Exception ex)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Falha ao inserir a notificação na grade! " + Environment.NewLine + ex.Message);
            }
        }

        private void gridNotificacoes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ExibirDetalheNotificacao();
        }

        /// <summary>
        /// Acts only when a current row exists and its title cell is non-empty. The row index is
        /// saved before the modal dialog opens. The row's own item object is passed in, and after
        /// the dialog closes all four cells are rewritten from the dialog's property, so the grid
        /// shows any edits.
        /// </summary>
        private void ExibirDetalheNotificacao()
        {
            if (gridNotificacoes.CurrentRow != null && !string.IsNullOrEmpty((string)gridNotificacoes.CurrentRow.Cells[2].Value))
            {
                var indice = gridNotificacoes.CurrentRow.Index;

                // The new instance is discarded when the cast on the next line assigns the row's
                // object.
                var notificacaoItem = new NotificacaoCobrancaItem();
                notificacaoItem = (NotificacaoCobrancaItem)gridNotificacoes.CurrentRow.Cells[3].Value;

                var frmNotificacaoCobrancaItem = new FormItemNotificacaoCobranca();
                frmNotificacaoCobrancaItem.NotificacaoCobrancaItem = notificacaoItem;

                frmNotificacaoCobrancaItem.ShowDialog();
                var notificacaoItemAlterado = frmNotificacaoCobrancaItem.NotificacaoCobrancaItem;

                gridNotificacoes.Rows[indice].Cells[0].Value = notificacaoItemAlterado.Codigo;
                gridNotificacoes.Rows[indice].Cells[1].Value = notificacaoItemAlterado.TipoNotificacaoToString();
                gridNotificacoes.Rows[indice].Cells[2].Value = notificacaoItemAlterado.TituloEmail;
                gridNotificacoes.Rows[indice].Cells[3].Value = notificacaoItemAlterado;
            }
        }

        /// <summary>
        /// Enter in the grid opens the same editor as a double click.
        /// </summary>
        private void gridNotificacoes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                ExibirDetalheNotificacao();
        }

        private void gridNotificacoes_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Enter starts the SMTP lookup; with the box empty it opens the search dialog instead.
        /// </summary>
        private void txtCodigoConfiguracaoEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                BuscarConfiguracaoEmail();
        }

        /// <summary>
        /// Enter starts the bank configuration or carrier lookup, depending on the current mode.
        /// </summary>
        private void txtCodigoConfiguracaoBancaria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                BuscarConfiguracaoBoleto();
        }

        /// <summary>
        /// Finds the entry by its displayed text rather than by SelectedValue, so two types with
        /// the same description resolve to the first in the list. The shared code box is reset to
        /// "0" and its description emptied, so a code of the other kind is not carried over. Tipo 5
        /// selects bank configuration mode; any other value selects carrier mode, and the label is
        /// changed to match.
        /// </summary>
        private void cboTipoDocumento_SelectedIndexChanged(object sender, EventArgs e)
        {
            tipoDocumentoSelecionado = listaTipoDocumento.Find(x => x.Descricao == cboTipoDocumento.Text);
            txtCodigoConfiguracaoBoleto.Text = "0";
            txtDescricaoConfiguracaoBoleto.Text = "";

            if (tipoDocumentoSelecionado.Tipo == 5)
            {
                tipoCadatroPortadorOuConfiguracao = ETipoCadastro.ConfiguracaoBoleto;
                lblConfiguracaoBancaria.Text = "Configuração Bancária";
            }               
            else
            {
                tipoCadatroPortadorOuConfiguracao = ETipoCadastro.Portador;
                lblConfiguracaoBancaria.Text = "Portador";

            }      
        }

        private void gridNotificacoes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
