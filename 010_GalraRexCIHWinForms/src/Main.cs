/*
 * Provides an order search screen that implements IPesquisaPedido on top of FormBaseWin.
 * InitializeComponent builds one work panel that holds the buttons, a text box and a toolbar, and
 * it wires the click handlers. One button opens a print preview of the orders-by-salesperson
 * report. Another creates a remote-service test controller and writes its string result into the
 * text box. The interface's search criteria, data source and status text are plain auto-properties
 * that store whatever a caller assigns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios;
using GalraRex.Controle.Controladores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.CIH_WinForms
{
    public class Main : FormBaseWin, IPesquisaPedido
    {
        
#pragma warning disable CA2213 // Disposable fields should be disposed
        /// <summary>
        /// These controls are disposed through the control tree, not one by one:
        /// InitializeComponent adds them to sbPainelDeTrabalho1 (and toolStripButton1 to its
        /// ToolStripBase), the panel is added to the form, and disposing a control also disposes
        /// its children.
        /// </summary>
        private System.Windows.Forms.Button button1;
#pragma warning restore CA2213 // Disposable fields should be disposed
#pragma warning disable CA2213 // Disposable fields should be disposed
        private System.Windows.Forms.Button button2;
#pragma warning restore CA2213 // Disposable fields should be disposed
#pragma warning disable CA2213 // Disposable fields should be disposed
        private System.Windows.Forms.Button button3;
#pragma warning restore CA2213 // Disposable fields should be disposed
#pragma warning disable CA2213 // Disposable fields should be disposed
        private SbPainelDeTrabalho sbPainelDeTrabalho1;
#pragma warning restore CA2213 // Disposable fields should be disposed
        /// <summary>
        /// InitializeComponent in this class never assigns a container here, so this stays null and
        /// the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
#pragma warning disable CA2213 // Disposable fields should be disposed
        private SbSimpleButton sbSimpleButton1;
#pragma warning restore CA2213 // Disposable fields should be disposed
#pragma warning disable CA2213 // Disposable fields should be disposed
        private SbTextEdit sbTextEdit1;
#pragma warning restore CA2213 // Disposable fields should be disposed
#pragma warning disable CA2213 // Disposable fields should be disposed
        private ToolStripButton toolStripButton1;
#pragma warning restore CA2213 // Disposable fields should be disposed
#pragma warning disable CA2213 // Disposable fields should be disposed
        private SbSimpleButton sbSimpleButton2;
#pragma warning restore CA2213 // Disposable fields should be disposed
        /// <summary>
        /// Each click on sbSimpleButton2 replaces this with a new controller, so only the most
        /// recent instance is kept.
        /// </summary>
        private IControladorTesteServicoRemoto _controlador;
        private IList<IPedido> listaPedidos;


        /// <summary>
        /// InitializeComponent must run first, because the click handlers dereference fields such
        /// as sbTextEdit1 and those are null until it runs.
        /// </summary>
        public Main()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Three parallel criteria sets, numbered 1 to 3, each pairing a filter kind with free
        /// text, a start and end date, an order situation and an order type; they hold values for
        /// the IPesquisaPedido contract.
        /// </summary>
        public EFiltrosPesquisa FiltroSelecionado1 { get; set; }
        public string CriterioTexto1 { get; set; }
        public DateTime CriterioDataInicial1 { get; set; }
        public DateTime CriterioDataFinal1 { get; set; }
        public ESituacaoPedido CriterioSituacao1 { get; set; }
        public ETipoPedido CriterioTipoPedido1 { get; set; }
        public EFiltrosPesquisa FiltroSelecionado2 { get; set; }
        public string CriterioTexto2 { get; set; }
        public DateTime CriterioDataInicial2 { get; set; }
        public DateTime CriterioDataFinal2 { get; set; }
        public ESituacaoPedido CriterioSituacao2 { get; set; }
        public ETipoPedido CriterioTipoPedido2 { get; set; }
        public EFiltrosPesquisa FiltroSelecionado3 { get; set; }
        public string CriterioTexto3 { get; set; }
        public DateTime CriterioDataInicial3 { get; set; }
        public DateTime CriterioDataFinal3 { get; set; }
        public ESituacaoPedido CriterioSituacao3 { get; set; }
        public ETipoPedido CriterioTipoPedido3 { get; set; }

        public IPedido ObtemResultado()
        {
            return null;
        }


        public IList<IPedido> ObtemResultados()
        {
            return null;
        }


        public void SelecionarPedido()
        {
        }


        public void PreencherSituacoes()
        {
        }


        public void ModoSelecaoMultipla(bool ativar)
        {
        }


        /// <summary>
        /// FonteDados is typed object, so a caller may assign any binding source; the form itself
        /// does not bind it to a control.
        /// </summary>
        public object FonteDados { get; set; }
        public string BarraStatus { get; set; }


        public IDictionary<EFiltrosPesquisa, ValoresPesquisa> ObtenhaCriteriosDaConsulta()
        {
            return null;
        }


        public void LimparConsultaPedido()
        {
        }


        private void button1_Click(object sender, EventArgs e)
        {
            
        }

        private void button2_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Writes the pressed key's code to the process console, which is only visible when the
        /// application has a console attached.
        /// </summary>
        private void OnKeyDownBarraFerramentas(object sender, KeyEventArgs e)
        {
            Console.WriteLine(e.KeyCode);
        }

        /// <summary>
        /// Each click builds a new report instance and opens DevExpress's print preview for it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            var relatorioPedidosPorVendedor = new RelatorioPedidosPorVendedor();
            relatorioPedidosPorVendedor.ShowPreview();
        }

        private void Main_KeyDown(object sender, KeyEventArgs e)
        {
            Console.WriteLine(e.KeyCode);
        }

        public void MostrarApenas(EFiltroPedidos filtroPedidos)
        {
        }


        public void ExecutaConsulta()
        {
        }


        public void Apresentar()
        {
        }


        public void SetFocusGrade()
        {
        }

        /// <summary>
        /// The remote call runs synchronously on the UI thread, so the form does not respond until
        /// ChamaServicoRemoto returns; whatever string it returns, including null, becomes the text
        /// box content.
        /// </summary>
        private void sbSimpleButton2_Click(object sender, EventArgs e)
        {
            _controlador = new ControladorTesteServicoRemoto();
            sbTextEdit1.Text = _controlador.ChamaServicoRemoto();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, meaning Dispose() was called
            // explicitly rather than during finalization, when managed objects must not be
            // touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call comes last so FormBaseWin and the Form chain can dispose the child
            // controls after the container is released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.sbPainelDeTrabalho1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbPainelDeTrabalho();
            this.sbSimpleButton2 = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbTextEdit1 = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbSimpleButton1 = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.sbPainelDeTrabalho1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(117, 64);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 37);
            this.button1.TabIndex = 0;
            this.button1.Text = "Exibir Relatorio";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(3, 67);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(108, 37);
            this.button2.TabIndex = 1;
            this.button2.Text = "Exibir Designer de Relatório";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(85, 107);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(108, 40);
            this.button3.TabIndex = 2;
            this.button3.Text = "Pedidos Por Vendedor";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // sbPainelDeTrabalho1
            // 
            this.sbPainelDeTrabalho1.Bloqueavel = true;
            this.sbPainelDeTrabalho1.Controls.Add(this.sbSimpleButton2);
            this.sbPainelDeTrabalho1.Controls.Add(this.sbTextEdit1);
            this.sbPainelDeTrabalho1.Controls.Add(this.sbSimpleButton1);
            this.sbPainelDeTrabalho1.Controls.Add(this.button3);
            this.sbPainelDeTrabalho1.Controls.Add(this.button1);
            this.sbPainelDeTrabalho1.Controls.Add(this.button2);
            this.sbPainelDeTrabalho1.ID = "50181654";
            this.sbPainelDeTrabalho1.Limpavel = false;
            this.sbPainelDeTrabalho1.Location = new System.Drawing.Point(0, 0);
            this.sbPainelDeTrabalho1.Marcado = false;
            this.sbPainelDeTrabalho1.Name = "sbPainelDeTrabalho1";
            this.sbPainelDeTrabalho1.Nome = "sbPainelDeTrabalho1";
            this.sbPainelDeTrabalho1.Size = new System.Drawing.Size(444, 274);
            this.sbPainelDeTrabalho1.TabIndex = 3;
            this.sbPainelDeTrabalho1.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.sbPainelDeTrabalho1.ToolStripBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.sbPainelDeTrabalho1.ToolStripBase.Location = new System.Drawing.Point(0, 0);
            this.sbPainelDeTrabalho1.ToolStripBase.Name = "_toolStripBase";
            this.sbPainelDeTrabalho1.ToolStripBase.Size = new System.Drawing.Size(444, 55);
            this.sbPainelDeTrabalho1.ToolStripBase.TabIndex = 0;
            this.sbPainelDeTrabalho1.ToolStripBase.Text = "toolStrip1";
            this.sbPainelDeTrabalho1.Valor = "";
            this.sbPainelDeTrabalho1.ValorInteiro = 0;
            this.sbPainelDeTrabalho1.ValorObjeto = "";
            this.sbPainelDeTrabalho1.Workspace = null;
            // 
            // sbSimpleButton2
            // 
            this.sbSimpleButton2.ID = "54015367";
            this.sbSimpleButton2.Limpavel = false;
            this.sbSimpleButton2.Location = new System.Drawing.Point(22, 170);
            this.sbSimpleButton2.Marcado = false;
            this.sbSimpleButton2.Name = "sbSimpleButton2";
            this.sbSimpleButton2.Nome = "sbSimpleButton2";
            this.sbSimpleButton2.Sabre.IndiceGlobalizacao = null;
            this.sbSimpleButton2.Size = new System.Drawing.Size(157, 23);
            this.sbSimpleButton2.TabIndex = 5;
            this.sbSimpleButton2.Text = "Testa Chamada Servico";
            this.sbSimpleButton2.UseVisualStyleBackColor = true;
            this.sbSimpleButton2.Valor = "Testa Chamada Servico";
            this.sbSimpleButton2.ValorInteiro = 0;
            this.sbSimpleButton2.ValorObjeto = "Testa Chamada Servico";
            this.sbSimpleButton2.Click += new System.EventHandler(this.sbSimpleButton2_Click);
            // 
            // sbTextEdit1
            // 
            this.sbTextEdit1.Conteudo = null;
            this.sbTextEdit1.Habilitavel = false;
            this.sbTextEdit1.ID = null;
            this.sbTextEdit1.Location = new System.Drawing.Point(231, 107);
            this.sbTextEdit1.Marcado = false;
            this.sbTextEdit1.Name = "sbTextEdit1";
            this.sbTextEdit1.Nome = "sbTextEdit1";
            this.sbTextEdit1.Size = new System.Drawing.Size(196, 20);
            this.sbTextEdit1.TabIndex = 4;
            this.sbTextEdit1.Valor = "";
            this.sbTextEdit1.ValorInteiro = 0;
            this.sbTextEdit1.ValorObjeto = null;
            // 
            // sbSimpleButton1
            // 
            this.sbSimpleButton1.ID = "4659750";
            this.sbSimpleButton1.Limpavel = false;
            this.sbSimpleButton1.Location = new System.Drawing.Point(242, 170);
            this.sbSimpleButton1.Marcado = false;
            this.sbSimpleButton1.Name = "sbSimpleButton1";
            this.sbSimpleButton1.Nome = "sbSimpleButton1";
            this.sbSimpleButton1.Sabre.IndiceGlobalizacao = null;
            this.sbSimpleButton1.Size = new System.Drawing.Size(75, 23);
            this.sbSimpleButton1.TabIndex = 3;
            this.sbSimpleButton1.Text = "sbSimpleButton1";
            this.sbSimpleButton1.UseVisualStyleBackColor = true;
            this.sbSimpleButton1.Valor = "sbSimpleButton1";
            this.sbSimpleButton1.ValorInteiro = 0;
            this.sbSimpleButton1.ValorObjeto = "sbSimpleButton1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 52);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 268);
            this.Controls.Add(this.sbPainelDeTrabalho1);
            this.Name = "Main";
            this.Text = "Main";
            this.sbPainelDeTrabalho1.ResumeLayout(false);
            this.sbPainelDeTrabalho1.PerformLayout();
            this.ResumeLayout(false);

        }

        public void MostrarSomente(EFiltroPedidos situacoes, EFiltroPedidos tiposPedido)
        {
        }

        #endregion
    }
}
