using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.Controle;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.CIH_WinForms.Properties;
using JalreDex.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;

namespace JalreDex.CIH_WinForms
{
    public partial class WizardReceituario : FormBaseWin, IWizardReceituario 
    {
        #region Atributos
        
        /// <summary>
        /// Static, so every instance of the wizard shares the same movement item.
        /// </summary>
        public static IItemMovimentacao _dtoMovimentacao;

        private bool _wizardConcluido;
        private Size _tamanhoTela;
        private Point _posicaoBotoes;
        
        private EPassoWizardReceituario _proximoPasso;
        private IControladorWizardReceituario _ctrl;
        private IPesquisaPaciente _telaPesquisaPaciente;
        private IPesquisaPrescritor _telaPesquisaPrescritor;
        private IPesquisaLaboratorio _telaPesquisaLaboratorio;
        
        #endregion

        #region Construtores, Destrutores e Overrides

        public WizardReceituario()
        {
            _proximoPasso = EPassoWizardReceituario.PassoPrescritorPaciente;
            InitializeComponent();
            // The factory receives _proximoPasso by ref and may advance it; it is then forced to
            // PassoReceituario so the first Próximo moves to the prescription step and Anterior
            // starts disabled.
            _ctrl = CriadorControladorWizardReceituario.CrieProximo(this, ref _proximoPasso);
            _ctrl.ExecuteInicial();
            _proximoPasso = EPassoWizardReceituario.PassoReceituario;
            HabilitarBotaoVoltarWizard();

        }

        #endregion

        #region IWizardReceituario

        #region Métodos:

        /// <summary>
        /// Salva os itens da rastreabilidade.
        /// </summary>
        /// <param name="empresa">Código da empresa do estoque.</param>
        /// <param name="sequencia">Sequência da venda.</param>
        /// <param name="codigoTipoMovimentacao">Código do tipo de movimentação.</param>
        public void SalvarRastreabilidade(string empresa, string sequencia, short codigoTipoMovimentacao)
        {
            _ctrl.SalvarListaRastreabilidade(empresa, sequencia, codigoTipoMovimentacao);
        }

        /// <summary>
        /// Exclui a rastreabildade da venda.
        /// </summary>
        /// <param name="empresa">Código da empresa do estoque.</param>
        /// <param name="sequencia">Sequência da venda.</param>
        public void ExcluirRastreabilidade(string empresa, string sequencia)
        {
            _ctrl.ExcluirRastreabilidade(empresa, sequencia);
        }

        /// <summary>
        /// Exclui as movimentações de rastreabilidade da venda.
        /// </summary>
        /// <param name="empresa">Código da empresa do estoque.</param>
        /// <param name="sequencia">Sequência da venda.</param>
        public void ExcluirMovimentacaoRastreabilidade(string empresa, string sequencia)
        {
            _ctrl.ExcluirMovimentacaoRastreabilidade(empresa, sequencia);
        }

        /// <summary>
        /// Verifica se existe movimentação da rastreabilidade na venda.
        /// </summary>
        /// <param name="empresa">Código da empresa do estoque.</param>
        /// <param name="sequencia">Sequência da venda.</param>
        public bool ExisteMovimentacaoRastreabilidade(string empresa, string sequencia)
        {
            return _ctrl.ExisteMovimentacaoRastreabilidade(empresa, sequencia);
        }

        /// <summary>
        /// Atualiza o tipo de movimentação da rastreabilidade.
        /// </summary>
        /// <param name="empresa">Código da empresa do estoque.</param>
        /// <param name="sequencia">Sequência da venda.</param>
        /// <param name="codigoTipoMovimentacao">Código do tipo de movimentacao que sera atualizado.</param>
        public void AtualizarTipoMovimentacaoRastreabilidade(string empresa, string sequencia, short codigoTipoMovimentacao)
        {
            _ctrl.AtualizarTipoMovimentacaoRastreabilidade(empresa, sequencia, codigoTipoMovimentacao);
        }

