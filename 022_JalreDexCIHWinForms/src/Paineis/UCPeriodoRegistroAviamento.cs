/*
 * A panel that shows aviamento registration periods in a grid bound through a BindingSource and
 * passes the selected period to its controller. The caller fills the grid through ObtenhaGrade.
 * The binding source's CurrentChanged event, a row click and a grid double click all run one
 * handler, which copies the current row into the controller and sets the base panel to observation
 * status. The grid view is read-only and sorts by Codigo in descending order.
 */
namespace JalreDex.CIH_WinForms.Paineis
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using JalteTia.Apresentacao.Interfaces;
    using JalteTia.Apresentacao.Win;
    
    using JalreDex.Controle.Interfaces.Controladores;
    using JalreDex.Controle.Interfaces.CIH;
    using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

    public class UCPeriodoRegistroAviamento 
        : SbControleOperacoesBasicas, IPainelPeriodoRegistroAviamento
    {
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox gpbPeriodoRegistro;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtCodigo;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lblCodigo;
        private JalteTia.Apresentacao.Win.Controles.SbDateEdit txtDataTermino;
        private JalteTia.Apresentacao.Win.Controles.SbDateEdit txtDataInicio;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lblDataTermino;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lblDataInicio;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lblDescricao;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lblSituacao;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtDescricao;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtSituacao;
        private System.Windows.Forms.BindingSource bsPeriodoAviamento;
        private DevExpress.XtraGrid.GridControl gdcPeriodos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigo;
        private DevExpress.XtraGrid.Columns.GridColumn colInicio;
        private DevExpress.XtraGrid.Columns.GridColumn colTermino;
        private DevExpress.XtraGrid.Columns.GridColumn colNome;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpresa;
        private IContainer components = null;
        public UCPeriodoRegistroAviamento()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The getter uses an as cast, so it returns null until a list of IPeriodoRegistroAviamento
        /// is assigned, because the designer leaves the bare type as DataSource.
        /// </summary>
        public IList<IPeriodoRegistroAviamento> ObtenhaGrade 
        {
            get
            {
                return this.bsPeriodoAviamento.DataSource as IList<IPeriodoRegistroAviamento>;
            }
            set
            {
                // RefreshDataSource makes the grid redraw from the newly assigned list.
                this.bsPeriodoAviamento.DataSource = value;
                this.gdcPeriodos.RefreshDataSource();
            }
        }
        private void bsPeriodoAviamento_CurrentChanged(object sender, EventArgs e)
        {
            // If no controller is attached yet, there is nothing to update. Otherwise the
            // controller must implement IControladorPeriodoRegistroAviamento, and an empty list
            // sets its period to null.
            if (this.Controlador == null)
            {
                return;
            }

            (this.Controlador as IControladorPeriodoRegistroAviamento).PeriodoRegistroAviamento =
                this.bsPeriodoAviamento.Current as IPeriodoRegistroAviamento;
            this.PainelBase.StatusObservacao();
        }

        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // CurrentChanged does not fire when the user clicks the row that is already current,
            // so the click runs the handler again to push that row.
            this.bsPeriodoAviamento_CurrentChanged(sender, null);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns bsPeriodoAviamento, so this call also disposes the binding source.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpbPeriodoRegistro = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.txtSituacao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.lblSituacao = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtDescricao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.lblDescricao = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtDataTermino = new JalteTia.Apresentacao.Win.Controles.SbDateEdit();
            this.txtDataInicio = new JalteTia.Apresentacao.Win.Controles.SbDateEdit();
            this.lblDataTermino = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.lblDataInicio = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtCodigo = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.lblCodigo = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.bsPeriodoAviamento = new System.Windows.Forms.BindingSource(this.components);
            this.gdcPeriodos = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInicio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTermino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpresa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gpbPeriodoRegistro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPeriodoAviamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcPeriodos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbPeriodoRegistro
            // 
            this.gpbPeriodoRegistro.Bloqueavel = false;
            this.gpbPeriodoRegistro.Controls.Add(this.txtSituacao);
            this.gpbPeriodoRegistro.Controls.Add(this.lblSituacao);
            this.gpbPeriodoRegistro.Controls.Add(this.txtDescricao);
            this.gpbPeriodoRegistro.Controls.Add(this.lblDescricao);
            this.gpbPeriodoRegistro.Controls.Add(this.txtDataTermino);
            this.gpbPeriodoRegistro.Controls.Add(this.txtDataInicio);
            this.gpbPeriodoRegistro.Controls.Add(this.lblDataTermino);
            this.gpbPeriodoRegistro.Controls.Add(this.lblDataInicio);
            this.gpbPeriodoRegistro.Controls.Add(this.txtCodigo);
            this.gpbPeriodoRegistro.Controls.Add(this.lblCodigo);
            this.gpbPeriodoRegistro.Habilitavel = true;
            this.gpbPeriodoRegistro.ID = null;
            this.gpbPeriodoRegistro.Indice = null;
            this.gpbPeriodoRegistro.Location = new System.Drawing.Point(4, 4);
            this.gpbPeriodoRegistro.Marcado = false;
            this.gpbPeriodoRegistro.Name = "gpbPeriodoRegistro";
            this.gpbPeriodoRegistro.Nome = "gpbPeriodoRegistro";
            this.gpbPeriodoRegistro.Sabre.IndiceGlobalizacao = null;
            this.gpbPeriodoRegistro.Size = new System.Drawing.Size(392, 124);
            this.gpbPeriodoRegistro.TabIndex = 0;
            this.gpbPeriodoRegistro.TabStop = false;
            this.gpbPeriodoRegistro.Text = "Período Registro";
            this.gpbPeriodoRegistro.Valor = "Período Registro";
            this.gpbPeriodoRegistro.ValorInteiro = 0;
            // 
            // txtSituacao
            // 
            this.txtSituacao.Conteudo = null;
            this.txtSituacao.Enabled = false;
            this.txtSituacao.Habilitavel = false;
            this.txtSituacao.ID = null;
            this.txtSituacao.Location = new System.Drawing.Point(277, 37);
            this.txtSituacao.Marcado = false;
            this.txtSituacao.Name = "txtSituacao";
            this.txtSituacao.Nome = "txtSituacao";
            this.txtSituacao.Size = new System.Drawing.Size(102, 20);
            this.txtSituacao.TabIndex = 9;
            this.txtSituacao.Valor = "";
            this.txtSituacao.ValorInteiro = 0;
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.ID = null;
            this.lblSituacao.Indice = "45";
            this.lblSituacao.Location = new System.Drawing.Point(274, 20);
            this.lblSituacao.Marcado = false;
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Nome = "lblSituacao";
            this.lblSituacao.Sabre.IndiceGlobalizacao = "45";
            this.lblSituacao.Size = new System.Drawing.Size(49, 13);
            this.lblSituacao.TabIndex = 8;
            this.lblSituacao.Text = "Situação";
            this.lblSituacao.Valor = "Situação";
            this.lblSituacao.ValorInteiro = 0;
            // 
            // txtDescricao
            // 
            this.txtDescricao.Conteudo = null;
            this.txtDescricao.ID = null;
            this.txtDescricao.Location = new System.Drawing.Point(10, 90);
            this.txtDescricao.Marcado = false;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Nome = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(369, 20);
            this.txtDescricao.TabIndex = 7;
            this.txtDescricao.Valor = "";
            this.txtDescricao.ValorInteiro = 0;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.ID = null;
            this.lblDescricao.Indice = "0";
            this.lblDescricao.Location = new System.Drawing.Point(7, 73);
            this.lblDescricao.Marcado = false;
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Nome = "lblDescricao";
            this.lblDescricao.Sabre.IndiceGlobalizacao = "0";
            this.lblDescricao.Size = new System.Drawing.Size(55, 13);
            this.lblDescricao.TabIndex = 6;
            this.lblDescricao.Text = "Descrição";
            this.lblDescricao.Valor = "Descrição";
            this.lblDescricao.ValorInteiro = 0;
            // 
            // txtDataTermino
            // 
            this.txtDataTermino.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataTermino.Habilitado = true;
            this.txtDataTermino.ID = null;
            this.txtDataTermino.Location = new System.Drawing.Point(182, 37);
            this.txtDataTermino.Marcado = false;
            this.txtDataTermino.Name = "txtDataTermino";
            this.txtDataTermino.Nome = "txtDataTermino";
            this.txtDataTermino.Size = new System.Drawing.Size(82, 20);
            this.txtDataTermino.TabIndex = 5;
            this.txtDataTermino.Valor = "24/02/2012";
            this.txtDataTermino.ValorInteiro = 0;
            this.txtDataTermino.Value = new System.DateTime(2012, 2, 24, 0, 0, 0, 0);
            // 
            // txtDataInicio
            // 
            this.txtDataInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataInicio.Habilitado = true;
            this.txtDataInicio.ID = null;
            this.txtDataInicio.Location = new System.Drawing.Point(79, 37);
            this.txtDataInicio.Marcado = false;
            this.txtDataInicio.Name = "txtDataInicio";
            this.txtDataInicio.Nome = "txtDataInicio";
            this.txtDataInicio.Size = new System.Drawing.Size(86, 20);
            this.txtDataInicio.TabIndex = 4;
            this.txtDataInicio.Valor = "24/02/2012";
            this.txtDataInicio.ValorInteiro = 0;
            this.txtDataInicio.Value = new System.DateTime(2012, 2, 24, 0, 0, 0, 0);
            // 
            // lblDataTermino
            // 
            this.lblDataTermino.AutoSize = true;
            this.lblDataTermino.ID = null;
            this.lblDataTermino.Indice = "15";
            this.lblDataTermino.Location = new System.Drawing.Point(179, 20);
            this.lblDataTermino.Marcado = false;
            this.lblDataTermino.Name = "lblDataTermino";
            this.lblDataTermino.Nome = "lblDataTermino";
            this.lblDataTermino.Sabre.IndiceGlobalizacao = "15";
            this.lblDataTermino.Size = new System.Drawing.Size(45, 13);
            this.lblDataTermino.TabIndex = 3;
            this.lblDataTermino.Text = "Término";
            this.lblDataTermino.Valor = "Término";
            this.lblDataTermino.ValorInteiro = 0;
            // 
            // lblDataInicio
            // 
            this.lblDataInicio.AutoSize = true;
            this.lblDataInicio.ID = null;
            this.lblDataInicio.Indice = "14";
            this.lblDataInicio.Location = new System.Drawing.Point(76, 20);
            this.lblDataInicio.Marcado = false;
            this.lblDataInicio.Name = "lblDataInicio";
            this.lblDataInicio.Nome = "lblDataInicio";
            this.lblDataInicio.Sabre.IndiceGlobalizacao = "14";
            this.lblDataInicio.Size = new System.Drawing.Size(34, 13);
            this.lblDataInicio.TabIndex = 2;
            this.lblDataInicio.Text = "Início";
            this.lblDataInicio.Valor = "Início";
            this.lblDataInicio.ValorInteiro = 0;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Conteudo = null;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.Habilitavel = false;
            this.txtCodigo.ID = null;
            this.txtCodigo.Location = new System.Drawing.Point(10, 37);
            this.txtCodigo.Marcado = false;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Nome = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(47, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Valor = "";
            this.txtCodigo.ValorInteiro = 0;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.ID = null;
            this.lblCodigo.Indice = "8";
            this.lblCodigo.Location = new System.Drawing.Point(7, 20);
            this.lblCodigo.Marcado = false;
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Nome = "lblCodigo";
            this.lblCodigo.Sabre.IndiceGlobalizacao = "8";
            this.lblCodigo.Size = new System.Drawing.Size(40, 13);
            this.lblCodigo.TabIndex = 0;
            this.lblCodigo.Text = "Código";
            this.lblCodigo.Valor = "Código";
            this.lblCodigo.ValorInteiro = 0;
            // 
            // bsPeriodoAviamento
            // 
            this.bsPeriodoAviamento.DataSource = typeof(JalreDex.PrototipoCriador.Interfaces.DominioProblema.IPeriodoRegistroAviamento);
            this.bsPeriodoAviamento.CurrentChanged += new System.EventHandler(this.bsPeriodoAviamento_CurrentChanged);
            // 
            // gdcPeriodos
            // 
            this.gdcPeriodos.DataSource = this.bsPeriodoAviamento;
            this.gdcPeriodos.Location = new System.Drawing.Point(4, 134);
            this.gdcPeriodos.MainView = this.gridView1;
            this.gdcPeriodos.Name = "gdcPeriodos";
            this.gdcPeriodos.Size = new System.Drawing.Size(392, 150);
            this.gdcPeriodos.TabIndex = 1;
            this.gdcPeriodos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            this.gdcPeriodos.DoubleClick += new System.EventHandler(this.bsPeriodoAviamento_CurrentChanged);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigo,
            this.colInicio,
            this.colTermino,
            this.colNome,
            this.colStatus,
            this.colEmpresa});
            this.gridView1.GridControl = this.gdcPeriodos;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCodigo, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView1_RowClick);
            // 
            // colCodigo
            // 
            this.colCodigo.Caption = "Codigo";
            this.colCodigo.FieldName = "Codigo";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colCodigo.Visible = true;
            this.colCodigo.VisibleIndex = 0;
            // 
            // colInicio
            // 
            this.colInicio.Caption = "Inicio";
            this.colInicio.FieldName = "Inicio";
            this.colInicio.Name = "colInicio";
            this.colInicio.Visible = true;
            this.colInicio.VisibleIndex = 1;
            // 
            // colTermino
            // 
            this.colTermino.Caption = "Termino";
            this.colTermino.FieldName = "Termino";
            this.colTermino.Name = "colTermino";
            this.colTermino.Visible = true;
            this.colTermino.VisibleIndex = 2;
            // 
            // colNome
            // 
            this.colNome.Caption = "Nome";
            this.colNome.FieldName = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.Visible = true;
            this.colNome.VisibleIndex = 3;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 4;
            // 
            // colEmpresa
            // 
            this.colEmpresa.Caption = "Empresa";
            this.colEmpresa.FieldName = "Empresa";
            this.colEmpresa.Name = "colEmpresa";
            this.colEmpresa.Visible = true;
            this.colEmpresa.VisibleIndex = 5;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gdcPeriodos;
            this.gridView2.Name = "gridView2";
            // 
            // UCPeriodoRegistroAviamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdcPeriodos);
            this.Controls.Add(this.gpbPeriodoRegistro);
            this.Name = "UCPeriodoRegistroAviamento";
            this.Size = new System.Drawing.Size(401, 296);
            this.gpbPeriodoRegistro.ResumeLayout(false);
            this.gpbPeriodoRegistro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPeriodoAviamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdcPeriodos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }
   }
}
