namespace GalraRex.CIH_WinForms.Estoque
{
    partial class TelaBalanco
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblQuintoBotao = new System.Windows.Forms.Label();
            this.lblQuartoBotao = new System.Windows.Forms.Label();
            this.lblSegundoBotao = new System.Windows.Forms.Label();
            this.lblTerceiroBotao = new System.Windows.Forms.Label();
            this.lblPrimeiroBotao = new System.Windows.Forms.Label();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.btnIniciar = new System.Windows.Forms.Button();
            this.painelAbado = new MetroFramework.Controls.MetroTabControl();
            this.tabDadosPrincipais = new MetroFramework.Controls.MetroTabPage();
            this.metroLabel13 = new MetroFramework.Controls.MetroLabel();
            this.cboFormaBalanco = new MetroFramework.Controls.MetroComboBox();
            this.gbContagem = new System.Windows.Forms.GroupBox();
            this.metroLabel19 = new MetroFramework.Controls.MetroLabel();
            this.btnAdicionar = new System.Windows.Forms.Button();
            this.gridContagens = new MetroFramework.Controls.MetroGrid();
            this.Objeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Responsavel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Descricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodigoContagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.txtCodigoUsuario = new System.Windows.Forms.TextBox();
            this.txtNomeUsuario = new System.Windows.Forms.TextBox();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.txtResponsavelBalanco = new System.Windows.Forms.TextBox();
            this.txtNomeResponsavelBalanco = new System.Windows.Forms.TextBox();
            this.txtDataConclusao = new System.Windows.Forms.DateTimePicker();
            this.txtDataInicial = new System.Windows.Forms.DateTimePicker();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblVersaoLayout = new MetroFramework.Controls.MetroLabel();
            this.metroLabel12 = new MetroFramework.Controls.MetroLabel();
            this.cboFormaAtualizacao = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel11 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoBalanco = new System.Windows.Forms.TextBox();
            this.txtDescricaoBalanco = new System.Windows.Forms.TextBox();
            this.tabContagem = new MetroFramework.Controls.MetroTabPage();
            this.lblContagem = new MetroFramework.Controls.MetroLabel();
            this.btnLogs = new System.Windows.Forms.Button();
            this.lblTotal = new MetroFramework.Controls.MetroLabel();
            this.lblTotalRastreabilidades = new MetroFramework.Controls.MetroLabel();
            this.txtEnderecoEstoque = new System.Windows.Forms.TextBox();
            this.txtDescricaoEndereco = new System.Windows.Forms.TextBox();
            this.metroLabel20 = new MetroFramework.Controls.MetroLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtCodigoProd = new System.Windows.Forms.TextBox();
            this.gridProdutosContagem = new MetroFramework.Controls.MetroGrid();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuantidadeAnterior = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuantidadeContada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblEnderecoEstoque = new MetroFramework.Controls.MetroLabel();
            this.lblRastreabilidade = new MetroFramework.Controls.MetroLabel();
            this.txtQuantidadeContada = new System.Windows.Forms.TextBox();
            this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
            this.txtUnidade = new System.Windows.Forms.TextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.txtDescricaoProduto = new System.Windows.Forms.TextBox();
            this.chkLancamentoAutomatico = new MetroFramework.Controls.MetroCheckBox();
            this.cboContagem = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel14 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel10 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoProduto = new System.Windows.Forms.TextBox();
            this.tabFechamento = new MetroFramework.Controls.MetroTabPage();
            this.pnlAguarde = new System.Windows.Forms.Panel();
            this.lblAguarde = new System.Windows.Forms.Label();
            this.gridFechamentoBalanco = new MetroFramework.Controls.MetroGrid();
            this.txtCampoPesquisa = new System.Windows.Forms.TextBox();
            this.cboCritério = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel18 = new MetroFramework.Controls.MetroLabel();
            this.cboPesquisarPor = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel17 = new MetroFramework.Controls.MetroLabel();
            this.chkZerarProdutos = new MetroFramework.Controls.MetroCheckBox();
            this.cboContagemFechamento = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel15 = new MetroFramework.Controls.MetroLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.painelAbado.SuspendLayout();
            this.tabDadosPrincipais.SuspendLayout();
            this.gbContagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridContagens)).BeginInit();
            this.tabContagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProdutosContagem)).BeginInit();
            this.tabFechamento.SuspendLayout();
            this.pnlAguarde.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFechamentoBalanco)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.panel1.Controls.Add(this.btnImprimir);
            this.panel1.Controls.Add(this.btnLimpar);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnSair);
            this.panel1.Controls.Add(this.btnSalvar);
            this.panel1.Controls.Add(this.btnCancelar);
            this.panel1.Controls.Add(this.btnPesquisar);
            this.panel1.Controls.Add(this.btnIniciar);
            this.panel1.Location = new System.Drawing.Point(2, 541);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1057, 73);
            this.panel1.TabIndex = 142;
            // 
            // btnImprimir
            // 
            this.btnImprimir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnImprimir.FlatAppearance.BorderSize = 0;
            this.btnImprimir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnImprimir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImprimir.ForeColor = System.Drawing.Color.White;
            this.btnImprimir.Location = new System.Drawing.Point(442, 0);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(80, 50);
            this.btnImprimir.TabIndex = 95;
            this.btnImprimir.Text = "Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnLimpar
            // 
            this.btnLimpar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnLimpar.FlatAppearance.BorderSize = 0;
            this.btnLimpar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnLimpar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnLimpar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLimpar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLimpar.ForeColor = System.Drawing.Color.White;
            this.btnLimpar.Location = new System.Drawing.Point(356, 0);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(80, 50);
            this.btnLimpar.TabIndex = 94;
            this.btnLimpar.Text = "Limpar";
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblQuintoBotao);
            this.panel2.Controls.Add(this.lblQuartoBotao);
            this.panel2.Controls.Add(this.lblSegundoBotao);
            this.panel2.Controls.Add(this.lblTerceiroBotao);
            this.panel2.Controls.Add(this.lblPrimeiroBotao);
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1054, 18);
            this.panel2.TabIndex = 88;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(529, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 94;
            this.label2.Text = " F7";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(440, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 93;
            this.label1.Text = "F6";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQuintoBotao
            // 
            this.lblQuintoBotao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblQuintoBotao.ForeColor = System.Drawing.Color.White;
            this.lblQuintoBotao.Location = new System.Drawing.Point(354, 1);
            this.lblQuintoBotao.Name = "lblQuintoBotao";
            this.lblQuintoBotao.Size = new System.Drawing.Size(80, 13);
            this.lblQuintoBotao.TabIndex = 92;
            this.lblQuintoBotao.Text = " F5";
            this.lblQuintoBotao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQuartoBotao
            // 
            this.lblQuartoBotao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblQuartoBotao.ForeColor = System.Drawing.Color.White;
            this.lblQuartoBotao.Location = new System.Drawing.Point(265, 1);
            this.lblQuartoBotao.Name = "lblQuartoBotao";
            this.lblQuartoBotao.Size = new System.Drawing.Size(80, 13);
            this.lblQuartoBotao.TabIndex = 90;
            this.lblQuartoBotao.Text = " F4";
            this.lblQuartoBotao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSegundoBotao
            // 
            this.lblSegundoBotao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblSegundoBotao.ForeColor = System.Drawing.Color.White;
            this.lblSegundoBotao.Location = new System.Drawing.Point(93, 1);
            this.lblSegundoBotao.Name = "lblSegundoBotao";
            this.lblSegundoBotao.Size = new System.Drawing.Size(80, 13);
            this.lblSegundoBotao.TabIndex = 5;
            this.lblSegundoBotao.Text = " F2";
            this.lblSegundoBotao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerceiroBotao
            // 
            this.lblTerceiroBotao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblTerceiroBotao.ForeColor = System.Drawing.Color.White;
            this.lblTerceiroBotao.Location = new System.Drawing.Point(179, 1);
            this.lblTerceiroBotao.Name = "lblTerceiroBotao";
            this.lblTerceiroBotao.Size = new System.Drawing.Size(80, 13);
            this.lblTerceiroBotao.TabIndex = 4;
            this.lblTerceiroBotao.Text = " F3";
            this.lblTerceiroBotao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrimeiroBotao
            // 
            this.lblPrimeiroBotao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblPrimeiroBotao.ForeColor = System.Drawing.Color.White;
            this.lblPrimeiroBotao.Location = new System.Drawing.Point(7, 1);
            this.lblPrimeiroBotao.Name = "lblPrimeiroBotao";
            this.lblPrimeiroBotao.Size = new System.Drawing.Size(80, 13);
            this.lblPrimeiroBotao.TabIndex = 3;
            this.lblPrimeiroBotao.Text = " F1";
            this.lblPrimeiroBotao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSair
            // 
            this.btnSair.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSair.FlatAppearance.BorderSize = 0;
            this.btnSair.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnSair.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSair.ForeColor = System.Drawing.Color.White;
            this.btnSair.Location = new System.Drawing.Point(529, 0);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(80, 50);
            this.btnSair.TabIndex = 93;
            this.btnSair.Text = "Sair";
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSalvar.FlatAppearance.BorderSize = 0;
            this.btnSalvar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnSalvar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalvar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(179, 0);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(80, 50);
            this.btnSalvar.TabIndex = 9;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.ForeColor = System.Drawing.Color.White;
            this.btnCancelar.Location = new System.Drawing.Point(93, 0);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 50);
            this.btnCancelar.TabIndex = 8;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnPesquisar.FlatAppearance.BorderSize = 0;
            this.btnPesquisar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnPesquisar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisar.ForeColor = System.Drawing.Color.White;
            this.btnPesquisar.Location = new System.Drawing.Point(7, 0);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(80, 50);
            this.btnPesquisar.TabIndex = 7;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // btnIniciar
            // 
            this.btnIniciar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnIniciar.FlatAppearance.BorderSize = 0;
            this.btnIniciar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnIniciar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.btnIniciar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIniciar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIniciar.ForeColor = System.Drawing.Color.White;
            this.btnIniciar.Location = new System.Drawing.Point(268, 0);
            this.btnIniciar.Name = "btnIniciar";
            this.btnIniciar.Size = new System.Drawing.Size(80, 50);
            this.btnIniciar.TabIndex = 91;
            this.btnIniciar.Text = "Iniciar";
            this.btnIniciar.UseVisualStyleBackColor = true;
            this.btnIniciar.Click += new System.EventHandler(this.btnIniciar_Click);
            // 
            // painelAbado
            // 
            this.painelAbado.Controls.Add(this.tabDadosPrincipais);
            this.painelAbado.Controls.Add(this.tabContagem);
            this.painelAbado.Controls.Add(this.tabFechamento);
            this.painelAbado.Location = new System.Drawing.Point(2, 63);
            this.painelAbado.Name = "painelAbado";
            this.painelAbado.SelectedIndex = 1;
            this.painelAbado.Size = new System.Drawing.Size(1048, 472);
            this.painelAbado.TabIndex = 143;
            this.painelAbado.UseSelectable = true;
            this.painelAbado.SelectedIndexChanged += new System.EventHandler(this.painelAbado_SelectedIndexChanged);
            this.painelAbado.Click += new System.EventHandler(this.painelAbado_Click);
            // 
            // tabDadosPrincipais
            // 
            this.tabDadosPrincipais.Controls.Add(this.metroLabel13);
            this.tabDadosPrincipais.Controls.Add(this.cboFormaBalanco);
            this.tabDadosPrincipais.Controls.Add(this.gbContagem);
            this.tabDadosPrincipais.Controls.Add(this.txtResponsavelBalanco);
            this.tabDadosPrincipais.Controls.Add(this.txtNomeResponsavelBalanco);
            this.tabDadosPrincipais.Controls.Add(this.txtDataConclusao);
            this.tabDadosPrincipais.Controls.Add(this.txtDataInicial);
            this.tabDadosPrincipais.Controls.Add(this.txtStatus);
            this.tabDadosPrincipais.Controls.Add(this.lblVersaoLayout);
            this.tabDadosPrincipais.Controls.Add(this.metroLabel12);
            this.tabDadosPrincipais.Controls.Add(this.cboFormaAtualizacao);
            this.tabDadosPrincipais.Controls.Add(this.metroLabel11);
            this.tabDadosPrincipais.Controls.Add(this.metroLabel4);
            this.tabDadosPrincipais.Controls.Add(this.metroLabel3);
            this.tabDadosPrincipais.Controls.Add(this.metroLabel2);
            this.tabDadosPrincipais.Controls.Add(this.metroLabel1);
            this.tabDadosPrincipais.Controls.Add(this.txtCodigoBalanco);
            this.tabDadosPrincipais.Controls.Add(this.txtDescricaoBalanco);
            this.tabDadosPrincipais.HorizontalScrollbarBarColor = true;
            this.tabDadosPrincipais.HorizontalScrollbarHighlightOnWheel = false;
            this.tabDadosPrincipais.HorizontalScrollbarSize = 10;
            this.tabDadosPrincipais.Location = new System.Drawing.Point(4, 38);
            this.tabDadosPrincipais.Name = "tabDadosPrincipais";
            this.tabDadosPrincipais.Size = new System.Drawing.Size(1040, 430);
            this.tabDadosPrincipais.TabIndex = 0;
            this.tabDadosPrincipais.Text = "Dados Principais";
            this.tabDadosPrincipais.VerticalScrollbarBarColor = true;
            this.tabDadosPrincipais.VerticalScrollbarHighlightOnWheel = false;
            this.tabDadosPrincipais.VerticalScrollbarSize = 10;
            // 
            // metroLabel13
            // 
            this.metroLabel13.AutoSize = true;
            this.metroLabel13.Location = new System.Drawing.Point(783, 66);
            this.metroLabel13.Name = "metroLabel13";
            this.metroLabel13.Size = new System.Drawing.Size(203, 19);
            this.metroLabel13.TabIndex = 102;
            this.metroLabel13.Text = "Forma de Realização do Balanço";
            // 
            // cboFormaBalanco
            // 
            this.cboFormaBalanco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFormaBalanco.FormattingEnabled = true;
            this.cboFormaBalanco.ItemHeight = 23;
            this.cboFormaBalanco.Items.AddRange(new object[] {
            "CNAB400",
            "CNAB240",
            "CRB643",
            "OUTRO"});
            this.cboFormaBalanco.Location = new System.Drawing.Point(785, 88);
            this.cboFormaBalanco.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboFormaBalanco.Name = "cboFormaBalanco";
            this.cboFormaBalanco.Size = new System.Drawing.Size(255, 29);
            this.cboFormaBalanco.TabIndex = 101;
            this.cboFormaBalanco.UseSelectable = true;
            // 
            // gbContagem
            // 
            this.gbContagem.BackColor = System.Drawing.SystemColors.HighlightText;
            this.gbContagem.Controls.Add(this.metroLabel19);
            this.gbContagem.Controls.Add(this.btnAdicionar);
            this.gbContagem.Controls.Add(this.gridContagens);
            this.gbContagem.Controls.Add(this.txtDescricao);
            this.gbContagem.Controls.Add(this.txtCodigoUsuario);
            this.gbContagem.Controls.Add(this.txtNomeUsuario);
            this.gbContagem.Controls.Add(this.metroLabel5);
            this.gbContagem.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gbContagem.Location = new System.Drawing.Point(3, 130);
            this.gbContagem.Margin = new System.Windows.Forms.Padding(2);
            this.gbContagem.Name = "gbContagem";
            this.gbContagem.Padding = new System.Windows.Forms.Padding(2);
            this.gbContagem.Size = new System.Drawing.Size(1042, 300);
            this.gbContagem.TabIndex = 100;
            this.gbContagem.TabStop = false;
            this.gbContagem.Text = "Contagem";
            // 
            // metroLabel19
            // 
            this.metroLabel19.AutoSize = true;
            this.metroLabel19.Location = new System.Drawing.Point(502, 15);
            this.metroLabel19.Name = "metroLabel19";
            this.metroLabel19.Size = new System.Drawing.Size(65, 19);
            this.metroLabel19.TabIndex = 107;
            this.metroLabel19.Text = "Descrição";
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.btnAdicionar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.btnAdicionar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdicionar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdicionar.ForeColor = System.Drawing.Color.White;
            this.btnAdicionar.Location = new System.Drawing.Point(1010, 37);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(27, 27);
            this.btnAdicionar.TabIndex = 106;
            this.btnAdicionar.Text = "+";
            this.btnAdicionar.UseVisualStyleBackColor = false;
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // gridContagens
            // 
            this.gridContagens.AllowUserToAddRows = false;
            this.gridContagens.AllowUserToDeleteRows = false;
            this.gridContagens.AllowUserToResizeRows = false;
            this.gridContagens.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridContagens.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridContagens.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridContagens.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridContagens.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridContagens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridContagens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Objeto,
            this.Codigo,
            this.Responsavel,
            this.Descricao,
            this.CodigoContagem});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridContagens.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridContagens.EnableHeadersVisualStyles = false;
            this.gridContagens.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridContagens.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridContagens.Location = new System.Drawing.Point(7, 72);
            this.gridContagens.Name = "gridContagens";
            this.gridContagens.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridContagens.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridContagens.RowHeadersWidth = 51;
            this.gridContagens.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridContagens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridContagens.Size = new System.Drawing.Size(1030, 223);
            this.gridContagens.TabIndex = 105;
            this.gridContagens.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridContagens_KeyDown);
            // 
            // Objeto
            // 
            this.Objeto.HeaderText = "Objeto";
            this.Objeto.MinimumWidth = 6;
            this.Objeto.Name = "Objeto";
            this.Objeto.Visible = false;
            this.Objeto.Width = 125;
            // 
            // Codigo
            // 
            this.Codigo.HeaderText = "Código";
            this.Codigo.MinimumWidth = 6;
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Width = 125;
            // 
            // Responsavel
            // 
            this.Responsavel.HeaderText = "Responsável pela Contagem";
            this.Responsavel.MinimumWidth = 6;
            this.Responsavel.Name = "Responsavel";
            this.Responsavel.ReadOnly = true;
            this.Responsavel.Width = 650;
            // 
            // Descricao
            // 
            this.Descricao.HeaderText = "Descrição";
            this.Descricao.MinimumWidth = 6;
            this.Descricao.Name = "Descricao";
            this.Descricao.ReadOnly = true;
            this.Descricao.Width = 650;
            // 
            // CodigoContagem
            // 
            this.CodigoContagem.HeaderText = "Contagem";
            this.CodigoContagem.MinimumWidth = 6;
            this.CodigoContagem.Name = "CodigoContagem";
            this.CodigoContagem.ReadOnly = true;
            this.CodigoContagem.Visible = false;
            this.CodigoContagem.Width = 125;
            // 
            // txtDescricao
            // 
            this.txtDescricao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricao.Location = new System.Drawing.Point(502, 37);
            this.txtDescricao.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(520, 27);
            this.txtDescricao.TabIndex = 104;
            this.txtDescricao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescricao_KeyPress);
            // 
            // txtCodigoUsuario
            // 
            this.txtCodigoUsuario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoUsuario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoUsuario.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoUsuario.Location = new System.Drawing.Point(7, 37);
            this.txtCodigoUsuario.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoUsuario.MaxLength = 16;
            this.txtCodigoUsuario.Name = "txtCodigoUsuario";
            this.txtCodigoUsuario.Size = new System.Drawing.Size(84, 27);
            this.txtCodigoUsuario.TabIndex = 102;
            this.txtCodigoUsuario.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoUsuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoUsuario_KeyPress);
            // 
            // txtNomeUsuario
            // 
            this.txtNomeUsuario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeUsuario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeUsuario.Enabled = false;
            this.txtNomeUsuario.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeUsuario.Location = new System.Drawing.Point(106, 37);
            this.txtNomeUsuario.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtNomeUsuario.MaxLength = 16;
            this.txtNomeUsuario.Name = "txtNomeUsuario";
            this.txtNomeUsuario.Size = new System.Drawing.Size(378, 27);
            this.txtNomeUsuario.TabIndex = 103;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(4, 15);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(175, 19);
            this.metroLabel5.TabIndex = 101;
            this.metroLabel5.Text = "Responsável pela Contagem";
            // 
            // txtResponsavelBalanco
            // 
            this.txtResponsavelBalanco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResponsavelBalanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtResponsavelBalanco.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResponsavelBalanco.Location = new System.Drawing.Point(10, 90);
            this.txtResponsavelBalanco.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtResponsavelBalanco.MaxLength = 16;
            this.txtResponsavelBalanco.Name = "txtResponsavelBalanco";
            this.txtResponsavelBalanco.Size = new System.Drawing.Size(84, 27);
            this.txtResponsavelBalanco.TabIndex = 98;
            this.txtResponsavelBalanco.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtResponsavelBalanco.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtResponsavelBalanco_KeyPress);
            // 
            // txtNomeResponsavelBalanco
            // 
            this.txtNomeResponsavelBalanco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeResponsavelBalanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNomeResponsavelBalanco.Enabled = false;
            this.txtNomeResponsavelBalanco.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeResponsavelBalanco.Location = new System.Drawing.Point(109, 90);
            this.txtNomeResponsavelBalanco.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtNomeResponsavelBalanco.Name = "txtNomeResponsavelBalanco";
            this.txtNomeResponsavelBalanco.Size = new System.Drawing.Size(461, 27);
            this.txtNomeResponsavelBalanco.TabIndex = 99;
            // 
            // txtDataConclusao
            // 
            this.txtDataConclusao.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txtDataConclusao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataConclusao.Location = new System.Drawing.Point(746, 32);
            this.txtDataConclusao.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDataConclusao.Name = "txtDataConclusao";
            this.txtDataConclusao.Size = new System.Drawing.Size(131, 30);
            this.txtDataConclusao.TabIndex = 97;
            // 
            // txtDataInicial
            // 
            this.txtDataInicial.Font = new System.Drawing.Font("Tahoma", 14F);
            this.txtDataInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtDataInicial.Location = new System.Drawing.Point(588, 32);
            this.txtDataInicial.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDataInicial.Name = "txtDataInicial";
            this.txtDataInicial.Size = new System.Drawing.Size(136, 30);
            this.txtDataInicial.TabIndex = 96;
            // 
            // txtStatus
            // 
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStatus.Enabled = false;
            this.txtStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(893, 35);
            this.txtStatus.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(147, 27);
            this.txtStatus.TabIndex = 93;
            // 
            // lblVersaoLayout
            // 
            this.lblVersaoLayout.AutoSize = true;
            this.lblVersaoLayout.Location = new System.Drawing.Point(893, 11);
            this.lblVersaoLayout.Name = "lblVersaoLayout";
            this.lblVersaoLayout.Size = new System.Drawing.Size(43, 19);
            this.lblVersaoLayout.TabIndex = 94;
            this.lblVersaoLayout.Text = "Status";
            // 
            // metroLabel12
            // 
            this.metroLabel12.AutoSize = true;
            this.metroLabel12.Location = new System.Drawing.Point(586, 66);
            this.metroLabel12.Name = "metroLabel12";
            this.metroLabel12.Size = new System.Drawing.Size(175, 19);
            this.metroLabel12.TabIndex = 81;
            this.metroLabel12.Text = "Forma de Atualização Saldo";
            // 
            // cboFormaAtualizacao
            // 
            this.cboFormaAtualizacao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFormaAtualizacao.FormattingEnabled = true;
            this.cboFormaAtualizacao.ItemHeight = 23;
            this.cboFormaAtualizacao.Items.AddRange(new object[] {
            "CNAB400",
            "CNAB240",
            "CRB643",
            "OUTRO"});
            this.cboFormaAtualizacao.Location = new System.Drawing.Point(588, 88);
            this.cboFormaAtualizacao.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboFormaAtualizacao.Name = "cboFormaAtualizacao";
            this.cboFormaAtualizacao.Size = new System.Drawing.Size(173, 29);
            this.cboFormaAtualizacao.TabIndex = 12;
            this.cboFormaAtualizacao.UseSelectable = true;
            // 
            // metroLabel11
            // 
            this.metroLabel11.AutoSize = true;
            this.metroLabel11.Location = new System.Drawing.Point(7, 72);
            this.metroLabel11.Name = "metroLabel11";
            this.metroLabel11.Size = new System.Drawing.Size(160, 19);
            this.metroLabel11.TabIndex = 79;
            this.metroLabel11.Text = "Responsável pelo Balanço";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(746, 11);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(119, 19);
            this.metroLabel4.TabIndex = 68;
            this.metroLabel4.Text = "Data de Conclusão";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(588, 11);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(89, 19);
            this.metroLabel3.TabIndex = 66;
            this.metroLabel3.Text = "Data de Início";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(109, 11);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(135, 19);
            this.metroLabel2.TabIndex = 64;
            this.metroLabel2.Text = "Descrição do Balanço";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(7, 11);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(53, 19);
            this.metroLabel1.TabIndex = 62;
            this.metroLabel1.Text = "Código";
            // 
            // txtCodigoBalanco
            // 
            this.txtCodigoBalanco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoBalanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoBalanco.Enabled = false;
            this.txtCodigoBalanco.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoBalanco.Location = new System.Drawing.Point(9, 35);
            this.txtCodigoBalanco.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoBalanco.MaxLength = 16;
            this.txtCodigoBalanco.Name = "txtCodigoBalanco";
            this.txtCodigoBalanco.Size = new System.Drawing.Size(85, 27);
            this.txtCodigoBalanco.TabIndex = 3;
            this.txtCodigoBalanco.Text = "0";
            this.txtCodigoBalanco.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDescricaoBalanco
            // 
            this.txtDescricaoBalanco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoBalanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoBalanco.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoBalanco.Location = new System.Drawing.Point(109, 35);
            this.txtDescricaoBalanco.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricaoBalanco.Name = "txtDescricaoBalanco";
            this.txtDescricaoBalanco.Size = new System.Drawing.Size(461, 27);
            this.txtDescricaoBalanco.TabIndex = 4;
            this.txtDescricaoBalanco.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescricaoBalanco_KeyPress);
            // 
            // tabContagem
            // 
            this.tabContagem.Controls.Add(this.lblContagem);
            this.tabContagem.Controls.Add(this.btnLogs);
            this.tabContagem.Controls.Add(this.lblTotal);
            this.tabContagem.Controls.Add(this.lblTotalRastreabilidades);
            this.tabContagem.Controls.Add(this.txtEnderecoEstoque);
            this.tabContagem.Controls.Add(this.txtDescricaoEndereco);
            this.tabContagem.Controls.Add(this.metroLabel20);
            this.tabContagem.Controls.Add(this.textBox1);
            this.tabContagem.Controls.Add(this.txtCodigoProd);
            this.tabContagem.Controls.Add(this.gridProdutosContagem);
            this.tabContagem.Controls.Add(this.lblEnderecoEstoque);
            this.tabContagem.Controls.Add(this.lblRastreabilidade);
            this.tabContagem.Controls.Add(this.txtQuantidadeContada);
            this.tabContagem.Controls.Add(this.metroLabel8);
            this.tabContagem.Controls.Add(this.txtUnidade);
            this.tabContagem.Controls.Add(this.metroLabel7);
            this.tabContagem.Controls.Add(this.metroLabel6);
            this.tabContagem.Controls.Add(this.txtDescricaoProduto);
            this.tabContagem.Controls.Add(this.chkLancamentoAutomatico);
            this.tabContagem.Controls.Add(this.cboContagem);
            this.tabContagem.Controls.Add(this.metroLabel14);
            this.tabContagem.Controls.Add(this.metroLabel10);
            this.tabContagem.Controls.Add(this.metroLabel9);
            this.tabContagem.Controls.Add(this.txtCodigoProduto);
            this.tabContagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.tabContagem.HorizontalScrollbarBarColor = true;
            this.tabContagem.HorizontalScrollbarHighlightOnWheel = false;
            this.tabContagem.HorizontalScrollbarSize = 10;
            this.tabContagem.Location = new System.Drawing.Point(4, 38);
            this.tabContagem.Name = "tabContagem";
            this.tabContagem.Size = new System.Drawing.Size(1040, 430);
            this.tabContagem.TabIndex = 1;
            this.tabContagem.Text = "Contagem/Produtos";
            this.tabContagem.VerticalScrollbarBarColor = true;
            this.tabContagem.VerticalScrollbarHighlightOnWheel = false;
            this.tabContagem.VerticalScrollbarSize = 10;
            this.tabContagem.Visible = false;
            // 
            // lblContagem
            // 
            this.lblContagem.AutoSize = true;
            this.lblContagem.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblContagem.Location = new System.Drawing.Point(835, 11);
            this.lblContagem.Name = "lblContagem";
            this.lblContagem.Size = new System.Drawing.Size(192, 19);
            this.lblContagem.TabIndex = 115;
            this.lblContagem.Text = "Manutenção das Contagens";
            // 
            // btnLogs
            // 
            this.btnLogs.BackColor = System.Drawing.Color.Snow;
            this.btnLogs.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnLogs.FlatAppearance.BorderSize = 0;
            this.btnLogs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightCoral;
            this.btnLogs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCoral;
            this.btnLogs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogs.ForeColor = System.Drawing.Color.Red;
            this.btnLogs.Location = new System.Drawing.Point(310, 403);
            this.btnLogs.Name = "btnLogs";
            this.btnLogs.Size = new System.Drawing.Size(80, 31);
            this.btnLogs.TabIndex = 114;
            this.btnLogs.Text = "Logs";
            this.btnLogs.UseVisualStyleBackColor = false;
            this.btnLogs.Click += new System.EventHandler(this.btnLogs_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(623, 411);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(16, 19);
            this.lblTotal.TabIndex = 113;
            this.lblTotal.Text = "0";
            // 
            // lblTotalRastreabilidades
            // 
            this.lblTotalRastreabilidades.AutoSize = true;
            this.lblTotalRastreabilidades.Location = new System.Drawing.Point(470, 411);
            this.lblTotalRastreabilidades.Name = "lblTotalRastreabilidades";
            this.lblTotalRastreabilidades.Size = new System.Drawing.Size(135, 19);
            this.lblTotalRastreabilidades.TabIndex = 112;
            this.lblTotalRastreabilidades.Text = "Total Rastreabilidades";
            // 
            // txtEnderecoEstoque
            // 
            this.txtEnderecoEstoque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEnderecoEstoque.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEnderecoEstoque.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEnderecoEstoque.Location = new System.Drawing.Point(3, 144);
            this.txtEnderecoEstoque.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtEnderecoEstoque.Name = "txtEnderecoEstoque";
            this.txtEnderecoEstoque.Size = new System.Drawing.Size(252, 27);
            this.txtEnderecoEstoque.TabIndex = 111;
            this.txtEnderecoEstoque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEnderecoEstoque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEnderecoEstoque_KeyPress);
            // 
            // txtDescricaoEndereco
            // 
            this.txtDescricaoEndereco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoEndereco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoEndereco.Enabled = false;
            this.txtDescricaoEndereco.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoEndereco.Location = new System.Drawing.Point(277, 144);
            this.txtDescricaoEndereco.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricaoEndereco.Name = "txtDescricaoEndereco";
            this.txtDescricaoEndereco.Size = new System.Drawing.Size(530, 27);
            this.txtDescricaoEndereco.TabIndex = 110;
            // 
            // metroLabel20
            // 
            this.metroLabel20.AutoSize = true;
            this.metroLabel20.Location = new System.Drawing.Point(45, 411);
            this.metroLabel20.Name = "metroLabel20";
            this.metroLabel20.Size = new System.Drawing.Size(166, 19);
            this.metroLabel20.TabIndex = 109;
            this.metroLabel20.Text = "Rastreabilidade Divergente";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Pink;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(17, 416);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(22, 11);
            this.textBox1.TabIndex = 108;
            // 
            // txtCodigoProd
            // 
            this.txtCodigoProd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoProd.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoProd.Enabled = false;
            this.txtCodigoProd.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoProd.Location = new System.Drawing.Point(277, 87);
            this.txtCodigoProd.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoProd.Name = "txtCodigoProd";
            this.txtCodigoProd.Size = new System.Drawing.Size(153, 27);
            this.txtCodigoProd.TabIndex = 107;
            this.txtCodigoProd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // gridProdutosContagem
            // 
            this.gridProdutosContagem.AllowUserToAddRows = false;
            this.gridProdutosContagem.AllowUserToDeleteRows = false;
            this.gridProdutosContagem.AllowUserToResizeRows = false;
            this.gridProdutosContagem.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridProdutosContagem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridProdutosContagem.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridProdutosContagem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridProdutosContagem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridProdutosContagem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridProdutosContagem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.Unidade,
            this.QuantidadeAnterior,
            this.QuantidadeContada});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridProdutosContagem.DefaultCellStyle = dataGridViewCellStyle5;
            this.gridProdutosContagem.EnableHeadersVisualStyles = false;
            this.gridProdutosContagem.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridProdutosContagem.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridProdutosContagem.Location = new System.Drawing.Point(7, 184);
            this.gridProdutosContagem.Name = "gridProdutosContagem";
            this.gridProdutosContagem.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridProdutosContagem.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridProdutosContagem.RowHeadersWidth = 51;
            this.gridProdutosContagem.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridProdutosContagem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridProdutosContagem.Size = new System.Drawing.Size(1032, 213);
            this.gridProdutosContagem.TabIndex = 106;
            this.gridProdutosContagem.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridProdutosContagem_CellContentDoubleClick);
            this.gridProdutosContagem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridProdutosContagem_KeyDown);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Objeto";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 125;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Código";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 125;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Descrição";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 6;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 500;
            // 
            // Unidade
            // 
            this.Unidade.HeaderText = "Unidade";
            this.Unidade.MinimumWidth = 6;
            this.Unidade.Name = "Unidade";
            this.Unidade.ReadOnly = true;
            this.Unidade.Width = 125;
            // 
            // QuantidadeAnterior
            // 
            this.QuantidadeAnterior.HeaderText = "Qtd. Anterior";
            this.QuantidadeAnterior.MinimumWidth = 6;
            this.QuantidadeAnterior.Name = "QuantidadeAnterior";
            this.QuantidadeAnterior.ReadOnly = true;
            this.QuantidadeAnterior.Width = 150;
            // 
            // QuantidadeContada
            // 
            this.QuantidadeContada.HeaderText = "Qtd. Contada";
            this.QuantidadeContada.MinimumWidth = 6;
            this.QuantidadeContada.Name = "QuantidadeContada";
            this.QuantidadeContada.ReadOnly = true;
            this.QuantidadeContada.Width = 150;
            // 
            // lblEnderecoEstoque
            // 
            this.lblEnderecoEstoque.AutoSize = true;
            this.lblEnderecoEstoque.Location = new System.Drawing.Point(866, 411);
            this.lblEnderecoEstoque.Name = "lblEnderecoEstoque";
            this.lblEnderecoEstoque.Size = new System.Drawing.Size(161, 19);
            this.lblEnderecoEstoque.TabIndex = 105;
            this.lblEnderecoEstoque.Text = "F9 - Endereço de Estoque";
            // 
            // lblRastreabilidade
            // 
            this.lblRastreabilidade.AutoSize = true;
            this.lblRastreabilidade.Location = new System.Drawing.Point(714, 411);
            this.lblRastreabilidade.Name = "lblRastreabilidade";
            this.lblRastreabilidade.Size = new System.Drawing.Size(127, 19);
            this.lblRastreabilidade.TabIndex = 104;
            this.lblRastreabilidade.Text = "F8 - Rastreabilidade";
            // 
            // txtQuantidadeContada
            // 
            this.txtQuantidadeContada.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuantidadeContada.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtQuantidadeContada.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuantidadeContada.Location = new System.Drawing.Point(840, 144);
            this.txtQuantidadeContada.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtQuantidadeContada.Name = "txtQuantidadeContada";
            this.txtQuantidadeContada.Size = new System.Drawing.Size(155, 27);
            this.txtQuantidadeContada.TabIndex = 103;
            this.txtQuantidadeContada.Text = "0,00";
            this.txtQuantidadeContada.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidadeContada.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuantidadeContada_KeyPress);
            // 
            // metroLabel8
            // 
            this.metroLabel8.AutoSize = true;
            this.metroLabel8.Location = new System.Drawing.Point(839, 124);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(78, 19);
            this.metroLabel8.TabIndex = 102;
            this.metroLabel8.Text = "Quantidade";
            // 
            // txtUnidade
            // 
            this.txtUnidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnidade.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUnidade.Enabled = false;
            this.txtUnidade.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnidade.Location = new System.Drawing.Point(840, 87);
            this.txtUnidade.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtUnidade.Name = "txtUnidade";
            this.txtUnidade.Size = new System.Drawing.Size(57, 27);
            this.txtUnidade.TabIndex = 100;
            this.txtUnidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.Location = new System.Drawing.Point(839, 68);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(58, 19);
            this.metroLabel7.TabIndex = 99;
            this.metroLabel7.Text = "Unidade";
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.Location = new System.Drawing.Point(3, 68);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(53, 19);
            this.metroLabel6.TabIndex = 98;
            this.metroLabel6.Text = "Código";
            // 
            // txtDescricaoProduto
            // 
            this.txtDescricaoProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescricaoProduto.Enabled = false;
            this.txtDescricaoProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoProduto.Location = new System.Drawing.Point(446, 87);
            this.txtDescricaoProduto.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtDescricaoProduto.Name = "txtDescricaoProduto";
            this.txtDescricaoProduto.Size = new System.Drawing.Size(361, 27);
            this.txtDescricaoProduto.TabIndex = 97;
            // 
            // chkLancamentoAutomatico
            // 
            this.chkLancamentoAutomatico.AutoSize = true;
            this.chkLancamentoAutomatico.Location = new System.Drawing.Point(839, 44);
            this.chkLancamentoAutomatico.Margin = new System.Windows.Forms.Padding(2);
            this.chkLancamentoAutomatico.Name = "chkLancamentoAutomatico";
            this.chkLancamentoAutomatico.Size = new System.Drawing.Size(155, 15);
            this.chkLancamentoAutomatico.TabIndex = 96;
            this.chkLancamentoAutomatico.Text = "Lançamento Automático";
            this.chkLancamentoAutomatico.UseSelectable = true;
            // 
            // cboContagem
            // 
            this.cboContagem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboContagem.FormattingEnabled = true;
            this.cboContagem.ItemHeight = 23;
            this.cboContagem.Location = new System.Drawing.Point(3, 30);
            this.cboContagem.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboContagem.Name = "cboContagem";
            this.cboContagem.Size = new System.Drawing.Size(804, 29);
            this.cboContagem.TabIndex = 73;
            this.cboContagem.UseSelectable = true;
            this.cboContagem.SelectedIndexChanged += new System.EventHandler(this.cboContagem_SelectedIndexChanged);
            // 
            // metroLabel14
            // 
            this.metroLabel14.AutoSize = true;
            this.metroLabel14.Location = new System.Drawing.Point(0, 124);
            this.metroLabel14.Name = "metroLabel14";
            this.metroLabel14.Size = new System.Drawing.Size(133, 19);
            this.metroLabel14.TabIndex = 70;
            this.metroLabel14.Text = "Endereço de Estoque";
            // 
            // metroLabel10
            // 
            this.metroLabel10.AutoSize = true;
            this.metroLabel10.Location = new System.Drawing.Point(301, 65);
            this.metroLabel10.Name = "metroLabel10";
            this.metroLabel10.Size = new System.Drawing.Size(57, 19);
            this.metroLabel10.TabIndex = 67;
            this.metroLabel10.Text = "Produto";
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.Location = new System.Drawing.Point(3, 11);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(71, 19);
            this.metroLabel9.TabIndex = 64;
            this.metroLabel9.Text = "Contagem";
            // 
            // txtCodigoProduto
            // 
            this.txtCodigoProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoProduto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCodigoProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoProduto.Location = new System.Drawing.Point(3, 87);
            this.txtCodigoProduto.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCodigoProduto.Name = "txtCodigoProduto";
            this.txtCodigoProduto.Size = new System.Drawing.Size(252, 27);
            this.txtCodigoProduto.TabIndex = 15;
            this.txtCodigoProduto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoProduto_KeyPress);
            // 
            // tabFechamento
            // 
            this.tabFechamento.Controls.Add(this.pnlAguarde);
            this.tabFechamento.Controls.Add(this.gridFechamentoBalanco);
            this.tabFechamento.Controls.Add(this.txtCampoPesquisa);
            this.tabFechamento.Controls.Add(this.cboCritério);
            this.tabFechamento.Controls.Add(this.metroLabel18);
            this.tabFechamento.Controls.Add(this.cboPesquisarPor);
            this.tabFechamento.Controls.Add(this.metroLabel17);
            this.tabFechamento.Controls.Add(this.chkZerarProdutos);
            this.tabFechamento.Controls.Add(this.cboContagemFechamento);
            this.tabFechamento.Controls.Add(this.metroLabel15);
            this.tabFechamento.HorizontalScrollbarBarColor = true;
            this.tabFechamento.HorizontalScrollbarHighlightOnWheel = false;
            this.tabFechamento.HorizontalScrollbarSize = 10;
            this.tabFechamento.Location = new System.Drawing.Point(4, 38);
            this.tabFechamento.Name = "tabFechamento";
            this.tabFechamento.Size = new System.Drawing.Size(1040, 430);
            this.tabFechamento.TabIndex = 2;
            this.tabFechamento.Text = "Fechamento";
            this.tabFechamento.VerticalScrollbarBarColor = true;
            this.tabFechamento.VerticalScrollbarHighlightOnWheel = false;
            this.tabFechamento.VerticalScrollbarSize = 10;
            this.tabFechamento.Visible = false;
            // 
            // pnlAguarde
            // 
            this.pnlAguarde.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.pnlAguarde.Controls.Add(this.lblAguarde);
            this.pnlAguarde.Location = new System.Drawing.Point(346, 148);
            this.pnlAguarde.Name = "pnlAguarde";
            this.pnlAguarde.Size = new System.Drawing.Size(356, 85);
            this.pnlAguarde.TabIndex = 109;
            this.pnlAguarde.Visible = false;
            // 
            // lblAguarde
            // 
            this.lblAguarde.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAguarde.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAguarde.ForeColor = System.Drawing.Color.White;
            this.lblAguarde.Location = new System.Drawing.Point(3, 20);
            this.lblAguarde.Name = "lblAguarde";
            this.lblAguarde.Size = new System.Drawing.Size(350, 44);
            this.lblAguarde.TabIndex = 1;
            this.lblAguarde.Text = "Finalizando o Balanço, aguarde...";
            this.lblAguarde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gridFechamentoBalanco
            // 
            this.gridFechamentoBalanco.AllowUserToAddRows = false;
            this.gridFechamentoBalanco.AllowUserToDeleteRows = false;
            this.gridFechamentoBalanco.AllowUserToResizeRows = false;
            this.gridFechamentoBalanco.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridFechamentoBalanco.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridFechamentoBalanco.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridFechamentoBalanco.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridFechamentoBalanco.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridFechamentoBalanco.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridFechamentoBalanco.DefaultCellStyle = dataGridViewCellStyle8;
            this.gridFechamentoBalanco.EnableHeadersVisualStyles = false;
            this.gridFechamentoBalanco.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridFechamentoBalanco.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridFechamentoBalanco.Location = new System.Drawing.Point(9, 128);
            this.gridFechamentoBalanco.Name = "gridFechamentoBalanco";
            this.gridFechamentoBalanco.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridFechamentoBalanco.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gridFechamentoBalanco.RowHeadersWidth = 51;
            this.gridFechamentoBalanco.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridFechamentoBalanco.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridFechamentoBalanco.Size = new System.Drawing.Size(1028, 299);
            this.gridFechamentoBalanco.TabIndex = 107;
            this.gridFechamentoBalanco.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFechamentoBalanco_CellContentClick);
            // 
            // txtCampoPesquisa
            // 
            this.txtCampoPesquisa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCampoPesquisa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCampoPesquisa.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCampoPesquisa.Location = new System.Drawing.Point(355, 89);
            this.txtCampoPesquisa.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.txtCampoPesquisa.MaxLength = 16;
            this.txtCampoPesquisa.Name = "txtCampoPesquisa";
            this.txtCampoPesquisa.Size = new System.Drawing.Size(682, 27);
            this.txtCampoPesquisa.TabIndex = 105;
            // 
            // cboCritério
            // 
            this.cboCritério.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCritério.FormattingEnabled = true;
            this.cboCritério.ItemHeight = 23;
            this.cboCritério.Location = new System.Drawing.Point(179, 89);
            this.cboCritério.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboCritério.Name = "cboCritério";
            this.cboCritério.Size = new System.Drawing.Size(152, 29);
            this.cboCritério.TabIndex = 101;
            this.cboCritério.UseSelectable = true;
            // 
            // metroLabel18
            // 
            this.metroLabel18.AutoSize = true;
            this.metroLabel18.Location = new System.Drawing.Point(179, 68);
            this.metroLabel18.Name = "metroLabel18";
            this.metroLabel18.Size = new System.Drawing.Size(53, 19);
            this.metroLabel18.TabIndex = 100;
            this.metroLabel18.Text = "Critério";
            // 
            // cboPesquisarPor
            // 
            this.cboPesquisarPor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboPesquisarPor.FormattingEnabled = true;
            this.cboPesquisarPor.ItemHeight = 23;
            this.cboPesquisarPor.Location = new System.Drawing.Point(6, 87);
            this.cboPesquisarPor.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboPesquisarPor.Name = "cboPesquisarPor";
            this.cboPesquisarPor.Size = new System.Drawing.Size(152, 29);
            this.cboPesquisarPor.TabIndex = 99;
            this.cboPesquisarPor.UseSelectable = true;
            // 
            // metroLabel17
            // 
            this.metroLabel17.AutoSize = true;
            this.metroLabel17.Location = new System.Drawing.Point(3, 68);
            this.metroLabel17.Name = "metroLabel17";
            this.metroLabel17.Size = new System.Drawing.Size(88, 19);
            this.metroLabel17.TabIndex = 98;
            this.metroLabel17.Text = "Pesquisar por";
            // 
            // chkZerarProdutos
            // 
            this.chkZerarProdutos.AutoSize = true;
            this.chkZerarProdutos.Location = new System.Drawing.Point(720, 44);
            this.chkZerarProdutos.Margin = new System.Windows.Forms.Padding(2);
            this.chkZerarProdutos.Name = "chkZerarProdutos";
            this.chkZerarProdutos.Size = new System.Drawing.Size(318, 15);
            this.chkZerarProdutos.TabIndex = 97;
            this.chkZerarProdutos.Text = "Zerar Estoque de Produtos que não estão nas contagens";
            this.chkZerarProdutos.UseSelectable = true;
            // 
            // cboContagemFechamento
            // 
            this.cboContagemFechamento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboContagemFechamento.FormattingEnabled = true;
            this.cboContagemFechamento.ItemHeight = 23;
            this.cboContagemFechamento.Items.AddRange(new object[] {
            "SOMAR TODAS AS CONTAGENS"});
            this.cboContagemFechamento.Location = new System.Drawing.Point(6, 30);
            this.cboContagemFechamento.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.cboContagemFechamento.Name = "cboContagemFechamento";
            this.cboContagemFechamento.Size = new System.Drawing.Size(697, 29);
            this.cboContagemFechamento.TabIndex = 75;
            this.cboContagemFechamento.UseSelectable = true;
            // 
            // metroLabel15
            // 
            this.metroLabel15.AutoSize = true;
            this.metroLabel15.Location = new System.Drawing.Point(3, 11);
            this.metroLabel15.Name = "metroLabel15";
            this.metroLabel15.Size = new System.Drawing.Size(245, 19);
            this.metroLabel15.TabIndex = 64;
            this.metroLabel15.Text = "Contagem para fechamento do balanço";
            // 
            // TelaBalanco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 614);
            this.Controls.Add(this.painelAbado);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "TelaBalanco";
            this.Text = "Balanço de Estoque";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.painelAbado.ResumeLayout(false);
            this.tabDadosPrincipais.ResumeLayout(false);
            this.tabDadosPrincipais.PerformLayout();
            this.gbContagem.ResumeLayout(false);
            this.gbContagem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridContagens)).EndInit();
            this.tabContagem.ResumeLayout(false);
            this.tabContagem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProdutosContagem)).EndInit();
            this.tabFechamento.ResumeLayout(false);
            this.tabFechamento.PerformLayout();
            this.pnlAguarde.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFechamentoBalanco)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblQuintoBotao;
        private System.Windows.Forms.Label lblQuartoBotao;
        private System.Windows.Forms.Label lblSegundoBotao;
        private System.Windows.Forms.Label lblTerceiroBotao;
        private System.Windows.Forms.Label lblPrimeiroBotao;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnPesquisar;
        private System.Windows.Forms.Button btnIniciar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnLimpar;
        private MetroFramework.Controls.MetroTabControl painelAbado;
        private MetroFramework.Controls.MetroTabPage tabDadosPrincipais;
        private System.Windows.Forms.GroupBox gbContagem;
        private System.Windows.Forms.Button btnAdicionar;
        private MetroFramework.Controls.MetroGrid gridContagens;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.TextBox txtCodigoUsuario;
        private System.Windows.Forms.TextBox txtNomeUsuario;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private System.Windows.Forms.TextBox txtResponsavelBalanco;
        private System.Windows.Forms.TextBox txtNomeResponsavelBalanco;
        private System.Windows.Forms.DateTimePicker txtDataConclusao;
        private System.Windows.Forms.DateTimePicker txtDataInicial;
        private System.Windows.Forms.TextBox txtStatus;
        private MetroFramework.Controls.MetroLabel lblVersaoLayout;
        private MetroFramework.Controls.MetroLabel metroLabel12;
        private MetroFramework.Controls.MetroComboBox cboFormaAtualizacao;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private System.Windows.Forms.TextBox txtCodigoBalanco;
        private System.Windows.Forms.TextBox txtDescricaoBalanco;
        private MetroFramework.Controls.MetroTabPage tabContagem;
        private MetroFramework.Controls.MetroLabel metroLabel14;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private System.Windows.Forms.TextBox txtCodigoProduto;
        private MetroFramework.Controls.MetroTabPage tabFechamento;
        private MetroFramework.Controls.MetroLabel metroLabel15;
        private MetroFramework.Controls.MetroLabel lblEnderecoEstoque;
        private MetroFramework.Controls.MetroLabel lblRastreabilidade;
        private System.Windows.Forms.TextBox txtQuantidadeContada;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private System.Windows.Forms.TextBox txtUnidade;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private System.Windows.Forms.TextBox txtDescricaoProduto;
        private MetroFramework.Controls.MetroCheckBox chkLancamentoAutomatico;
        private MetroFramework.Controls.MetroComboBox cboContagem;
        private MetroFramework.Controls.MetroGrid gridProdutosContagem;
        private MetroFramework.Controls.MetroComboBox cboCritério;
        private MetroFramework.Controls.MetroLabel metroLabel18;
        private MetroFramework.Controls.MetroComboBox cboPesquisarPor;
        private MetroFramework.Controls.MetroLabel metroLabel17;
        private MetroFramework.Controls.MetroCheckBox chkZerarProdutos;
        private MetroFramework.Controls.MetroComboBox cboContagemFechamento;
        private System.Windows.Forms.TextBox txtCampoPesquisa;
        private MetroFramework.Controls.MetroGrid gridFechamentoBalanco;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private MetroFramework.Controls.MetroLabel metroLabel19;
        private System.Windows.Forms.TextBox txtCodigoProd;
        private System.Windows.Forms.Panel pnlAguarde;
        private System.Windows.Forms.Label lblAguarde;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unidade;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuantidadeAnterior;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuantidadeContada;
        private System.Windows.Forms.DataGridViewTextBoxColumn Objeto;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Responsavel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Descricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodigoContagem;
        private System.Windows.Forms.TextBox textBox1;
        private MetroFramework.Controls.MetroLabel metroLabel20;
        private MetroFramework.Controls.MetroLabel metroLabel13;
        private MetroFramework.Controls.MetroComboBox cboFormaBalanco;
        private System.Windows.Forms.TextBox txtEnderecoEstoque;
        private System.Windows.Forms.TextBox txtDescricaoEndereco;
        private MetroFramework.Controls.MetroLabel lblTotalRastreabilidades;
        private MetroFramework.Controls.MetroLabel lblTotal;
        private System.Windows.Forms.Button btnLogs;
        private MetroFramework.Controls.MetroLabel lblContagem;
    }
}