        /// <summary>
        /// Apresenta o Wizard de Receituario.
        /// </summary>
        /// <returns>Indica se o wizard foi concluido</returns>
        public bool ApresentarWizard()
        {
            _wizardConcluido = false;

            // _dtoMovimentacao is static and must be set beforehand (for example through
            // SetDTOMovimentacao_VB6) with a non-null Produto, or this throws.
            CodigoProduto           = _dtoMovimentacao.Produto.Codigo;
            NomeProduto             = _dtoMovimentacao.Produto.Nome;

            // Blocks until the dialog is closed or hidden; _wizardConcluido is set to true only by
            // the controller through WizardConcluido, so cancelling leaves it false.
            ShowDialog();
            return _wizardConcluido;
        }

        /// <summary>
        /// Esconde o Wizard de Receituario
        /// </summary>
        public void EsconderWizard()
        {
            // Rebuilds the controller at the first step exactly as the constructor does, so the
            // next ApresentarWizard on this same instance starts over instead of at the last step
            // shown.
            _proximoPasso = EPassoWizardReceituario.PassoPrescritorPaciente;
            _ctrl = CriadorControladorWizardReceituario.CrieProximo(this, ref _proximoPasso);
            _ctrl.ExecuteInicial();
            _proximoPasso = EPassoWizardReceituario.PassoReceituario;
            HabilitarBotaoVoltarWizard();
            _ctrl.LimparTela();
            // Hide instead of Close keeps the form and its controller alive for reuse;
            // FinalizarWizard is the path that closes it.
            Hide();
        }

        /// <summary>
        /// Finaliza o Wizard de Receituario
        /// </summary>
        public void FinalizarWizard()
        {
            // The traceability dictionary is cleared before closing, so anything not yet saved
            // through SalvarRastreabilidade is discarded.
            _ctrl.LimparDicionarioRastreabilidade();
            Close();
        }

        /// <summary>
        /// Exibe o painel Médico/Paciente
        /// </summary>
        public void ExibaPainelPrescritorPaciente()
        {
            // Re-adding pulls the panel back from tabResumo if the summary was shown before; the
            // panel is then placed just below grbProduto, whose height is 64.
            Controls.Add(grbPrescritorPaciente);
            ExibaPaineis(false);
            grbPrescritorPaciente.Enabled = true;
            grbPrescritorPaciente.Visible = true;
            grbPrescritorPaciente.Location = new Point(1, 65);
            AjusteTela();
        }

        /// <summary>
        /// Exibe o painel das informações da Prescrição Médica.
        /// </summary>
        public void ExibaPainelInformacoesReceituario()
        {
            Controls.Add(grbPrescricao);
            ExibaPaineis(false);
            grbPrescricao.Enabled = true;
            grbPrescricao.Visible = true;
            grbPrescricao.Location = new Point(1, 65);
            AjusteTela();
        }

        /// <summary>
        /// Exibe o painel do laboratório.
        /// </summary>
        public void ExibaPainelLaboratorio()
        {
            Controls.Add(grbLaboratorio);
            ExibaPaineis(false);
            grbLaboratorio.Enabled = true;
            grbLaboratorio.Visible = true;
            grbLaboratorio.Location = new Point(1, 65);
            AjusteTela();
        }

        /// <summary>
        /// Exibe o painel resumo.
        /// </summary>
        public void ExibaPainelResumo()
        {
            // Hiding everything first keeps the single-step layout from flashing while the panels
            // are moved; ExibaPaineis(true) also shows tabResumo.
            ExibaPaineis(true);

            //Reseta o posicionamento dos painéis antes de adicioná-los ao tabResumo para que haja uma renderização correta dos mesmos.
            grbPrescritorPaciente.Location  = new Point(1, 1);
            // These positions stack the three panels vertically before they are reparented;
            // AjusteTela then resizes the form to TamanhoTela, which the controller is expected to
            // have set for the summary.
            grbPrescricao.Location          = new Point(1, 152);
            grbLaboratorio.Location         = new Point(1, 402);
            AjusteTela();

            // Adding a control to a tab page removes it from the form's Controls, so the step
            // methods call Controls.Add again to take the panel back from the tab.
            tabResumo.TabPages[0].Controls.Add(grbPrescritorPaciente);
            // Inside a tab page each panel starts at the top-left, so the stacked offsets above no
            // longer apply.
            grbPrescritorPaciente.Location = new Point(1, 1);

            tabResumo.TabPages[1].Controls.Add(grbPrescricao);
            grbPrescricao.Location = new Point(1, 1);

            tabResumo.TabPages[2].Controls.Add(grbLaboratorio);
            grbLaboratorio.Location = new Point(1, 1);

            tabResumo.Location = new Point(1, 70);
            tabResumo.Size = new Size(585, 272);
        }

