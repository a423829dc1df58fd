/*
 * Code-behind for a financial average simulator control. It exposes its text boxes, date edits,
 * radio buttons and the two grids' binding sources as properties. User actions are forwarded to
 * the controller, cast to IControladorSimuladorMediaFinanceira, which reads and writes those
 * properties to validate, add, remove, edit and calculate. Two item lists, due and payment, are
 * bound through BindingSources, and the radio buttons choose which grid is active. Double-clicking
 * a row enters an edit mode that locks add, remove and search until Save or the clear button
 * unlocks them. IniciarInformacoes fills the date properties, so it must run before the controller
 * uses them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalteTia.Enumeradores.Apresentacao;
using System.Collections;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.Controle.Interfaces.CIH.Financeiro;

namespace GalraRex.CIH_WinForms.Financeiro {
    public partial class SimuladorMediaFinanceira : SbControleOperacoesBasicas
    {
        #region Construtores
        public SimuladorMediaFinanceira()
        {
            InitializeComponent();

            dtDataSimulacao.ValorObjeto = DateTime.Now;
            txtJuros.Focus();
        } 
        #endregion

        #region Metodos

        /// <summary>
        /// The date auto-properties are bound to the designer controls before the base
        /// initialization, so anything that the base call triggers already finds them set.
        /// </summary>
        public override void IniciarInformacoes()
        {
            DataVencimentoItem = dtItemVenc;
            DataMediaVencimentos = dtMediaVencVencimento;
            DataMediaPagamentos = dtMediaVencPagamento;
            base.IniciarInformacoes(); 
        }

        /// <summary>
        /// Only assigns the inherited StatusAtual; any reaction to the new status is left to the
        /// base class.
        /// </summary>
        public void AlteraStatus(EnumeradorStatusTela status)
        {
            StatusAtual = status;
        }

        #region Eventos Formulario
        private void btnAdicionarItem_Click(object sender, EventArgs e)
        {
            // Validation belongs to the controller. When it fails nothing is added and focus stays
            // where it was; after a successful add, focus returns to the number box for the next
            // entry.
            if (!(Controlador as IControladorSimuladorMediaFinanceira).ValidarDadosItensParaGrid())
                return;
            (Controlador as IControladorSimuladorMediaFinanceira).AdicionarItem();
            txtItemNum.Focus();
        }

        private void btnPesquisarTitulosVencidos_Click(object sender, EventArgs e)
        {
            // A new search form is created on each click and passed to the controller's
            // PesquisaDocumentosVencidos.
            IPesquisaContaReceber formaux = new PesquisaContaReceber();
            (Controlador as IControladorSimuladorMediaFinanceira).PesquisaDocumentosVencidos(formaux);
            txtItemNum.Focus();
        }

        /// <summary>
        /// Term and due date drive each other: a typed term asks the controller for a new due date,
        /// and a changed date asks it for a new term. Writing PrazoItem changes txtItemPrazo.Text,
        /// which raises this handler again whenever the text actually differs.
        /// </summary>
        private void txtItemPrazo_TextChanged(object sender, EventArgs e)
        {
            (Controlador as IControladorSimuladorMediaFinanceira).CalculaVencimentoItem();
        }
       
        private void dtItemVenc_ValueChanged(object sender, EventArgs e)
        {
            (Controlador as IControladorSimuladorMediaFinanceira).CalculaPrazoItem();
        }

        /// <summary>
        /// Filters one key press. A key that is neither a control character nor a digit is
        /// swallowed by setting Handled. Enter (13) passes the filter and then sends Tab, moving
        /// focus to the next control. For example, '5' is kept, 'a' is dropped and Enter moves on.
        /// </summary>
        private void PermitaApenasDigitosNumericos(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && e.KeyChar != (char)8 && !char.IsDigit(e.KeyChar) && e.KeyChar != (char)13)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Same filter, but the comma (44) is also allowed, so a decimal such as 12,5 can be typed
        /// while a dot is dropped. The number of commas is not limited here.
        /// </summary>
        private void PermitaApenasDigitosNumericosComVirgula(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && e.KeyChar != (char)8 && !char.IsDigit(e.KeyChar) && e.KeyChar != (char)13 && e.KeyChar != (char)44)
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{tab}");
            }
        }
        /// <summary>
        /// The number and term boxes accept digits only; the value and interest boxes below also
        /// accept a comma.
        /// </summary>
        private void txtItemNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        private void txtItemValor_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericosComVirgula(e);
        }

        private void txtItemPrazo_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        private void txtJuros_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericosComVirgula(e);
        }
        
        private void gridVencimentos_DoubleClick(object sender, EventArgs e)
        {
            // Current is the row the binding source points at. It is null when the list is empty,
            // in which case the double-click does nothing.
            IItemMediaFinanceira item = bsItensVencimento.Current as IItemMediaFinanceira;
            if(item == null)
                return;
            // Items flagged EhDoFinanceiro are refused with a message, and edit mode is not
            // entered.
            if (item.EhDoFinanceiro)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\r\n\r\n\r\n\rDocumento oriundo do financeiro não pode ser alterado.", EnumeradorTipoMensagem.INFORMATIVA);                
                return;
            }
            // Edit mode enables Save and checks the due radio, and disables the payment radio
            // along with add, remove and search. The item being edited therefore cannot be
            // switched to the other list or touched by those actions until Save or the clear
            // button restores them.
            btnSalvar.Enabled = true;
            rdBtnVencimentos.Marcado = true;
            rdBtnPagamentos.Enabled = false;
            btnAdicionarItem.Enabled = false;
            btnRemoverItem.Enabled = false;
            btnPesquisarTitulosVencidos.Enabled = false;
            (Controlador as IControladorSimuladorMediaFinanceira).ItemSelecionadoParaEdicao(item);
            txtItemNum.Focus();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Restores every control that either double-click handler disabled, then has the
            // controller commit the edited item.
            btnAdicionarItem.Enabled = true;
            btnRemoverItem.Enabled = true;
            btnPesquisarTitulosVencidos.Enabled = true;
            rdBtnVencimentos.Enabled = true;
            rdBtnPagamentos.Enabled = true;
            btnSalvar.Enabled = false;
            (Controlador as IControladorSimuladorMediaFinanceira).SalvarEdicaoDeItem();
            txtItemNum.Focus();
        }

        private void gridPagamentos_DoubleClick(object sender, EventArgs e)
        {
            // Here there is no EhDoFinanceiro check, so any current payment item enters edit mode.
            // In this case the payment radio is checked and the due radio is disabled.
            IItemMediaFinanceira item = bsItensPagamento.Current as IItemMediaFinanceira;
            if(item == null)
                return;
            rdBtnPagamentos.Marcado = true;
            rdBtnVencimentos.Enabled = false;
            btnAdicionarItem.Enabled = false;
            btnRemoverItem.Enabled = false;
            btnPesquisarTitulosVencidos.Enabled = false;
            btnSalvar.Enabled = true;
            (Controlador as IControladorSimuladorMediaFinanceira).ItemSelecionadoParaEdicao(item);
            txtItemNum.Focus();
        }

        private void sbBtnCancelItem_Click(object sender, EventArgs e)
        {
            // Restores both radio buttons and the buttons that either double-click handler
            // disabled, as Save does, before the item fields are cleared.
            btnAdicionarItem.Enabled = true;
            btnRemoverItem.Enabled = true;
            btnPesquisarTitulosVencidos.Enabled = true;
            rdBtnVencimentos.Enabled = true;
            rdBtnPagamentos.Enabled = true;
            btnSalvar.Enabled = false;
            (Controlador as IControladorSimuladorMediaFinanceira).LimparCamposItens();
            txtItemNum.Focus();
        }

        private void btnRemoverItem_Click(object sender, EventArgs e)
        {
            (Controlador as IControladorSimuladorMediaFinanceira).RemoveItemGrid();
            txtItemNum.Focus();
        }
        
        private void bsItensVencimento_CurrentChanged(object sender, EventArgs e)
        {
            // Each move of either grid's current row is reported to the controller, possibly as
            // null. The latest report wins, whichever grid it came from.
            IItemMediaFinanceira item = bsItensVencimento.Current as IItemMediaFinanceira;
            (Controlador as IControladorSimuladorMediaFinanceira).ItemSelecionadoParaRemocao(item);
        }

        private void bsItensPagamento_CurrentChanged(object sender, EventArgs e)
        {
            IItemMediaFinanceira item = bsItensPagamento.Current as IItemMediaFinanceira;
            (Controlador as IControladorSimuladorMediaFinanceira).ItemSelecionadoParaRemocao(item);            
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck; only a check acts: the other grid is
        /// disabled and this grid and the search button are enabled.
        /// </summary>
        private void rdBtnVencimentos_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBtnVencimentos.Marcado)
            {
                gridPagamentos.Enabled = false;
                gridVencimentos.Enabled = true;              
                btnPesquisarTitulosVencidos.Enabled = true;
            }
        }

        private void rdBtnPagamentos_CheckedChanged(object sender, EventArgs e)
        {
            // The payment grid is enabled on uncheck as well as on check, and this handler never
            // enables the due grid. Checking the due radio afterwards disables the payment grid
            // again.
            if (rdBtnPagamentos.Marcado)
            {
                gridVencimentos.Enabled = false;
                btnPesquisarTitulosVencidos.Enabled = false;
            }
            gridPagamentos.Enabled = true;
        }
        #endregion
        
        private void txtJuros_TextChanged(object sender, EventArgs e)
        {
            // An empty box skips the calculation, so clearing the interest leaves the previous
            // results displayed. Any other text, including a lone comma, reaches CalculaJuros.
            if (txtJuros.Text == string.Empty)
                return;
            (Controlador as IControladorSimuladorMediaFinanceira).CalculaJuros();            
        }

        public void FocoCampoJuros()
        {
            txtJuros.Focus();
        }

        private void txtDescricao_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is consumed so it is not passed to the box, and Tab moves focus on. No other
            // key is filtered in this box.
            if(e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{tab}");
            }
        }

        private void txtItemDesc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Any key pressed on either radio button jumps to the item number box; the key is not
        /// marked handled.
        /// </summary>
        private void rdBtnVencimentos_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtItemNum.Focus();
        }

        private void rdBtnPagamentos_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtItemNum.Focus();
        }
        #endregion

        #region DadosItemParaGrid
        public IList<IItemMediaFinanceira> ItensPagamento
        {
            // The designer puts a Type in DataSource, not a list, so this cast yields null until
            // the controller assigns a real list.
            get { return bsItensPagamento.DataSource as IList<IItemMediaFinanceira>; }
            set { bsItensPagamento.DataSource = value;}
        }

        public IList<IItemMediaFinanceira> ItensVencimento
        {
            get { return bsItensVencimento.DataSource as IList<IItemMediaFinanceira>; }
            set { bsItensVencimento.DataSource = value;}
        }

        /// <summary>
        /// The item entry fields are exposed as raw strings, and parsing them into numbers and
        /// dates is left to the controller.
        /// </summary>
        public String NumeroItem
        {
            get { return txtItemNum.Text; }
            set { txtItemNum.Text = value; }
        }

        public String DescricaoItem
        {
            get { return txtItemDesc.Text; }
            set { txtItemDesc.Text = value; }
        }

        public String ValorItem
        {
            get { return txtItemValor.Text; }
            set { txtItemValor.Text = value; }
        }

        public String PrazoItem
        {
            get { return txtItemPrazo.Text; }
            set { txtItemPrazo.Text = value; }
        }

        /// <summary>
        /// Auto-property, tied to dtItemVenc by IniciarInformacoes.
        /// </summary>
        public SbDateEdit DataVencimentoItem { get; set; }

        #endregion

        #region Calculos - MediaFinanceira
        /// <summary>
        /// Like DataVencimentoItem, these are tied to the designer's date-average text boxes by
        /// IniciarInformacoes.
        /// </summary>
        public SbTextEdit DataMediaVencimentos { get; set; }

        public SbTextEdit DataMediaPagamentos { get; set; }

        /// <summary>
        /// The average displays are read-only on the form and are written only through these
        /// setters.
        /// </summary>
        public String MediaDiasVencimento
        {
            get { return txtMediaDiasVencimento.Text; }
            set { txtMediaDiasVencimento.Text = value; }
        }

        public String MediaDiasPagamento
        {
            get { return txtMediaDiasPagamento.Text; }
            set { txtMediaDiasPagamento.Text = value; }
        }

        public String MediaValorVencimento
        {
            get { return txtMediaValorVencimento.Text; }
            set { txtMediaValorVencimento.Text = value; }
        }

        public String MediaValorPagamento
        {
            get { return txtMediaValorPagamento.Text; }
            set { txtMediaValorPagamento.Text = value; }
        } 
        #endregion
       
        #region Simulador
        /// <summary>
        /// The setter replaces the field only. The old control stays on the form with the
        /// designer's event wiring, which still refers to the field by name.
        /// </summary>
        public SbRadioButtom RadioBtnPagamentos
        {
            get { return rdBtnPagamentos; }
            set { rdBtnPagamentos = value; }
        }

        public SbRadioButtom RadioBtnVencimentos
        {
            get { return rdBtnVencimentos; }
            set { rdBtnVencimentos = value; }
        }

        public String IdentificadorSimulacao
        {
            get { return txtIdentificador.Text;}
            set { txtIdentificador.Text = value;}
        }

        public String DescricaoSimulacao
        {
            get { return txtDescricao.Text;}
            set { txtDescricao.Text = value;}
        }

        public String ValorJurosAoDia
        {
            get { return txtJurosAoDiaSimul.Text;}
            set { txtJurosAoDiaSimul.Text = value;}
        }

        public String TotalDiasSimulacao
        {
            get { return txtTotalDiasSimul.Text;}
            set { txtTotalDiasSimul.Text = value;}
        }

        public String ValorJurosSimulacao
        {
            get { return txtValorTotalJurosSimul.Text;}
            set { txtValorTotalJurosSimul.Text = value;}
        }

        public String ValorTotalSimulacao
        {
            get { return txtValorTotalSimul.Text;}
            set { txtValorTotalSimul.Text = value;}
        }

        /// <summary>
        /// Works through the date edit's Valor string rather than Text; the designer stores that
        /// string in day/month/year form.
        /// </summary>
        public String DataSimulacao
        {
            get { return dtDataSimulacao.Valor;}
            set { dtDataSimulacao.Valor = value;}
        }

        public String JurosVisualizacao
        {
            get { return txtJurosVisualizacao.Text;}
            set { txtJurosVisualizacao.Text = value;}
        }

        public String JurosSimulacao
        {
            get { return txtJuros.Text;}
            set { txtJuros.Text = value;}
        }
        #endregion

        #region DevExpressGrids
        /// <summary>
        /// As with the radio buttons, assigning here swaps the field but leaves the designer's grid
        /// on the form and bound to its binding source.
        /// </summary>
        public DevExpress.XtraGrid.GridControl GridPagamentos
        {
            get { return gridPagamentos; }
            set { gridPagamentos = value; }
        }

        public DevExpress.XtraGrid.GridControl GridVencimentos
        {
            get { return gridVencimentos; }
            set { gridVencimentos = value; }
        }

        public IContaReceber ContaReceber { get; set; }

        #endregion

        #region Componentes
        public SbGroupBox GroupBoxGridMedia { get; set; }        

        public SbSimpleButton BtnSalvarItem
        {
            get { return btnSalvar; }
            set { btnSalvar = value; }
        }
        
        public void AlteraEstadoComponentes(bool estado)
        {
            // Disabling clears the due radio button too; that unchecking re-enables nothing.
            this.AlteraEstadoGrid(estado);            
            rdBtnVencimentos.Marcado = estado;
        }

        public void AlteraEstadoGrid(bool estado)
        {
            // Both grids are switched together, overriding the radio buttons' choice of which one
            // is active.
            gridVencimentos.Enabled = estado;
            gridPagamentos.Enabled = estado;            
        }
        #endregion
    }
}
