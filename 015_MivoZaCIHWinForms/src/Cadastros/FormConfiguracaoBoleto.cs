/*
 * Edits one boleto configuration record on a form that hands its toolbar flow (search, insert,
 * alter, delete, cancel, save, exit) to the FormCadastroCobranca base, while this class supplies
 * the overrides specific to this screen. PreencherTela copies a ConfiguracaoBoleto into the
 * controls, VerificarCampos checks the typed values in a fixed order, and ObterObjetoTela builds a
 * new ConfiguracaoBoleto from them. Choosing a beneficiary rebinds the bank-dependent combos
 * (species, wallet, protest code, modality) from UtilitarioBanco, using the bank code of the
 * beneficiary's current account. The private Certificado field carries a certificate serial number
 * between lookup, loading and saving, but only when the bank is not EBanco.BancoDoBrasil.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.CIH_WinForms.Cadastros;
using GalraRex.DominioProblema.Views;
using MivoZa.DominioProblema.Entidades;
using MivoZa.Controle.Cadastros;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System.IO;
using BoletoConector.Utilitarios;
using BoletoConector.Adapters;
using BoletoConector.Enumeradores;
using MivoZa.Controle;

namespace MivoZa.CIH_WinForms.Cadastros
{
    public partial class FormConfiguracaoBoleto : FormCadastroCobranca
    {
        #region Atributos

        /// <summary>
        /// Holds the serial number of the chosen certificate. BuscarCertificado or PreencherTela
        /// fills it, and ObterObjetoTela reads it only when the beneficiary's bank is not
        /// EBanco.BancoDoBrasil. LimparCampos resets it, so one record's certificate is not saved
        /// with the next.
        /// </summary>
        private string Certificado = "";

        #endregion
        #region Propriedades

        public ConfiguracaoBoleto Configuracao { get; set; }

        #endregion

        #region Construtor

        /// <summary>
        /// Both parameters are optional, so new FormConfiguracaoBoleto() opens in
        /// ETipoChamadaCadastro.Cadastro mode with a null entity.
        /// </summary>
        public FormConfiguracaoBoleto(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Cadastro, ConfiguracaoBoleto entidade = null)
        {
            // InitializeComponent must run first because PreencherComponentesPai copies the
            // control instances it creates; before this call every control field is still null.
            InitializeComponent();
            TipoCadastro = GalraRex.DominioProblema.Consultas.ETipoCadastro.ConfiguracaoBoleto;
            Controlador = new ControladorCadConfiguracaoBoleto();
            TipoChamada = tipoChamada;
            Entidade = entidade;
            // The base references are assigned before IniciarTela is called, so anything that call
            // does with the toolbar buttons, F-key labels or txtCodigo reaches this form's
            // controls.
            PreencherComponentesPai();
            IniciarTela();
        }

        #endregion

        #region FormCadastroCobranca

        /// <summary>
        /// The designer declares its own private fields with the same names as the base members,
        /// hiding them. These assignments point the base members at the same instances, so base
        /// logic and this form act on one set of controls.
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

        #endregion

        #region Teclas de Atalho

        /// <summary>
        /// Enter in the beneficiary code box runs BuscarBeneficiario. An empty box opens the lookup
        /// dialog; a typed number loads that beneficiary directly.
        /// </summary>
        private void txtCodigoBeneficiario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                BuscarBeneficiario();
        }

        /// <summary>
        /// Same pattern as the beneficiary box, through BuscarConfiguracaoEmail.
        /// </summary>
        private void txtCodigoConfiguracaoEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                BuscarConfiguracaoEmail();
        }

        private void cboLeiauteBoleto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                txtDiretorioArquivoRemessa.Focus();
        }

        /// <summary>
        /// A control on an unselected tab page is not visible and cannot take focus, so the
        /// Mensagens tab is selected before the message box is focused. This continues the keyboard
        /// path that cboAceite_KeyDown starts on the general tab.
        /// </summary>
        private void txtDiretorioArquivoBoleto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                painelAbado.SelectedTab = tabMensagens;
                txtMensagem.Focus();
            }
        }

        /// <summary>
        /// Enter adds the typed message, so messages can be entered one after another without the
        /// mouse.
        /// </summary>
        private void txtMensagem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                AdicionarMensagem();
        }

        /// <summary>
        /// Fires on a click in any cell; RemoverMensagem itself ignores clicks outside the Excluir
        /// column.
        /// </summary>
        private void gridMensagens_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            RemoverMensagem();
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The chosen path replaces the box text only when the dialog returns OK; cancelling keeps
        /// the previous value. The two handlers below follow the same rule for the remessa and
        /// retorno boxes.
        /// </summary>
        private void bEscolherDiretorioBoleto_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fdialog = new FolderBrowserDialog();
            if (fdialog.ShowDialog() == DialogResult.OK)
            {
                txtDiretorioArquivoBoleto.Text = fdialog.SelectedPath;
            }
        }

        private void bCadastroBeneficiario_Click(object sender, EventArgs e)
        {
            AbrirCadastroBeneficiario();
        }

        private void bAdicionarMensagem_Click(object sender, EventArgs e)
        {
            AdicionarMensagem();
        }

        private void bEscolherDiretorioRemessa_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fdialog = new FolderBrowserDialog();
            if (fdialog.ShowDialog() == DialogResult.OK)
            {
                txtDiretorioArquivoRemessa.Text = fdialog.SelectedPath;
            }
        }

        private void bEscolherDiretorioRetorno_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fdialog = new FolderBrowserDialog();
            if (fdialog.ShowDialog() == DialogResult.OK)
            {
                txtDiretorioArquivoRetorno.Text = fdialog.SelectedPath;
            }
        }

        #endregion

        /// <summary>
        /// Enter on Aceite selects the directories tab first, because its remessa box cannot take
        /// focus while that page is hidden.
        /// </summary>
        private void cboAceite_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                painelAbado.SelectedTab = tabConfiguracaoDiretorios;
                txtDiretorioArquivoRemessa.Focus();
            }
        }

        /// <summary>
        /// Setting Handled drops the keystroke. Digits and control characters such as Backspace
        /// pass, so typing 1, 2, a leaves "12".
        /// </summary>
        private void txtDiasDevolucao_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// A box emptied by the user becomes "0" on leaving, so Int32.Parse in ObterObjetoTela
        /// receives a number. LimparCampos uses the same default.
        /// </summary>
        private void txtDiasDevolucao_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDiasDevolucao.Text))
                txtDiasDevolucao.Text = "0";
        }

        /// <summary>
        /// Same digit-only filter as the returns-days box.
        /// </summary>
        private void txtDiasNegativar_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Same "0" default as the returns-days box, for the same Int32.Parse in ObterObjetoTela.
        /// </summary>
        private void txtDiasNegativar_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtDiasNegativar.Text))
                txtDiasNegativar.Text = "0";
        }

        #region Eventos

        private void bBuscarCertificado_Click(object sender, EventArgs e)
        {
            BuscarCertificado();
        }

        #endregion

        #region Eventos Botoes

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
            base.Excluir(sender, e);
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

        #region Sobreescritas

        /// <summary>
        /// Turns every editable input on or off with one flag. txtCodigo, txtNomeBeneficiario and
        /// txtDescricaoConfiguracaoEmail are not listed: the designer makes them read-only, and
        /// only code fills them.
        /// </summary>
        protected override void AtivarEdicaoCampos(bool ativar)
        {
            txtDescricao.Enabled = ativar;
            txtCodigoBeneficiario.Enabled = ativar;
            txtCodigoConfiguracaoEmail.Enabled = ativar;
            txtProximoNossoNumero.Enabled = ativar;
            txtInicioNossoNumero.Enabled = ativar;
            txtFimNossoNumero.Enabled = ativar;
            txtSequenciaArquivoRemessa.Enabled = ativar;
            cboEspecie.Enabled = ativar;
            cboAceite.Enabled = ativar;
            cboCarteira.Enabled = ativar;
            txtVariacaoCarteira.Enabled = ativar;
            cboLeiauteRemessa.Enabled = ativar;
            cboLeiauteRetorno.Enabled = ativar;
            txtLocalPagamento.Enabled = ativar;
            txtDiretorioArquivoRemessa.Enabled = ativar;
            txtDiretorioArquivoRetorno.Enabled = ativar;
            txtDiretorioArquivoBoleto.Enabled = ativar;
            chkComprovanteEntregaVenda.Enabled = ativar;
            chkComprovanteEntregaComum.Enabled = ativar;
            chkReciboPagadorVenda.Enabled = ativar;
            chkReciboPagadorComum.Enabled = ativar;
            chkFormatoCarneVenda.Enabled = ativar;
            chkFormatoCarneComum.Enabled = ativar;
            chkProtestarDiasUteisVenda.Enabled = ativar;
            chkProtestarDiasUteisComum.Enabled = ativar;
            bEscolherDiretorioRemessa.Enabled = ativar;
            bEscolherDiretorioRetorno.Enabled = ativar;
            bEscolherDiretorioBoleto.Enabled = ativar;
            txtMensagem.Enabled = ativar;
            bAdicionarMensagem.Enabled = ativar;
            gridMensagens.Enabled = ativar;
            cboCodigoProtesto.Enabled = ativar;
            txtDiasDevolucao.Enabled = ativar;
            txtDiasNegativar.Enabled = ativar;
            cboAmbiente.Enabled = ativar;
            bBuscarCertificado.Enabled = ativar;
            txtClienteID.Enabled = ativar;
            txtSecretPass.Enabled = ativar;
            txtCertificado.Enabled = ativar;
            cboModalidade.Enabled = ativar;
            txtVersaoLayout.Enabled = ativar;

            // Focus moves to the description only when enabling, since a disabled control cannot
            // take focus.
            if (ativar)
                txtDescricao.Focus();
        }

        /// <summary>
        /// Resets the screen to the defaults of a new record. Index 0 in each fixed combo gives
        /// Aceite "N", both leiautes "CNAB400", Ambiente "Homologação" and status "Inativo", taken
        /// from the designer item lists.
        /// </summary>
        protected override void LimparCampos()
        {
            txtCodigo.Text = "";
            txtDescricao.Text = "";
            txtCodigoBeneficiario.Text = "";
            txtNomeBeneficiario.Text = "";
            txtCodigoConfiguracaoEmail.Text = "";
            txtDescricaoConfiguracaoEmail.Text = "";
            txtProximoNossoNumero.Text = "";
            txtInicioNossoNumero.Text = "";
            txtFimNossoNumero.Text = "";
            txtSequenciaArquivoRemessa.Text = "";
            cboAceite.SelectedIndex = 0;
            cboLeiauteRemessa.SelectedIndex = 0;
            cboLeiauteRetorno.SelectedIndex = 0;
            txtVariacaoCarteira.Text = "";
            txtLocalPagamento.Text = "PAGAVEL EM QUALQUER BANCO ATÉ A DATA DO VENCIMENTO";
            txtDiretorioArquivoRemessa.Text = "";
            txtDiretorioArquivoRetorno.Text = "";
            txtDiretorioArquivoBoleto.Text = "";
            chkComprovanteEntregaVenda.Checked = false;
            chkComprovanteEntregaComum.Checked = false;
            chkReciboPagadorVenda.Checked = false;
            chkReciboPagadorComum.Checked = false;
            chkFormatoCarneVenda.Checked = false;
            chkFormatoCarneComum.Checked = false;
            // Both protest-on-business-days boxes start checked, matching their designer state,
            // while the other print options start unchecked.
            chkProtestarDiasUteisVenda.Checked = true;
            chkProtestarDiasUteisComum.Checked = true;
            txtMensagem.Text = "";
            // A ComboBox bound through DataSource does not accept changes to Items, so the binding
            // is cleared before Items.Clear. The empty combo then has empty text, and
            // ObterObjetoTela skips CodigoProtesto.
            cboCodigoProtesto.DataSource = null;
            cboCodigoProtesto.Items.Clear();
            txtDiasDevolucao.Text = "0";
            txtDiasNegativar.Text = "0";
            cboAmbiente.SelectedIndex = 0;
            txtCertificado.Text = "";
            cboStatusRegistroOnline.SelectedIndex = 0;
            txtClienteID.Text = "";
            txtSecretPass.Text = "";
            Certificado = "";
            gridMensagens.Rows.Clear();
            // Same unbinding; with zero items, ObterObjetoTela leaves ModalidadeCobranca unset.
            cboModalidade.DataSource = null;
            cboModalidade.Items.Clear();
            txtVersaoLayout.Text = "00";
        }

        /// <summary>
        /// Returns Retorno(false, message) for the first failing check, and Retorno(true) only
        /// after all pass, so the order decides which message the user sees. Each long.Parse
        /// further down runs only after the same text has passed its empty and IsNumeric checks.
        /// </summary>
        protected override Retorno VerificarCampos()
        {
            // The beneficiary must be filled, numeric and found through the controller.
            // ObterObjetoTela loads it again and reads its bank, relying on this step having found
            // it.
            if (txtCodigoBeneficiario.Text == "")
                return new Retorno(false, "Código do Beneficiário deve ser informado!");
            else if (!UtilitarioNumerico.IsNumeric(txtCodigoBeneficiario.Text))
                return new Retorno(false, "O código do Beneficiário deve ser numérico!");
            else if (((ControladorCadConfiguracaoBoleto)Controlador).ObterBeneficiario(long.Parse(txtCodigoBeneficiario.Text)) == null)
                return new Retorno(false, "Beneficiário não encontrado!");
            else if (txtDescricao.Text == "")
                return new Retorno(false, "Descrição deve ser informada!");
            else
            {
                // The e-mail configuration is optional; a non-empty code is checked only for being
                // numeric, not for existing.
                if (txtCodigoConfiguracaoEmail.Text != "")
                {
                    if (!UtilitarioNumerico.IsNumeric(txtCodigoConfiguracaoEmail.Text))
                        return new Retorno(false, "O código da Configuração SMTP deve ser numérico!");
                }
                // The three nosso número boxes have MaxLength 16, so at most
                // 9,999,999,999,999,999, which fits in a long. With início 100 and fim 999,
                // próximo 1000 fails the "maior que o fim" check and próximo 50 fails the "menor
                // que o início" check. Início equal to fim passes, since only a strictly greater
                // start is rejected. Directory existence is tested only after all three paths are
                // non-empty, so an empty path gets the "deve ser informado" message.
                if (txtProximoNossoNumero.Text == "")
                    return new Retorno(false, "O Próximo nosso número deve ser informado!");
                else if (!UtilitarioNumerico.IsNumeric(txtProximoNossoNumero.Text))
                    return new Retorno(false, "O Próximo nosso número deve ser numérico!");
                else if (txtInicioNossoNumero.Text == "")
                    return new Retorno(false, "O Início do nosso número deve ser informado!");
                else if (!UtilitarioNumerico.IsNumeric(txtInicioNossoNumero.Text))
                    return new Retorno(false, "O Início do nosso número deve ser numérico!");
                else if (txtFimNossoNumero.Text == "")
                    return new Retorno(false, "O Fim do nosso número deve ser informado!");
                else if (!UtilitarioNumerico.IsNumeric(txtFimNossoNumero.Text))
                    return new Retorno(false, "O Fim do nosso número deve ser numérico!");
                else if (txtSequenciaArquivoRemessa.Text == "")
                    return new Retorno(false, "A Sequencia do arquivo de remessa deve ser informada!");
                else if (!UtilitarioNumerico.IsNumeric(txtSequenciaArquivoRemessa.Text))
                    return new Retorno(false, "A Sequencia do arquivo de remessa deve ser numérica!");
                else if (cboEspecie.Text == "")
                    return new Retorno(false, "A Espécie do Documento deve ser informada!");
                else if (cboCarteira.Text == "")
                    return new Retorno(false, "A Carteira deve ser informada!");
                else if (txtLocalPagamento.Text == "")
                    return new Retorno(false, "Local de pagamento deve ser informado!");
                else if (txtDiretorioArquivoRemessa.Text == "")
                    return new Retorno(false, "Diretório do arquivo de remessa deve ser informado!");
                else if (txtDiretorioArquivoRetorno.Text == "")
                    return new Retorno(false, "Diretório do arquivo de retorno deve ser informado!");
                else if (txtDiretorioArquivoBoleto.Text == "")
                    return new Retorno(false, "Diretório do arquivo de boleto deve ser informado!");
                else if (!Directory.Exists(txtDiretorioArquivoRemessa.Text))
                    return new Retorno(false, "Diretório do arquivo de remessa informado não existe!");
                else if (!Directory.Exists(txtDiretorioArquivoRetorno.Text))
                    return new Retorno(false, "Diretório do arquivo de retorno informado não existe!");
                else if (!Directory.Exists(txtDiretorioArquivoBoleto.Text))
                    return new Retorno(false, "Diretório do arquivo de boleto informado não existe!");
                else if (long.Parse(txtInicioNossoNumero.Text) > long.Parse(txtFimNossoNumero.Text))
                    return new Retorno(false, "Início do nosso número deve ser menor que o fim");
                else if (long.Parse(txtProximoNossoNumero.Text) > long.Parse(txtFimNossoNumero.Text))
                    return new Retorno(false, "O próximo nosso número não pode ser maior que o fim do nosso número");
                else if (long.Parse(txtProximoNossoNumero.Text) < long.Parse(txtInicioNossoNumero.Text))
                    return new Retorno(false, "O próximo nosso número não pode ser menor que o início do nosso número");
                else
                    return new Retorno(true);
            }
        }

        /// <summary>
        /// Builds a fresh ConfiguracaoBoleto from the controls. It parses the numeric boxes and
        /// casts the selected combo items directly, so it depends on values that VerificarCampos
        /// accepts.
        /// </summary>
        protected override object ObterObjetoTela()
        {
            ConfiguracaoBoleto registro = new ConfiguracaoBoleto();
            // PreencherTela leaves the code box empty when Codigo is 0 or less, so an empty box
            // here leaves Codigo at whatever the new object holds.
            if (txtCodigo.Text != "")
                registro.Codigo = long.Parse(txtCodigo.Text);
            registro.Descricao = txtDescricao.Text;
            registro.Beneficiario.Codigo = long.Parse(txtCodigoBeneficiario.Text);
            // SMTP code and description are copied only when a code was entered; otherwise
            // ConfiguracaoSMTP keeps what the new object holds.
            if (txtCodigoConfiguracaoEmail.Text != "")
            {
                registro.ConfiguracaoSMTP.Codigo = long.Parse(txtCodigoConfiguracaoEmail.Text);
                registro.ConfiguracaoSMTP.Descricao = txtDescricaoConfiguracaoEmail.Text;
            }
            registro.ProximoNossoNumero = long.Parse(txtProximoNossoNumero.Text);
            registro.InicioNossoNumero = long.Parse(txtInicioNossoNumero.Text);
            registro.FimNossoNumero = long.Parse(txtFimNossoNumero.Text);
            registro.SequenciaArquivoRemessa = long.Parse(txtSequenciaArquivoRemessa.Text);
            // The combos hold adapter objects from UtilitarioBanco. Only the species Sigla and the
            // wallet Numero are stored, and PreencherTela maps them back to list entries.
            EspecieDocumentoAdapter especie = (EspecieDocumentoAdapter)cboEspecie.SelectedItem;
            registro.Especie = especie.Sigla;
            registro.Aceite = cboAceite.Text;
            CarteiraAdapter adapter = (CarteiraAdapter)cboCarteira.SelectedItem;
            registro.Carteira = adapter.Numero;
            registro.VariacaoCarteira = txtVariacaoCarteira.Text;
            registro.LeiauteRemessa = cboLeiauteRemessa.Text;
            registro.LeiauteRetorno = cboLeiauteRetorno.Text;
            registro.LocalPagamento = txtLocalPagamento.Text;
            registro.DiretorioArquivoRemessa = txtDiretorioArquivoRemessa.Text;
            registro.DiretorioArquivoRetorno = txtDiretorioArquivoRetorno.Text;
            registro.DiretorioArquivoBoleto = txtDiretorioArquivoBoleto.Text;
            registro.ComprovanteEntregaVenda = chkComprovanteEntregaVenda.Checked;
            registro.ComprovanteEntregaComum = chkComprovanteEntregaComum.Checked;
            registro.ReciboPagadorVenda = chkReciboPagadorVenda.Checked;
            registro.ReciboPagadorComum = chkReciboPagadorComum.Checked;
            registro.FormatoCarneVenda = chkFormatoCarneVenda.Checked;
            registro.FormatoCarneComum = chkFormatoCarneComum.Checked;
            registro.ProtestarDiasUteisVenda = chkProtestarDiasUteisVenda.Checked;
            registro.ProtestarDiasUteisComum = chkProtestarDiasUteisComum.Checked;
            registro.Mensagens = ObterMensagens();
            // Ambiente is stored as the combo index, 0 for "Homologação" and 1 for "Produção" in
            // designer order. StatusRegistroOnline below works the same way (0 "Inativo", 1
            // "Ativo"), so reordering those designer items changes what saved values mean.
            registro.Ambiente = cboAmbiente.SelectedIndex;
            ControladorCadConfiguracaoBoleto controlador = (ControladorCadConfiguracaoBoleto)Controlador;
            Beneficiario beneficiario = controlador.ObterBeneficiario(long.Parse(txtCodigoBeneficiario.Text));
            // For EBanco.BancoDoBrasil the certificate box text is saved as typed. For other banks
            // the saved value is the serial number in the Certificado field, and the box only
            // shows the friendly name.
            if (beneficiario.ContaCorrente.Banco.CodigoBanco == (int)EBanco.BancoDoBrasil)
            {
                registro.Certificado = txtCertificado.Text;
            }
            else
            {
                registro.Certificado = Certificado;
            }
            registro.StatusRegistroOnline = cboStatusRegistroOnline.SelectedIndex;
            registro.ClienteId = txtClienteID.Text;
            registro.SecretPass = txtSecretPass.Text;
            // An empty protest combo, as left by LimparCampos or a bank without protest codes,
            // leaves CodigoProtesto unset. Otherwise the adapter's Codigo string is parsed to an
            // int.
            if (!String.IsNullOrEmpty(cboCodigoProtesto.Text))
            {
                CodigoProtestoAdapter codigoProtesto = (CodigoProtestoAdapter)cboCodigoProtesto.SelectedItem;
                registro.CodigoProtesto = Int32.Parse(codigoProtesto.Codigo);
            }
            registro.DiasDevolucao = Int32.Parse(txtDiasDevolucao.Text);
            registro.DiasNegativar = Int32.Parse(txtDiasNegativar.Text);
            // Modality is saved as the selected index, and only when the bank's list filled the
            // combo; PreencherTela uses the stored number directly as the index.
            if (cboModalidade.Items.Count > 0)
                registro.ModalidadeCobranca = cboModalidade.SelectedIndex;
            registro.VersaoLayoutArquivoRemessa = txtVersaoLayout.Text;
            return registro;
        }

        /// <summary>
        /// Fills the controls from a ConfiguracaoBoleto. Each bank-dependent combo is rebound to
        /// its bank's list before its selection is set, because the stored value has to be found in
        /// that list.
        /// </summary>
        protected override void PreencherTela(object entidade)
        {
            ConfiguracaoBoleto conf = (ConfiguracaoBoleto)entidade;
            if(conf.Codigo > 0)
                txtCodigo.Text = conf.Codigo.ToString();
            txtDescricao.Text = conf.Descricao;
            txtProximoNossoNumero.Text = conf.ProximoNossoNumero.ToString();
            txtInicioNossoNumero.Text = conf.InicioNossoNumero.ToString();
            txtFimNossoNumero.Text = conf.FimNossoNumero.ToString();
            txtSequenciaArquivoRemessa.Text = conf.SequenciaArquivoRemessa.ToString();
            // Aceite has fixed designer items ("N", "S"), so it can be set before any beneficiary
            // data is loaded.
            cboAceite.SelectedIndex = UtilitarioTela.ObterIndiceComboBox(cboAceite, conf.Aceite);
            if (conf.Beneficiario != null)
            {
                txtCodigoBeneficiario.Text = conf.Beneficiario.Codigo.ToString();
                txtNomeBeneficiario.Text = conf.Beneficiario.Nome;

                // The stored species Sigla is turned back into the display text through
                // ObterEspecieDocumento(...).Especie, and that text picks the index.
                cboEspecie.DataSource = UtilitarioBanco.ObterEspeciesDocumento(conf.Beneficiario.ContaCorrente.Banco.CodigoBanco);
                if (cboEspecie.Items.Count > 0)
                    cboEspecie.SelectedIndex = UtilitarioTela.ObterIndiceComboBox(cboEspecie, UtilitarioBanco.ObterEspecieDocumento(conf.Beneficiario.ContaCorrente.Banco.CodigoBanco, conf.Especie).Especie);
                cboCarteira.DataSource = UtilitarioBanco.ObterCarteiras(conf.Beneficiario.ContaCorrente.Banco.CodigoBanco);
                if (cboCarteira.Items.Count > 0)
                {
                    // The wallet entry is matched by the text Numero-Descricao of the adapter for
                    // the stored number. When the bank has no such wallet, the selection stays
                    // where the new binding put it.
                    CarteiraAdapter adapter = UtilitarioBanco.ObterCarteira(conf.Beneficiario.ContaCorrente.Banco.CodigoBanco, conf.Carteira);
                    if (adapter != null)
                        cboCarteira.SelectedIndex = UtilitarioTela.ObterIndiceComboBox(cboCarteira, adapter.Numero + "-" + adapter.Descricao);
                }
                cboCodigoProtesto.DataSource = UtilitarioBanco.ObterCodigosProtesto(conf.Beneficiario.ContaCorrente.Banco.CodigoBanco);
                if (cboCodigoProtesto.Items.Count > 0)
                {
                    var codigoProtesto = UtilitarioBanco.ObterCodigoProtesto(conf.Beneficiario.ContaCorrente.Banco.CodigoBanco, conf.CodigoProtesto);
                    if (codigoProtesto != null)
                        cboCodigoProtesto.SelectedIndex = UtilitarioTela.ObterIndiceComboBox(cboCodigoProtesto, codigoProtesto.Codigo + "-" + codigoProtesto.Descricao);
                }
                // A bank with no modality list hides and disables the combo. Otherwise the stored
                // ModalidadeCobranca is used directly as the index, mirroring ObterObjetoTela.
                cboModalidade.DataSource = UtilitarioBanco.ObterModalidadeCobranca(conf.Beneficiario.ContaCorrente.Banco.CodigoBanco);
                if (cboModalidade.Items.Count > 0)
                {
                    cboModalidade.Enabled = true;
                    cboModalidade.Visible = true;
                    cboModalidade.SelectedIndex = conf.ModalidadeCobranca;
                }
                else
                {
                    cboModalidade.Enabled = false;
                    cboModalidade.Visible = false;
                }
                txtDiasDevolucao.Text = conf.DiasDevolucao.ToString();
                txtDiasNegativar.Text = conf.DiasNegativar.ToString();
                // For EBanco.BancoDoBrasil the variation box is shown and the wallet combo narrows
                // to 229: starting at x 2, it ends at 231, before the variation box at 264. For
                // other banks, 361 makes it end at 363, the right edge of the hidden box (264 +
                // 99).
                if (conf.Beneficiario.ContaCorrente.Banco.CodigoBanco == (int)EBanco.BancoDoBrasil)
                {
                    lblVariacaoCarteira.Visible = true;
                    txtVariacaoCarteira.Visible = true;
                    cboCarteira.Width = 229;
                    txtVariacaoCarteira.Text = conf.VariacaoCarteira;
                }
                else
                {
                    lblVariacaoCarteira.Visible = false;
                    txtVariacaoCarteira.Visible = false;
                    cboCarteira.Width = 361;
                }

            }
            if (conf.ConfiguracaoSMTP != null)
            {
                txtCodigoConfiguracaoEmail.Text = conf.ConfiguracaoSMTP.Codigo.ToString();
                txtDescricaoConfiguracaoEmail.Text = conf.ConfiguracaoSMTP.Descricao;
            }
            cboLeiauteRemessa.SelectedIndex = UtilitarioTela.ObterIndiceComboBox(cboLeiauteRemessa, conf.LeiauteRemessa);
            cboLeiauteRetorno.SelectedIndex = UtilitarioTela.ObterIndiceComboBox(cboLeiauteRetorno, conf.LeiauteRetorno);
            txtLocalPagamento.Text = conf.LocalPagamento;
            txtDiretorioArquivoRemessa.Text = conf.DiretorioArquivoRemessa;
            txtDiretorioArquivoRetorno.Text = conf.DiretorioArquivoRetorno;
            txtDiretorioArquivoBoleto.Text = conf.DiretorioArquivoBoleto;
            chkComprovanteEntregaVenda.Checked = conf.ComprovanteEntregaVenda;
            chkComprovanteEntregaComum.Checked = conf.ComprovanteEntregaComum;
            chkReciboPagadorVenda.Checked = conf.ReciboPagadorVenda;
            chkReciboPagadorComum.Checked = conf.ReciboPagadorComum;
            chkFormatoCarneVenda.Checked = conf.FormatoCarneVenda;
            chkFormatoCarneComum.Checked = conf.FormatoCarneComum;
            chkProtestarDiasUteisVenda.Checked = conf.ProtestarDiasUteisVenda;
            chkProtestarDiasUteisComum.Checked = conf.ProtestarDiasUteisComum;
            // Stored indexes go straight back into the fixed combos, matching how ObterObjetoTela
            // saved them.
            cboAmbiente.SelectedIndex = conf.Ambiente;
            cboStatusRegistroOnline.SelectedIndex = conf.StatusRegistroOnline;
            txtClienteID.Text = conf.ClienteId;
            txtSecretPass.Text = conf.SecretPass;
            ControladorCadConfiguracaoBoleto controlador = (ControladorCadConfiguracaoBoleto)Controlador;
            // Reloads the beneficiary from the code written to txtCodigoBeneficiario inside the
            // Beneficiario branch above, so this line depends on that assignment having run.
            Beneficiario beneficiario = controlador.ObterBeneficiario(long.Parse(txtCodigoBeneficiario.Text));
            if (beneficiario.ContaCorrente.Banco.CodigoBanco == (int)EBanco.BancoDoBrasil)
            {
                txtCertificado.Text = conf.Certificado;
            }
            else
            {
                // For other banks the stored value is a certificate number. Its lookup supplies
                // FriendlyName for display, and SerialNumber is kept in Certificado for saving. An
                // empty stored value leaves both unchanged; LimparCampos has cleared them
                // beforehand when it ran.
                if (conf.Certificado != "")
                {
                    var certificado = MivoZa.Controle.Utilitarios.UtilitarioAssinatura.ObterCertificadoPeloNumero(conf.Certificado);
                    txtCertificado.Text = certificado.FriendlyName;
                    Certificado = certificado.SerialNumber;
                }
            }
            // Replaces the grid rows with the record's messages, so rows from a previous record do
            // not remain.
            PreencherMensagensTela(conf.Mensagens);
            txtVersaoLayout.Text = conf.VersaoLayoutArquivoRemessa;
        }

        #endregion

        #region Eventos Campos

        /// <summary>
        /// Loads a beneficiary by code and rebinds the bank-dependent combos. Unlike PreencherTela,
        /// it selects the first wallet and protest code rather than stored ones. When the
        /// controller returns null, it returns false and leaves every control unchanged.
        /// </summary>
        private Retorno PreencherBeneficiario(long codigo)
        {
            ControladorCadConfiguracaoBoleto controlador = (ControladorCadConfiguracaoBoleto)Controlador;
            Beneficiario beneficiario = controlador.ObterBeneficiario(codigo);
            if (beneficiario != null)
            {
                txtCodigoBeneficiario.Text = beneficiario.Codigo.ToString();
                txtNomeBeneficiario.Text = beneficiario.Nome;
                cboEspecie.DataSource = UtilitarioBanco.ObterEspeciesDocumento(beneficiario.ContaCorrente.Banco.CodigoBanco);
                cboCarteira.DataSource = UtilitarioBanco.ObterCarteiras(beneficiario.ContaCorrente.Banco.CodigoBanco);
                if (cboCarteira.Items.Count > 0)
                    cboCarteira.SelectedIndex = 0;
                cboCodigoProtesto.DataSource = UtilitarioBanco.ObterCodigosProtesto(beneficiario.ContaCorrente.Banco.CodigoBanco);
                if (cboCodigoProtesto.Items.Count > 0)
                    cboCodigoProtesto.SelectedIndex = 0;
                if (beneficiario.ContaCorrente.Banco.CodigoBanco == (int)EBanco.BancoDoBrasil)
                {
                    lblVariacaoCarteira.Visible = true;
                    txtVariacaoCarteira.Visible = true;
                    cboCarteira.Width = 229;
                }
                else
                {
                    lblVariacaoCarteira.Visible = false;
                    txtVariacaoCarteira.Visible = false;
                    cboCarteira.Width = 361;
                }
                return new Retorno(true);
            }
            else
            {
                return new Retorno(false, "Registro não encontrado!");
            }
        }

        /// <summary>
        /// Fills the SMTP code and description from the controller; when nothing is found, it
        /// returns false and leaves both boxes as they were.
        /// </summary>
        private Retorno PreencherConfiguracaoSMTP(long codigo)
        {
            ControladorCadConfiguracaoBoleto controlador = (ControladorCadConfiguracaoBoleto)Controlador;
            GalraRex.DominioProblema.Email.ConfiguracaoSMTP configuracaoSMTP = controlador.ObterConfiguracaoSMTP(codigo);
            if (configuracaoSMTP != null)
            {
                txtCodigoConfiguracaoEmail.Text = configuracaoSMTP.Codigo.ToString();
                txtDescricaoConfiguracaoEmail.Text = configuracaoSMTP.Descricao;
                return new Retorno(true);
            }
            else
            {
                return new Retorno(false, "Registro não encontrado!");
            }
        }

        /// <summary>
        /// An empty code opens the lookup dialog. CodigoSelecionado 0 means it closed without a
        /// choice, so focus returns to the code box. The dialog is disposed after its selection is
        /// read, because ShowDialog does not dispose a form when it closes.
        /// </summary>
        private void BuscarBeneficiario()
        {
            if (txtCodigoBeneficiario.Text == "")
            {
                MivoZa.CIH_WinForms.Consultas.FormConsultaCadastrosCobranca frmConsulta = new MivoZa.CIH_WinForms.Consultas.FormConsultaCadastrosCobranca(GalraRex.DominioProblema.Consultas.ETipoCadastro.Beneficiario);
                frmConsulta.ShowDialog(this);
                if (frmConsulta.CodigoSelecionado != 0)
                {
                    PreencherBeneficiario(frmConsulta.CodigoSelecionado);
                    txtProximoNossoNumero.Focus();
                }
                else
                {
                    txtCodigoBeneficiario.Focus();
                }
                frmConsulta.Dispose();
            }
            else
            {
                // A typed code that is not numeric or not found shows an alert, clears both the
                // code and name boxes and refocuses the code box.
                if (UtilitarioNumerico.IsNumeric(txtCodigoBeneficiario.Text))
                {
                    Retorno retorno = PreencherBeneficiario(long.Parse(txtCodigoBeneficiario.Text));
                    if (!retorno.Status)
                    {
                        UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                        txtCodigoBeneficiario.Text = "";
                        txtNomeBeneficiario.Text = "";
                        txtCodigoBeneficiario.Focus();
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "O Código do beneficiário deve ser numérico!");
                    txtCodigoBeneficiario.Text = "";
                    txtNomeBeneficiario.Text = "";
                    txtCodigoBeneficiario.Focus();
                }
            }
        }

        /// <summary>
        /// Same flow as BuscarBeneficiario, for the SMTP configuration with its own lookup form. A
        /// choice also moves focus to txtProximoNossoNumero.
        /// </summary>
        private void BuscarConfiguracaoEmail()
        {
            if (txtCodigoConfiguracaoEmail.Text == "")
            {
                GalraRex.CIH_WinForms.Consultas.FormConsultaCadastroGeral frmConsulta = new GalraRex.CIH_WinForms.Consultas.FormConsultaCadastroGeral(GalraRex.DominioProblema.Consultas.ETipoCadastro.ConfiguracaoSMTP, false);
                frmConsulta.ShowDialog(this);
                if (frmConsulta.CodigoSelecionado != 0)
                {
                    PreencherConfiguracaoSMTP(frmConsulta.CodigoSelecionado);
                    txtProximoNossoNumero.Focus();
                }
                else
                {
                    txtCodigoConfiguracaoEmail.Focus();
                }
                frmConsulta.Dispose();
            }
            else
            {
                if (UtilitarioNumerico.IsNumeric(txtCodigoConfiguracaoEmail.Text))
                {
                    Retorno retorno = PreencherConfiguracaoSMTP(long.Parse(txtCodigoConfiguracaoEmail.Text));
                    if (!retorno.Status)
                    {
                        UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                        txtCodigoConfiguracaoEmail.Text = "";
                        txtDescricaoConfiguracaoEmail.Text = "";
                        txtCodigoConfiguracaoEmail.Focus();
                    }
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "O Código da Configuração SMTP deve ser numérico!");
                    txtCodigoConfiguracaoEmail.Text = "";
                    txtDescricaoConfiguracaoEmail.Text = "";
                    txtCodigoConfiguracaoEmail.Focus();
                }
            }
        }

        /// <summary>
        /// Opens beneficiary registration with Show, not ShowDialog, so this form stays usable
        /// meanwhile. A beneficiary created there must then be fetched here by code or through the
        /// lookup.
        /// </summary>
        private void AbrirCadastroBeneficiario()
        {
            FormCadBeneficiario frmCadastro = new FormCadBeneficiario(ETipoChamadaCadastro.Cadastro, null);
            frmCadastro.Show();
        }

        /// <summary>
        /// Empty text is ignored. Each row gets the text in column 0 and "X" in button column 1,
        /// the column RemoverMensagem reacts to.
        /// </summary>
        private void AdicionarMensagem()
        {
            if (txtMensagem.Text != "")
            {
                int indice = gridMensagens.Rows.Add();
                gridMensagens.Rows[indice].Cells[0].Value = txtMensagem.Text;
                gridMensagens.Rows[indice].Cells[1].Value = "X";
                txtMensagem.Text = "";
                txtMensagem.Focus();
            }
        }

        private void RemoverMensagem()
        {
            // Only a click in column 1 removes a row. For example, clicking the text of the second
            // row leaves it; clicking its X removes it. The CurrentCell null test covers a grid
            // with no current cell.
            if (gridMensagens.CurrentCell != null && gridMensagens.CurrentCell.ColumnIndex == 1)//Coluna Excluir
            {
                DataGridViewRow linha = gridMensagens.Rows[gridMensagens.CurrentRow.Index];
                gridMensagens.Rows.Remove(linha);
            }
        }

        /// <summary>
        /// Reads column 0 of every row in grid order. The designer sets AllowUserToAddRows to
        /// false, so there is no trailing new row whose empty cell would make Value.ToString throw.
        /// </summary>
        private List<String> ObterMensagens()
        {
            List<String> mensagens = new List<String>();
            for (int i = 0; i < gridMensagens.Rows.Count; i++)
            {
                mensagens.Add(gridMensagens.Rows[i].Cells[0].Value.ToString());
            }
            return mensagens;
        }

        /// <summary>
        /// Clears first, so loading another record replaces rather than appends. A null list leaves
        /// the grid empty.
        /// </summary>
        private void PreencherMensagensTela(List<String> mensagens)
        {
            gridMensagens.Rows.Clear();
            if (mensagens != null)
            {
                foreach (String mensagem in mensagens)
                {
                    int indice = gridMensagens.Rows.Add();
                    gridMensagens.Rows[indice].Cells[0].Value = mensagem;
                    gridMensagens.Rows[indice].Cells[1].Value = "X";
                }
            }
        }

        /// <summary>
        /// Takes the certificate returned from the store listing and keeps its SerialNumber in
        /// Certificado while txtCertificado shows FriendlyName. If ListareObterDoRepositorio
        /// throws, the message is shown as an alert and neither value changes.
        /// </summary>
        private void BuscarCertificado()
        {
            try
            {
                var certificado = MivoZa.Controle.Utilitarios.UtilitarioAssinatura.ListareObterDoRepositorio();
                Certificado = certificado.SerialNumber;
                txtCertificado.Text = certificado.FriendlyName;
            }
            catch (Exception e)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, e.Message);
            }
        }

        #endregion
    }
}