        #endregion
        
        #region Propriedades:

        /// <summary>
        /// Propriedade criada para enviar os dados para o controlador. 
        /// Esta propriedade serve somente para quem está chamando a rotina pelo VB6.
        /// </summary>
        public IItemMovimentacao GetDTOMovimentacao_VB6
        {
            get { return _dtoMovimentacao; }
        }

        /// <summary>
        /// Propriedade criada para preencher os DTO´s sem referência. 
        /// Esta propriedade serve somente para quem está chamando a rotina pelo VB6.
        /// </summary>
        public void SetDTOMovimentacao_VB6(IEmpresa empresa, IItemMovimentacao movimentacao, IProduto produto)
        {
            // Stores the caller's object and attaches the product to it; the empresa argument is
            // not used here.
            _dtoMovimentacao = movimentacao;
            _dtoMovimentacao.Produto = produto;
        }

        /// <summary>
        /// Exibe o Controle Cadastro Prescricao
        /// </summary>
        public ICadastroPrescricao ControleDadosPrescricao
        {
            get { return ctrlDadosPrescricao; }
        }

        /// <summary>
        /// Codigo do Produto Atual.
        /// </summary>
        public string CodigoProduto
        {
            get { return txtCodigoProduto.Text; }
            set { txtCodigoProduto.Text = value; }
        }

        /// <summary>
        /// Nome do Produto Atual
        /// </summary>
        public string NomeProduto
        {
            get { return txtDescricaoProduto.Text; }
            set { txtDescricaoProduto.Text = value; }
        }

        /// <summary>
        /// Codigo do Paciente.
        /// </summary>
        public string CodigoPaciente
        {
            get { return txtCodigoPaciente.Text; }
            set { txtCodigoPaciente.Text = value; }
        }

        /// <summary>
        /// Nome do Paciente.
        /// </summary>
        public string NomePaciente
        {
            get { return txtNomePaciente.Text; }
            set { txtNomePaciente.Text = value; }
        }

        /// <summary>
        /// Codigo do Prescritor
        /// </summary>
        public string CodigoPrescritor
        {
            get { return txtCodigoPrescritor.Text; }
            set { txtCodigoPrescritor.Text = value; }
        }

        /// <summary>
        /// Nome do Prescritor
        /// </summary>
        public string NomePrescritor
        {
            get { return txtNomePrescritor.Text; }
            set { txtNomePrescritor.Text = value; }
        }

        /// <summary>
        /// Código do Laboratório
        /// </summary>
        public string CodigoLaboratorio
        {
            get { return txtCodigoLaboratorio.Text; }
            set { txtCodigoLaboratorio.Text = value; }
        }

        /// <summary>
        /// Nome do Laboratório
        /// </summary>
        public string NomeLaboratorio
        {
            get { return txtNomeLaboratorio.Text; }
            set { txtNomeLaboratorio.Text = value; }
        }

        /// <summary>
        /// Tamanho do formulário na chamada do método mostrar. 
        /// Usar esta variavel quando mudar o tamanho.
        /// </summary>
        public Size TamanhoTela
        {
            get { return _tamanhoTela; }
            set { _tamanhoTela = value; }
        }

