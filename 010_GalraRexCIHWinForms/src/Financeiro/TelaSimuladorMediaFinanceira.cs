/*
 * Windows Forms screen for a financial average simulator. It hosts a SimuladorMediaFinanceira user
 * control and exposes that control's fields, grids, radio buttons and save button as properties,
 * so a controller can drive the screen through ITelaSimuladorMediaFinanceira. The constructor
 * builds the designer layout, wires the toolbar buttons, stamps the current time as the simulation
 * date, disables printing and gives both item lists empty lists. It then asks
 * CriadorControladoresTela for a controller and passes that controller to the user control before
 * initializing it. Printing needs a positive numeric simulation identifier and takes its report
 * data from the controller.
 */
using GalraRex.CIH_WinForms.Financeiro.Relatorios;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalteTia.Enumeradores.Apresentacao;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Financeiro
{
    /// <summary>
    /// The form adds almost no state of its own: each property reads or writes the embedded user
    /// control, so two properties backed by the same control member always show the same value.
    /// </summary>
    public class TelaSimuladorMediaFinanceira : JalteTia.Apresentacao.Win.FormBaseCrudeWin, ITelaSimuladorMediaFinanceira, ITela
    {
        #region Atributos

        /// <summary>
        /// Assigned once in the constructor from the factory result and never replaced.
        /// PesquisarSimulador and ExecuteRelatorio call through it directly.
        /// </summary>
        private readonly IControladorSimuladorMediaFinanceira _ctrl;
        /// <summary>
        /// Created in InitializeComponent, docked to fill the work panel, and used as the backing
        /// store for nearly every property below.
        /// </summary>
        private SimuladorMediaFinanceira controlSimulMediaFinan;
        /// <summary>
        /// Print button. It starts disabled and is turned on only through AlteraEstadoBtnImprimir.
        /// </summary>
        private ToolStripButton sbBtnImprimir;
        private ToolStripButton sbBtnSair;
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion Atributos

        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        public TelaSimuladorMediaFinanceira()
        {
            // Must run first because the property setters used below dereference
            // controlSimulMediaFinan, which InitializeComponent creates.
            InitializeComponent();
            // The Click handlers are attached here, not in InitializeComponent, so both buttons
            // respond only after the designer layout is complete.
            this.sbBtnSair.Click += new EventHandler(btnSair_Click);
            this.sbBtnImprimir.Click += new EventHandler(btnImprimir_Click);

            // Goes through the DataSimulacao property, so the current local time in the current
            // culture's format overwrites the fixed date the designer set on the control.
            DataSimulacao = DateTime.Now.ToString();

            // Printing is blocked from the start. ExecuteRelatorio still checks the identifier
            // itself when the button is enabled.
            sbBtnImprimir.Enabled = false;

            // Replaces the null lists the designer assigned, so the grids start with empty,
            // non-null item collections.
            ItensPagamento = new List<IItemMediaFinanceira>();
            // Same for the due-date list; each list is a separate instance.
            ItensVencimento = new List<IItemMediaFinanceira>();

            // The form passes itself as the view. This call comes after the date and lists are
            // set, so the screen is already in its initial state when the controller is created.
            this._ctrl = CriadorControladoresTela.CrieControladorSimuladorMediaFinanceira(this);
            if (this._ctrl != null)
            {
                // The controller is handed over before IniciarInformacoes runs. If the factory
                // returns null, neither step runs and the control keeps the null Controlador set
                // by the designer.
                this.controlSimulMediaFinan.Controlador = this._ctrl;
                this.controlSimulMediaFinan.IniciarInformacoes();
            }
        }
        #endregion Construtores

        #region Metodos Interface

        /// <summary>
        /// Forwards focus to the interest field of the user control.
        /// </summary>
        public void FocoJuros() {
            controlSimulMediaFinan.FocoCampoJuros();
        }

        /// <summary>
        /// Intentionally empty; the grids are rebound by assigning GridPagamentos or
        /// GridVencimentos instead.
        /// </summary>
        public void RefreshDataSource() { }

        public void AlteraStatusTela(EnumeradorStatusTela status)
        {
            // PnlTrabalho is the work panel inherited from the base form; the status is applied
            // there rather than on the user control.
            PnlTrabalho.AlterarStatus(status);
        }

        public void PesquisarSimulador()
        {
            // A new, empty search object is built on every call and handed to the controller.
            IPesquisaSimulacaoMediaFinanceira pesquisa = new PesquisaSimulacaoMediaFinanceira();
            _ctrl.ObtemDadosPesquisaSimulacao(pesquisa);
        }

        public void AlteraEstadoComponentes(bool estado)
        {
            // Enables or disables the input fields as a block inside the user control.
            controlSimulMediaFinan.AlteraEstadoComponentes(estado);
        }

        public void AlteraEstadoGrid(bool estado)
        {
            // Enables or disables only the grid area, separately from the input fields.
            controlSimulMediaFinan.AlteraEstadoGrid(estado);
        }

        public void AlteraEstadoBtnImprimir(bool estado)
        {
            // The only member that re-enables printing after the constructor disables it.
            sbBtnImprimir.Enabled = estado;
        }

        #endregion Metodos Interface

        #region Propriedades

        /// <summary>
        /// Get e Set dos Itens Pagamento grid
        /// </summary>
        public IList<IItemMediaFinanceira> ItensPagamento
        {
            get
            {
                // Returns the list object held by the user control, not a copy, so callers that
                // add items change the control's list.
                return controlSimulMediaFinan.ItensPagamento;
            }
            set
            {
                // Replaces the whole list reference on the control; the constructor uses this to
                // swap the designer's null for an empty list.
                controlSimulMediaFinan.ItensPagamento = value;
            }
        }

        /// <summary>
        /// Gets e Sets dos Itens Vencimento grid
        /// </summary>
        public IList<IItemMediaFinanceira> ItensVencimento
        {
            get
            {
                return controlSimulMediaFinan.ItensVencimento;
            }
            set
            {
                controlSimulMediaFinan.ItensVencimento = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Numero do Item
        /// </summary>
        public string NumeroItem
        {
            get
            {
                return controlSimulMediaFinan.NumeroItem;
            }
            set
            {
                controlSimulMediaFinan.NumeroItem = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Descricao do Item
        /// </summary>
        public string DescricaoItem
        {
            get
            {
                return controlSimulMediaFinan.DescricaoItem;
            }

            set
            {
                controlSimulMediaFinan.DescricaoItem = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Valor do Item
        /// </summary>
        public string ValorItem
        {
            get
            {
                return controlSimulMediaFinan.ValorItem;
            }

            set
            {
                controlSimulMediaFinan.ValorItem = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Prazo do Item
        /// </summary>
        public string PrazoItem
        {
            get
            {
                return controlSimulMediaFinan.PrazoItem;
            }

            set
            {
                controlSimulMediaFinan.PrazoItem = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Data do Item
        /// </summary>
        public string DataVencimentoItem
        {
            get
            {
                // Date fields are control objects; the string is carried in their Valor member.
                return controlSimulMediaFinan.DataVencimentoItem.Valor;
            }

            set
            {
                // Writes into the existing date control's Valor; the control object itself is not
                // replaced.
                controlSimulMediaFinan.DataVencimentoItem.Valor = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Data Media dos Venciemntos
        /// </summary>
        public string DataMediaVencimentos
        {
            get
            {
                // Reads Valor of the date control that shows the average due date.
                return controlSimulMediaFinan.DataMediaVencimentos.Valor;
            }
            set
            {
                controlSimulMediaFinan.DataMediaVencimentos.Valor = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Data Media dos Pagamentos
        /// </summary>
        public string DataMediaPagamentos
        {
            get
            {
                // Reads Valor of the date control that shows the average payment date.
                return controlSimulMediaFinan.DataMediaPagamentos.Valor;
            }

            set
            {
                controlSimulMediaFinan.DataMediaPagamentos.Valor = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Media de Dias do Vencimento
        /// </summary>
        public string MediaDiasVencimento
        {
            get
            {
                return controlSimulMediaFinan.MediaDiasVencimento;
            }

            set
            {
                controlSimulMediaFinan.MediaDiasVencimento = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Media de Dias do Pagamento
        /// </summary>
        public string MediaDiasPagamento
        {
            get
            {
                return controlSimulMediaFinan.MediaDiasPagamento;
            }

            set
            {
                controlSimulMediaFinan.MediaDiasPagamento = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Media Valor Vencimento
        /// </summary>
        public string MediaValorVencimento
        {
            get
            {
                return controlSimulMediaFinan.MediaValorVencimento;
            }

            set
            {
                controlSimulMediaFinan.MediaValorVencimento = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Media Valor Pagamento
        /// </summary>
        public string MediaValorPagamento
        {
            get
            {
                return controlSimulMediaFinan.MediaValorPagamento;
            }

            set
            {
                controlSimulMediaFinan.MediaValorPagamento = value;
            }
        }

        /// <summary>
        /// Get e Set do RadioButton Pagamentos
        /// </summary>
        public bool RadioBtnPagamentos
        {
            get
            {
                // Maps the radio button's Marcado flag to a plain bool.
                return controlSimulMediaFinan.RadioBtnPagamentos.Marcado;
            }

            set
            {
                controlSimulMediaFinan.RadioBtnPagamentos.Marcado = value;
            }
        }
        /// <summary>
        /// Get e Set do RadioButton Vencimentos
        /// </summary>
        public bool RadioBtnVencimentos
        {
            get
            {
                // Reads the due-date radio button's Marcado flag.
                return controlSimulMediaFinan.RadioBtnVencimentos.Marcado;
            }

            set
            {
                controlSimulMediaFinan.RadioBtnVencimentos.Marcado = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Identificador Simulacao
        /// </summary>
        public string IdentificadorSimulacao
        {
            get
            {
                // ExecuteRelatorio parses this text to decide whether a report can be produced.
                return controlSimulMediaFinan.IdentificadorSimulacao;
            }
            set
            {
                controlSimulMediaFinan.IdentificadorSimulacao = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Descricao Simulacao
        /// </summary>
        public string DescricaoSimulacao
        {
            get
            {
                return controlSimulMediaFinan.DescricaoSimulacao;
            }

            set
            {
                controlSimulMediaFinan.DescricaoSimulacao = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Valor dos Juros a ao Dia
        /// </summary>
        public string ValorJurosAoDia
        {
            get
            {
                return controlSimulMediaFinan.ValorJurosAoDia;
            }

            set
            {
                controlSimulMediaFinan.ValorJurosAoDia = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Total de Dias da simulacao
        /// </summary>
        public string TotalDiasSimulacao
        {
            get
            {
                return controlSimulMediaFinan.TotalDiasSimulacao;
            }

            set
            {
                controlSimulMediaFinan.TotalDiasSimulacao = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Valor dos Juros da Simulacao
        /// </summary>
        public string ValorJurosSimulacao
        {
            get
            {
                return controlSimulMediaFinan.ValorJurosSimulacao;
            }

            set
            {
                controlSimulMediaFinan.ValorJurosSimulacao = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Valor Total da Simulacao
        /// </summary>
        public string ValorTotalSimulacao
        {
            get
            {
                return controlSimulMediaFinan.ValorTotalSimulacao;
            }

            set
            {
                controlSimulMediaFinan.ValorTotalSimulacao = value;
            }
        }

        /// <summary>
        /// Get e Set do campo Data da Simulacao
        /// </summary>
        public string DataSimulacao
        {
            get
            {
                // Also written by the constructor with DateTime.Now.
                return controlSimulMediaFinan.DataSimulacao;
            }

            set
            {
                controlSimulMediaFinan.DataSimulacao = value;
            }
        }

        /// <summary>
        /// Get e Set do valor dos Juros para visualizacao
        /// </summary>
        public string JurosVisualizacao
        {
            get
            {
                return controlSimulMediaFinan.JurosVisualizacao;
            }
            set
            {
                controlSimulMediaFinan.JurosVisualizacao = value;
            }
        }

        /// <summary>
        /// Get e Set do valor dos Juros para a Simulação
        /// </summary>
        public string JurosSimulacao
        {
            get
            {
                return controlSimulMediaFinan.JurosSimulacao;
            }

            set
            {
                controlSimulMediaFinan.JurosSimulacao = value;
            }
        }

        /// <summary>
        /// Get e Set da Grid de Pagamentos
        /// </summary>
        public IList<IItemMediaFinanceira> GridPagamentos
        {
            get
            {
                // The as cast returns null when the grid's DataSource is unset or is not an IList
                // of IItemMediaFinanceira, so callers must handle null.
                return this.controlSimulMediaFinan.GridPagamentos.DataSource as IList<IItemMediaFinanceira>;
            }

            set
            {
                // Assigning DataSource rebinds the grid to the given list.
                this.controlSimulMediaFinan.GridPagamentos.DataSource = value;
            }
        }

        /// <summary>
        /// Get e Set Grid de Vencimento
        /// </summary>
        public IList<IItemMediaFinanceira> GridVencimentos
        {
            get
            {
                // Same null-on-mismatch behaviour as GridPagamentos.
                return this.controlSimulMediaFinan.GridVencimentos.DataSource as IList<IItemMediaFinanceira>;
            }

            set
            {
                this.controlSimulMediaFinan.GridVencimentos.DataSource = value;
            }
        }
        /// <summary>
        /// Get e Set do GroupBox das Grids de Media
        /// </summary>

        public SbGroupBox GroupBoxGridsMedia
        {
            get
            {
                // Exposes the group box control itself, so callers can change its properties
                // directly.
                return controlSimulMediaFinan.GroupBoxGridMedia;
            }

            set
            {
                controlSimulMediaFinan.GroupBoxGridMedia = value;
            }
        }

        /// <summary>
        /// Get e Set do botao Salvar Item
        /// </summary>
        public SbSimpleButton BtnSalvarItem
        {
            get
            {
                // Exposes the save button control itself rather than a flag.
                return controlSimulMediaFinan.BtnSalvarItem;
            }

            set
            {
                controlSimulMediaFinan.BtnSalvarItem = value;
            }
        }

        #endregion Propriedades

        #region Eventos

        public void btnSair_Click(object sender, EventArgs e)
        {
            // Closing the form triggers the normal WinForms close and dispose sequence.
            this.Close();
        }

        public void btnImprimir_Click(object sender, EventArgs e)
        {
            // Toolbar handler; all the logic is in ExecuteRelatorio.
            ExecuteRelatorio();
        }
        #endregion Eventos

        #region Implementacao do Relatorio

        public void ExecuteRelatorio()
        {
            long identificador;
            // Accepts only text that parses to a long greater than zero. For example, "15" passes,
            // while "0", "" and "abc" fall through to the message.
            if (long.TryParse(IdentificadorSimulacao, out identificador) && identificador > 0)
            {
                IMediaFinanceira teste = CriadorConceitosFinanceiro.CrieMediaFinanceira();

                // The data actually passed to the report is whatever the controller returns here.
                teste = this._ctrl.ObtenhaDadosRelatorio();

                RelatorioSimuladorMediaFinanceira relatorio = new RelatorioSimuladorMediaFinanceira();

                // Report data must be set before the preview is shown.
                relatorio.DefinirDadosRelatorio(teste);

                // Opens the report in a preview window, not on the printer.
                relatorio.ShowPreview();
            }
            else
            {
                // Shows an informative message through the shared GerenciadorMensagem instance; no
                // report is built.
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\n\n\n\n\n\n\n\n\n\n\r\r\r\r\rNão foi possível gerar o relatório.", EnumeradorTipoMensagem.INFORMATIVA);
            }
        }
        #endregion Implementaco do Relatorio

        #region Eventos

        /// <summary>
        /// Empty handler attached to the panel's Paint event in InitializeComponent.
        /// </summary>
        private void PnlTrabalho_Paint(object sender, PaintEventArgs e) { }
        #endregion Eventos

        #region codigo gerado pelo designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal and when it exists;
            // base.Dispose always runs afterward.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaSimuladorMediaFinanceira));
            this.sbBtnImprimir = new System.Windows.Forms.ToolStripButton();
            this.sbBtnSair = new System.Windows.Forms.ToolStripButton();
            this.controlSimulMediaFinan = new SimuladorMediaFinanceira();
            this.PnlTrabalho.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlTrabalho
            // 
            this.PnlTrabalho.Controls.Add(this.controlSimulMediaFinan);
            this.PnlTrabalho.Dock = System.Windows.Forms.DockStyle.None;
            this.PnlTrabalho.Location = new System.Drawing.Point(0, -1);
            this.PnlTrabalho.Size = new System.Drawing.Size(678, 666);
            this.PnlTrabalho.Workspace = this.controlSimulMediaFinan;
            this.PnlTrabalho.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.PnlTrabalho.ToolStripBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sbBtnImprimir,
            this.sbBtnSair});
            this.PnlTrabalho.ToolStripBase.Location = new System.Drawing.Point(0, 0);
            this.PnlTrabalho.ToolStripBase.Name = "_toolStripBase";
            this.PnlTrabalho.ToolStripBase.Size = new System.Drawing.Size(678, 71);
            this.PnlTrabalho.ToolStripBase.TabIndex = 0;
            this.PnlTrabalho.ToolStripBase.Text = "toolStrip1";
            this.PnlTrabalho.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlTrabalho_Paint);
            // 
            // sbBtnImprimir
            // 
            this.sbBtnImprimir.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbBtnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("sbBtnImprimir.Image")));
            this.sbBtnImprimir.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sbBtnImprimir.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbBtnImprimir.Name = "sbBtnImprimir";
            this.sbBtnImprimir.Size = new System.Drawing.Size(68, 68);
            this.sbBtnImprimir.Text = "Imprimir";
            // 
            // sbBtnSair
            // 
            this.sbBtnSair.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbBtnSair.Image = ((System.Drawing.Image)(resources.GetObject("sbBtnSair.Image")));
            this.sbBtnSair.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sbBtnSair.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbBtnSair.Name = "sbBtnSair";
            this.sbBtnSair.Size = new System.Drawing.Size(52, 68);
            this.sbBtnSair.Text = "Sair";
            // 
            // controlSimulMediaFinan
            // 
            this.controlSimulMediaFinan.Bloqueavel = false;
            this.controlSimulMediaFinan.ContaReceber = null;
            this.controlSimulMediaFinan.Controlador = null;
            this.controlSimulMediaFinan.DataMediaPagamentos = null;
            this.controlSimulMediaFinan.DataMediaVencimentos = null;
            this.controlSimulMediaFinan.DataSimulacao = "30/09/2014";
            this.controlSimulMediaFinan.DataVencimentoItem = null;
            this.controlSimulMediaFinan.DescricaoItem = "";
            this.controlSimulMediaFinan.DescricaoSimulacao = "";
            this.controlSimulMediaFinan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlSimulMediaFinan.Enter2Tab = true;
            this.controlSimulMediaFinan.GroupBoxGridMedia = null;
            this.controlSimulMediaFinan.Habilitado = true;
            this.controlSimulMediaFinan.IdentificadorSimulacao = "";
            this.controlSimulMediaFinan.ItensPagamento = null;
            this.controlSimulMediaFinan.ItensVencimento = null;
            this.controlSimulMediaFinan.JurosSimulacao = "";
            this.controlSimulMediaFinan.JurosVisualizacao = "";
            this.controlSimulMediaFinan.Location = new System.Drawing.Point(0, 71);
            this.controlSimulMediaFinan.MediaDiasPagamento = "";
            this.controlSimulMediaFinan.MediaDiasVencimento = "";
            this.controlSimulMediaFinan.MediaValorPagamento = "";
            this.controlSimulMediaFinan.MediaValorVencimento = "";
            this.controlSimulMediaFinan.Name = "controlSimulMediaFinan";
            this.controlSimulMediaFinan.NumeroItem = "";
            this.controlSimulMediaFinan.PainelBase = null;
            this.controlSimulMediaFinan.PrazoItem = "";
            this.controlSimulMediaFinan.Size = new System.Drawing.Size(678, 595);
            this.controlSimulMediaFinan.TabIndex = 1;
            this.controlSimulMediaFinan.TotalDiasSimulacao = "";
            this.controlSimulMediaFinan.ValorItem = "";
            this.controlSimulMediaFinan.ValorJurosAoDia = "";
            this.controlSimulMediaFinan.ValorJurosSimulacao = "";
            this.controlSimulMediaFinan.ValorTotalSimulacao = "";
            // 
            // TelaSimuladorMediaFinanceira
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 663);
            this.Enter2Tab = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TelaSimuladorMediaFinanceira";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ":: Simulador de média financeira";
            this.PnlTrabalho.ResumeLayout(false);
            this.PnlTrabalho.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
