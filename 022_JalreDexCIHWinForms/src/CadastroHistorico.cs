using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using JalteTia.Enumeradores.Apresentacao;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms
{
    [ToolboxBitmap(typeof(CadastroHistorico), "historico_paciente")]
    public partial class CadastroHistorico : SbUserControl, ICadastroHistorico
    {
        /// <summary>
        ///   Controlador da tela de Cadastro do Historico
        /// </summary>
        private IControladorCadastroHistorico _ctrl;

        /// <summary>
        ///   Atributo _status da classe CadastroHistorico, que define o estado atual da tela
        /// </summary>
        private EnumeradorEstadosTela _status = EnumeradorEstadosTela.Neutro;

        /// <summary>
        ///   Metodo Construtor da classe CadastroHistorico.
        /// </summary>
        public CadastroHistorico()
        {
            // The controls must exist before the controller is created with this view and asked to
            // show the initial screen.
            InitializeComponent();
            _ctrl = new ControladorCadastroHistorico(this);
            _ctrl.ExibirTelaInicial();
        }

        /// <summary>
        /// Evento Click para o botao Novo.
        /// </summary>
        private void btnNovoHistorico_Click(object sender, EventArgs e)
        {
            _status = EnumeradorEstadosTela.Insercao;
            AlterarStatusTela();
            // Clearing the selection here makes the following Salvar add a new entry instead of
            // overwriting the row that was selected.
            dgvHistorico.ClearSelection();
            LimparControlesHistorico();
            mskDtOcorrencia.Focus();
        }

        /// <summary>
        /// Evento Click para o botao Salvar.
        /// </summary>
        private void btnSalvarHistorico_Click(object sender, EventArgs e)
        {
            if (!_ctrl.DadosHistoricoOK())
                return;
            // The state becomes EDICAO before the write; once the selection is cleared below, the
            // second refresh leaves only Novo enabled.
            _status = EnumeradorEstadosTela.Observacao;
            AlterarStatusTela();
            
            // With no row selected the entry is added, otherwise the selected one is updated;
            // clearing the selection on Novo is what sends the next save down the add branch.
            if (dgvHistorico.SelectedRows.Count == 0)
            {
                _ctrl.AdicionarHistorico();
            }
            else
            {
                _ctrl.AtualizarHistorico();
            }
            dgvHistorico.ClearSelection();
            LimparControlesHistorico();
            AlterarStatusTela();
        }

        /// <summary>
        /// Evento Click para o botao Remover.
        /// </summary>
        private void btnRemoverHistorico_Click(object sender, EventArgs e)
        {
            if (dgvHistorico.SelectedRows.Count == 0)
                return;
            // EXCLUSAO disables the whole group while the controller removes the entry, so no
            // field or button can be used mid-removal.
            _status = EnumeradorEstadosTela.Exclusao;
            AlterarStatusTela();
            _ctrl.RemoverHistorico();
            dgvHistorico.ClearSelection();
            LimparControlesHistorico();
            // After removal nothing is selected, so EDICAO enables only Novo.
            _status = EnumeradorEstadosTela.Observacao;
            AlterarStatusTela();
        }

        /// <summary>
        /// Evento disparado na alteração da seleção do DataGridView.
        /// </summary>
        private void dgvHistorico_SelectionChanged(object sender, EventArgs e)
        {
            // This also fires when the code calls ClearSelection, so the controller runs on
            // programmatic deselection too, not only on user clicks.
            _ctrl.AjudanteCaracterizacaoCIHHistorico();
            AlterarStatusTela();
        }

        /// <summary>
        /// Seta _status com EnumeradorEstadosTela.Observacao (edição)
        /// </summary>
        public void ExibaTelaEdicao()
        {
            // Used by the controller to put the screen in edit mode; the buttons follow the
            // current grid selection.
            _status = EnumeradorEstadosTela.Observacao;
            AlterarStatusTela();
        }

        #region Implementacao ITela
        /// <summary>
        /// Chama o metodo AlterarStatusTela() com o estado atual
        /// </summary>
        public void ExibaTelaInicial()
        {
            AlterarStatusTela();
        }

        /// <summary>
        /// Limpa a grade e os controles e volta a tela ao estado inicial
        /// </summary>
        public void Limpar()
        {
            // Empties the grid's data source, then resets the fields and returns to INICIAL, where
            // all controls are enabled.
            bsHistoricoServico.Clear();
            LimparControlesHistorico();
            _status = EnumeradorEstadosTela.Neutro;
            AlterarStatusTela();
        }
        #endregion
        #region Implementacao ICHistorico
        /// <summary>
        /// Obtem/Seta o campo data do Historico.
        /// </summary>
        public string DataOcorrencia
        {
            get { return mskDtOcorrencia.Text; }
            set { mskDtOcorrencia.Text = value; }
        }

        /// <summary>
        /// Obtem Data da Ocorrencia. De acordo com o parametro excluirMascara. 
        /// Caso nao seja excluída será devolvida a mascara.
        /// </summary>
        /// <param name="excluirMascara"></param>
        /// <returns></returns>
        public string GetDataOcorrencia(bool excluirMascara)
        {
            if (excluirMascara)
            {
                // The format is switched only for this read and then set to IncludeLiterals, so
                // DataOcorrencia always returns the text with the slashes afterwards. With mask
                // "00/00/0000", "01/02/2003" is returned here as "01022003".
                mskDtOcorrencia.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                string data = mskDtOcorrencia.Text;
                mskDtOcorrencia.TextMaskFormat = MaskFormat.IncludeLiterals;
                return data;
            }
            return mskDtOcorrencia.Text;
        }

        /// <summary>
        ///   Obtem/Seta o campo motivo do Historico.
        /// </summary>
        public string MotivoOcorrencia
        {
            get { return txtMotivoOcorrencia.Text; }
            set { txtMotivoOcorrencia.Text = value; }
        }

        /// <summary>
        ///   Retorna o BindingSource referente ao componente DataGridView.
        /// </summary>
        public BindingSource ObtenhaGradeHistorico()
        {
            return bsHistoricoServico;
        }

        /// <summary>
        ///   Seta no BindingSource da Grade de Historico os Historicos determinados.
        /// </summary>
        public void DefinaHistorico(IList<IHistorico> historico)
        {
            // The grid is always cleared first; a null list leaves it empty rather than keeping
            // the old entries.
            bsHistoricoServico.Clear();
            if (historico == null)
                return;
            foreach (IHistorico hist in historico)
            {
                bsHistoricoServico.Add(hist);
            }
        }
        #endregion
        #region Implementacao ISbCadastro

        /// <summary>
        ///   Exibe a lista de inconsistências
        /// </summary>
        public void ExibaInconsistencias(IList<string> inconsistencias)
        {
            string listaErros = "";
            Int16 cont = 0;
            // Numbering starts at 1 because of the pre-increment, e.g. two errors give "1 - a" and
            // "2 - b", each on its own line.
            foreach (string erro in inconsistencias)
                listaErros += "" + ++cont + " - " + erro + "\r\n";
            MessageBox.Show("Foram encontradas as seguintes inconsistênias:\r\n\r\n" + listaErros, "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region Metodos privados

        /// <summary>
        ///   Altera o estado da tela, a partir do estado atual indicado em status.
        /// </summary>
        private void AlterarStatusTela()
        {
            switch (_status)
            {
                //Inicial
                case EnumeradorEstadosTela.Neutro:
                    HabilitarControlesCRUDHistorico(true);
                    gpbHistoricoServico.Enabled = true;
                    break;
                    //Inserção
                case EnumeradorEstadosTela.Insercao:
                    HabilitarControlesCRUDHistorico(true);
                    btnNovoHistorico.Enabled = false;
                    btnRemoverHistorico.Enabled = false;
                    gpbHistoricoServico.Enabled = true;
                    break;
                    //TELA EDICAO
                case EnumeradorEstadosTela.Observacao:
                    // Everything is enabled first and then switched off when the grid is empty or
                    // has no selected row; in that case only Novo stays enabled, because Salvar
                    // and Remover need a chosen row or a new entry.
                    HabilitarControlesCRUDHistorico(true);
                    //Caso a grade de Historico esteja vazia ou não tenha sido selecionado um Historico
                    if (bsHistoricoServico.Count == 0 || dgvHistorico.SelectedRows.Count == 0)
                    {
                        HabilitarControlesCRUDHistorico(false);
                        btnNovoHistorico.Enabled = true;
                    }
                    gpbHistoricoServico.Enabled = true;
                    break;
                    //Exclusão
                case EnumeradorEstadosTela.Exclusao:
                    HabilitarControlesCRUDHistorico(false);
                    gpbHistoricoServico.Enabled = false;
                    break;
            }
        }
        /// <summary>
        ///   Habilita ou desabilita os controles do CRUD
        /// </summary>
        /// <param name="habilitar"> true para habilitar, false para desabilitar</param>
        private void HabilitarControlesCRUDHistorico(bool habilitar)
        {
            btnNovoHistorico.Enabled = habilitar;
            btnSalvarHistorico.Enabled = habilitar;
            btnRemoverHistorico.Enabled = habilitar;
            mskDtOcorrencia.Enabled = habilitar;
            txtMotivoOcorrencia.Enabled = habilitar;
        }

        /// <summary>
        ///   Limpa os controles do groupbox de Historico
        /// </summary>
        private void LimparControlesHistorico()
        {
            // Only the edit fields are cleared; the grid and the state stay as they are.
            mskDtOcorrencia.Text = "";
            txtMotivoOcorrencia.Text = "";
        }

        /// <summary>
        /// Evento KeyPress da tela
        /// </summary>
        private void CadastroHistorico_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is swallowed and replaced by a Tab, so pressing Enter moves to the next field.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{tab}");
            }
        }
        #endregion
    }
}