        /// <summary>
        /// Posição em que os botões Anterior e Próximo se encontram
        /// na chamada do método mostrar. 
        /// </summary>
        public Point PosicaoBotoes
        {
            get { return _posicaoBotoes; }
            set { _posicaoBotoes = value; }
        }

        /// <summary>
        /// Descrição do Serviço.
        /// </summary>
        public string DescricaoServico
        {
            get { return txtDescricaoServico.Text; }
            set { txtDescricaoServico.Text = value; }
        }

        /// <summary>
        /// Data de Envio da receita.
        /// </summary>
        public string DataEnvio
        {
            get { return mtxtDataEnvio.Text; }
            set { mtxtDataEnvio.Text = value; }
        }

        /// <summary>
        /// Data de Envio da receita, com ou sem a máscara.
        /// </summary>
        public string GetDataEnvio(Boolean excluirMascara)
        {
            if (excluirMascara)
            {
                // The mask "00/00/0000" gives "25/12/2024" with literals and "25122024" without;
                // the format is switched back to IncludeLiterals so DataEnvio keeps returning the
                // slashed text.
                mtxtDataEnvio.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                String mtxtDataEnvioToShow = mtxtDataEnvio.Text;
                mtxtDataEnvio.TextMaskFormat = MaskFormat.IncludeLiterals;
                return mtxtDataEnvioToShow;
            }

            return mtxtDataEnvio.Text;
        }

        /// <summary>
        /// Data de Previsão de Entrega da receita.
        /// </summary>
        public string DataPrevisaoEntrega
        {
            get { return mtxtDataPrevisao.Text; }
            set { mtxtDataPrevisao.Text = value; }
        }

        /// <summary>
        /// Data de Previsão de Entrega da receita, com ou sem a máscara.
        /// </summary>
        public string GetDataPrevisaoEntrega(Boolean excluirMascara)
        {
            if (excluirMascara)
            {
                // Same switch as GetDataEnvio: "25122024" without the mask, then IncludeLiterals
                // is restored for DataPrevisaoEntrega.
                mtxtDataPrevisao.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                String mtxtDataPrevisaoToShow = mtxtDataPrevisao.Text;
                mtxtDataPrevisao.TextMaskFormat = MaskFormat.IncludeLiterals;
                return mtxtDataPrevisaoToShow;
            }

            return mtxtDataPrevisao.Text;
        }

        /// <summary>
        /// Caso o wizard tenha sido concluido indica True e caso tenha sido cancelado False
        /// </summary>
        public bool WizardConcluido
        {
            get { return _wizardConcluido; }
            set { _wizardConcluido = value; }
        }

        #endregion

        #endregion

        #region Private methods

        private void HabilitarBotaoVoltarWizard()
        {
            // Anterior is disabled only when the next step is PassoReceituario, which means the
            // current step is the first one.
            if (_proximoPasso.Equals(EPassoWizardReceituario.PassoReceituario))
            {
                btnAnterior.Enabled = false;
            }
            else
                btnAnterior.Enabled = true;
        }

        public void ExibaInconsistencias(IList<string> inconsistMedPac, IList<string> inconsistRec, IList<string> inconsistLab)
        {
            string strInconsist = "";
            // Numbering restarts at 1 in each section, e.g. two doctor/patient issues then one
            // prescription issue read 1, 2 and then 1.
            short numMsg = 0;
            if (inconsistMedPac != null && inconsistMedPac.Count > 0)
            {
                strInconsist += "Médico / Paciente:\r\n";
                foreach (String inconsist in inconsistMedPac)
                    strInconsist += (++numMsg) + " - " + inconsist + "\r\n";
                strInconsist += "\r\n";
            }
            if (inconsistRec != null && inconsistRec.Count > 0)
            {
                strInconsist += "Prescricao:\r\n";
                numMsg = 0;
                foreach (String inconsist in inconsistRec)
                    strInconsist += (++numMsg) + " - " + inconsist + "\r\n";
                strInconsist += "\r\n";
            }
            if (inconsistLab != null && inconsistLab.Count > 0)
            {
                strInconsist += "Laboratório:\r\n";
                numMsg = 0;
                foreach (String inconsist in inconsistLab)
                    strInconsist += (++numMsg) + " - " + inconsist + "\r\n";
            }
            // The warning is shown even when all three lists are null or empty, with only the
            // header text.
            MessageBox.Show("Foram encontradas as seguintes inconsistênias:\r\n\r\n" + strInconsist, "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void AjusteTela()
        {
            // Both values come from TamanhoTela and PosicaoBotoes; if they were never set this
            // shrinks the form to an empty Size and moves the buttons to the origin.
            Size = _tamanhoTela;
            pnlAnteriorProximo.Location = _posicaoBotoes;
        }

        private void ExibaPaineis(Boolean exibir)
        {
            grbPrescritorPaciente.Visible    = exibir;
            grbPrescricao.Visible            = exibir;
            grbLaboratorio.Visible           = exibir;
            tabResumo.Visible                = exibir;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Ao clicar no botão próximo troca o formulário de acordo com a 
        /// variavel _proximoPasso se ela for Finalizar passa o proximo 
        /// passo para o ctrl que vai salvar todos os dados do wizard
        /// e fechar
        /// </summary>
        private void btnPróximo_Click(object sender, EventArgs e)
        {
            // The controller for the next step is created only when the current step accepts its
            // data; otherwise the wizard stays on the same step.
            if (_ctrl.ExecuteProximo())
                _ctrl = CriadorControladorWizardReceituario.CrieProximo(this, ref _proximoPasso);
            HabilitarBotaoVoltarWizard();
        }

        /// <summary>
        /// Ao clicar no botão anterior troca o formulário de acordo com o
        /// próximo passo
        /// </summary>
        private void btnAnterior_Click(object sender, EventArgs e)
        {
            // The current step runs its back-navigation first, then the factory moves
            // _proximoPasso backward and returns the previous step's controller.
            _ctrl.ExecuteAnterior();
            _ctrl = CriadorControladorWizardReceituario.CrieAnterior(this, ref _proximoPasso);
            HabilitarBotaoVoltarWizard();
        }

        /// <summary>
        /// Abre a tela PesquisaPaciente.
        /// </summary>
        private void btnPesquisaPaciente_Click(object sender, EventArgs e)
        {
            // A new search form is created on every click, and the controller receives it to run
            // the search.
            _telaPesquisaPaciente = new PesquisaPaciente();
            _ctrl.BuscaPaciente(_telaPesquisaPaciente);
        }

        /// <summary>
        /// Abre a tela PesquisaPrescritor.
        /// </summary>
        private void btnPesquisaPrescritor_Click(object sender, EventArgs e)
        {
            _telaPesquisaPrescritor = new PesquisaPrescritor();
            _ctrl.BuscaPrescritor(_telaPesquisaPrescritor);
        }

        /// <summary>
        /// Abre a tela PesquisaLaboratorio.
        /// </summary>
        private void btnPesquisaLaboratorio_Click(object sender, EventArgs e)
        {
            _telaPesquisaLaboratorio = new PesquisaLaboratorio();
            _ctrl.BuscaLaboratorio(_telaPesquisaLaboratorio);
        }

        /// <summary>
        /// Apenas números em qualquer campo de código.
        /// </summary>
        private void Codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letting backspace through keeps code fields editable; pasted text does not raise
            // KeyPress, so it is not filtered here.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) // 8 = backspace
            {
                e.Handled = true;
            }
        }

        void WizardReceituario_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With KeyPreview on, Enter is swallowed at form level and turned into Tab, so it
            // moves to the next field instead of pressing a button.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Class style 0x200 is CS_NOCLOSE, which removes the window's close button so the dialog
        /// is left only through the wizard buttons.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;
        /// <summary>
        /// Esconde o botao fechar.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cancelling marks the wizard as not concluded before clearing the traceability data
            // and closing.
            _wizardConcluido = false;
            FinalizarWizard();
        }

        #endregion
    }
}
