namespace JalreDex.CIH_WinForms
{
    partial class WizardReceituario
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardReceituario));
            this.btnPróximo = new System.Windows.Forms.Button();
            this.btnAnterior = new System.Windows.Forms.Button();
            this.grbPrescritorPaciente = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtNomePrescritor = new System.Windows.Forms.TextBox();
            this.txtCodigoPrescritor = new System.Windows.Forms.TextBox();
            this.btnPesquisaPrescritor = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtNomePaciente = new System.Windows.Forms.TextBox();
            this.txtCodigoPaciente = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnPesquisaPaciente = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.grbPrescricao = new System.Windows.Forms.GroupBox();
            this.ctrlDadosPrescricao = new JalreDex.CIH_WinForms.CadastroPrescricao();
            this.grbLaboratorio = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtNomeLaboratorio = new System.Windows.Forms.TextBox();
            this.txtCodigoLaboratorio = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPesquisaLaboratorio = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDescricaoServico = new System.Windows.Forms.TextBox();
            this.mtxtDataPrevisao = new System.Windows.Forms.MaskedTextBox();
            this.mtxtDataEnvio = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.pnlAnteriorProximo = new System.Windows.Forms.Panel();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.tabResumo = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grbProduto = new System.Windows.Forms.GroupBox();
            this.txtCodigoProduto = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDescricaoProduto = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grbPrescritorPaciente.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grbPrescricao.SuspendLayout();
            this.grbLaboratorio.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlAnteriorProximo.SuspendLayout();
            this.tabResumo.SuspendLayout();
            this.grbProduto.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPróximo
            // 
            this.btnPróximo.Location = new System.Drawing.Point(486, 3);
            this.btnPróximo.Name = "btnPróximo";
            this.btnPróximo.Size = new System.Drawing.Size(75, 21);
            this.btnPróximo.TabIndex = 0;
            this.btnPróximo.Text = "Próximo >";
            this.btnPróximo.UseVisualStyleBackColor = true;
            this.btnPróximo.Click += new System.EventHandler(this.btnPróximo_Click);
            // 
            // btnAnterior
            // 
            this.btnAnterior.Location = new System.Drawing.Point(405, 3);
            this.btnAnterior.Name = "btnAnterior";
            this.btnAnterior.Size = new System.Drawing.Size(75, 21);
            this.btnAnterior.TabIndex = 1;
            this.btnAnterior.Text = "< Anterior";
            this.btnAnterior.UseVisualStyleBackColor = true;
            this.btnAnterior.Click += new System.EventHandler(this.btnAnterior_Click);
            // 
            // grbPrescritorPaciente
            // 
            this.grbPrescritorPaciente.Controls.Add(this.groupBox2);
            this.grbPrescritorPaciente.Controls.Add(this.groupBox3);
            this.grbPrescritorPaciente.Location = new System.Drawing.Point(1, 65);
            this.grbPrescritorPaciente.Name = "grbPrescritorPaciente";
            this.grbPrescritorPaciente.Size = new System.Drawing.Size(574, 151);
            this.grbPrescritorPaciente.TabIndex = 2;
            this.grbPrescritorPaciente.TabStop = false;
            this.grbPrescritorPaciente.Text = "Médico / Paciente";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtNomePrescritor);
            this.groupBox2.Controls.Add(this.txtCodigoPrescritor);
            this.groupBox2.Controls.Add(this.btnPesquisaPrescritor);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(6, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(562, 60);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Médico";
            // 
            // txtNomePrescritor
            // 
            this.txtNomePrescritor.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomePrescritor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomePrescritor.Location = new System.Drawing.Point(101, 32);
            this.txtNomePrescritor.Name = "txtNomePrescritor";
            this.txtNomePrescritor.ReadOnly = true;
            this.txtNomePrescritor.Size = new System.Drawing.Size(455, 20);
            this.txtNomePrescritor.TabIndex = 5;
            // 
            // txtCodigoPrescritor
            // 
            this.txtCodigoPrescritor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoPrescritor.Location = new System.Drawing.Point(9, 32);
            this.txtCodigoPrescritor.Name = "txtCodigoPrescritor";
            this.txtCodigoPrescritor.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoPrescritor.TabIndex = 1;
            this.txtCodigoPrescritor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Codigo_KeyPress);
            // 
            // btnPesquisaPrescritor
            // 
            this.btnPesquisaPrescritor.AutoSize = true;
            this.btnPesquisaPrescritor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPesquisaPrescritor.FlatAppearance.BorderSize = 0;
            this.btnPesquisaPrescritor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisaPrescritor.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Pesquisa;
            this.btnPesquisaPrescritor.Location = new System.Drawing.Point(73, 29);
            this.btnPesquisaPrescritor.Name = "btnPesquisaPrescritor";
            this.btnPesquisaPrescritor.Size = new System.Drawing.Size(22, 22);
            this.btnPesquisaPrescritor.TabIndex = 2;
            this.btnPesquisaPrescritor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPesquisaPrescritor.UseVisualStyleBackColor = true;
            this.btnPesquisaPrescritor.Click += new System.EventHandler(this.btnPesquisaPrescritor_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(98, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Nome";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Código";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtNomePaciente);
            this.groupBox3.Controls.Add(this.txtCodigoPaciente);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.btnPesquisaPaciente);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(6, 85);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(562, 60);
            this.groupBox3.TabIndex = 30;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Paciente";
            // 
            // txtNomePaciente
            // 
            this.txtNomePaciente.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomePaciente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomePaciente.Location = new System.Drawing.Point(101, 32);
            this.txtNomePaciente.Name = "txtNomePaciente";
            this.txtNomePaciente.ReadOnly = true;
            this.txtNomePaciente.Size = new System.Drawing.Size(455, 20);
            this.txtNomePaciente.TabIndex = 27;
            // 
            // txtCodigoPaciente
            // 
            this.txtCodigoPaciente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoPaciente.Location = new System.Drawing.Point(8, 32);
            this.txtCodigoPaciente.Name = "txtCodigoPaciente";
            this.txtCodigoPaciente.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoPaciente.TabIndex = 3;
            this.txtCodigoPaciente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Codigo_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Código";
            // 
            // btnPesquisaPaciente
            // 
            this.btnPesquisaPaciente.AutoSize = true;
            this.btnPesquisaPaciente.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPesquisaPaciente.FlatAppearance.BorderSize = 0;
            this.btnPesquisaPaciente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisaPaciente.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Pesquisa;
            this.btnPesquisaPaciente.Location = new System.Drawing.Point(73, 29);
            this.btnPesquisaPaciente.Name = "btnPesquisaPaciente";
            this.btnPesquisaPaciente.Size = new System.Drawing.Size(22, 22);
            this.btnPesquisaPaciente.TabIndex = 4;
            this.btnPesquisaPaciente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPesquisaPaciente.UseVisualStyleBackColor = true;
            this.btnPesquisaPaciente.Click += new System.EventHandler(this.btnPesquisaPaciente_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(98, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Nome";
            // 
            // grbPrescricao
            // 
            this.grbPrescricao.Controls.Add(this.ctrlDadosPrescricao);
            this.grbPrescricao.Location = new System.Drawing.Point(1, 216);
            this.grbPrescricao.Name = "grbPrescricao";
            this.grbPrescricao.Size = new System.Drawing.Size(574, 244);
            this.grbPrescricao.TabIndex = 9;
            this.grbPrescricao.TabStop = false;
            this.grbPrescricao.Text = "Prescricao";
            // 
            // ctrlDadosPrescricao
            // 
            this.ctrlDadosPrescricao.Data = "  /  /";
            this.ctrlDadosPrescricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDadosPrescricao.FonteArmacao = ((JalreDex.PrototipoCriador.Uteis.Enumeradores.EFonteArmacao)(resources.GetObject("ctrlDadosPrescricao.FonteArmacao")));
            this.ctrlDadosPrescricao.HeLenteDeContato = false;
            this.ctrlDadosPrescricao.HeLenteOftalmica = true;
            this.ctrlDadosPrescricao.Location = new System.Drawing.Point(3, 16);
            this.ctrlDadosPrescricao.LongeODalt = " ";
            this.ctrlDadosPrescricao.LongeODcil = " ";
            this.ctrlDadosPrescricao.LongeODcurva = "";
            this.ctrlDadosPrescricao.LongeODdiametro = "";
            this.ctrlDadosPrescricao.LongeODdnp = " ";
            this.ctrlDadosPrescricao.LongeODeixo = " ";
            this.ctrlDadosPrescricao.LongeODesf = " ";
            this.ctrlDadosPrescricao.LongeOEalt = " ";
            this.ctrlDadosPrescricao.LongeOEcil = " ";
            this.ctrlDadosPrescricao.LongeOEcurva = "";
            this.ctrlDadosPrescricao.LongeOEdiametro = "";
            this.ctrlDadosPrescricao.LongeOEdnp = " ";
            this.ctrlDadosPrescricao.LongeOEeixo = " ";
            this.ctrlDadosPrescricao.LongeOEesf = " ";
            this.ctrlDadosPrescricao.Name = "ctrlDadosPrescricao";
            this.ctrlDadosPrescricao.PertoODAdicao = "";
            this.ctrlDadosPrescricao.PertoODalt = "";
            this.ctrlDadosPrescricao.PertoODcil = "";
            this.ctrlDadosPrescricao.PertoODcurva = "";
            this.ctrlDadosPrescricao.PertoODdiametro = "";
            this.ctrlDadosPrescricao.PertoODdnp = "";
            this.ctrlDadosPrescricao.PertoODeixo = "";
            this.ctrlDadosPrescricao.PertoODesf = "";
            this.ctrlDadosPrescricao.PertoOEAdicao = "";
            this.ctrlDadosPrescricao.PertoOEalt = "";
            this.ctrlDadosPrescricao.PertoOEcil = "";
            this.ctrlDadosPrescricao.PertoOEcurva = "";
            this.ctrlDadosPrescricao.PertoOEdiametro = "";
            this.ctrlDadosPrescricao.PertoOEdnp = "";
            this.ctrlDadosPrescricao.PertoOEeixo = "";
            this.ctrlDadosPrescricao.PertoOEesf = "";
            this.ctrlDadosPrescricao.Size = new System.Drawing.Size(568, 225);
            this.ctrlDadosPrescricao.TabIndex = 0;
            // 
            // grbLaboratorio
            // 
            this.grbLaboratorio.Controls.Add(this.groupBox4);
            this.grbLaboratorio.Controls.Add(this.groupBox1);
            this.grbLaboratorio.Location = new System.Drawing.Point(1, 463);
            this.grbLaboratorio.Name = "grbLaboratorio";
            this.grbLaboratorio.Size = new System.Drawing.Size(574, 190);
            this.grbLaboratorio.TabIndex = 8;
            this.grbLaboratorio.TabStop = false;
            this.grbLaboratorio.Text = "Laboratório / Serviço";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtNomeLaboratorio);
            this.groupBox4.Controls.Add(this.txtCodigoLaboratorio);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.btnPesquisaLaboratorio);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Location = new System.Drawing.Point(6, 14);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(562, 68);
            this.groupBox4.TabIndex = 43;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Laboratório";
            // 
            // txtNomeLaboratorio
            // 
            this.txtNomeLaboratorio.BackColor = System.Drawing.SystemColors.Window;
            this.txtNomeLaboratorio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeLaboratorio.Location = new System.Drawing.Point(101, 33);
            this.txtNomeLaboratorio.Name = "txtNomeLaboratorio";
            this.txtNomeLaboratorio.ReadOnly = true;
            this.txtNomeLaboratorio.Size = new System.Drawing.Size(455, 20);
            this.txtNomeLaboratorio.TabIndex = 31;
            // 
            // txtCodigoLaboratorio
            // 
            this.txtCodigoLaboratorio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoLaboratorio.Location = new System.Drawing.Point(9, 33);
            this.txtCodigoLaboratorio.Name = "txtCodigoLaboratorio";
            this.txtCodigoLaboratorio.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoLaboratorio.TabIndex = 32;
            this.txtCodigoLaboratorio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Codigo_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Código";
            // 
            // btnPesquisaLaboratorio
            // 
            this.btnPesquisaLaboratorio.AutoSize = true;
            this.btnPesquisaLaboratorio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPesquisaLaboratorio.FlatAppearance.BorderSize = 0;
            this.btnPesquisaLaboratorio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisaLaboratorio.Image = global::JalreDex.CIH_WinForms.Properties.Resources.Pesquisa;
            this.btnPesquisaLaboratorio.Location = new System.Drawing.Point(73, 30);
            this.btnPesquisaLaboratorio.Name = "btnPesquisaLaboratorio";
            this.btnPesquisaLaboratorio.Size = new System.Drawing.Size(22, 22);
            this.btnPesquisaLaboratorio.TabIndex = 35;
            this.btnPesquisaLaboratorio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPesquisaLaboratorio.UseVisualStyleBackColor = true;
            this.btnPesquisaLaboratorio.Click += new System.EventHandler(this.btnPesquisaLaboratorio_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(98, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Nome";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDescricaoServico);
            this.groupBox1.Controls.Add(this.mtxtDataPrevisao);
            this.groupBox1.Controls.Add(this.mtxtDataEnvio);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Location = new System.Drawing.Point(6, 85);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 98);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Serviço";
            // 
            // txtDescricaoServico
            // 
            this.txtDescricaoServico.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescricaoServico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoServico.Location = new System.Drawing.Point(9, 71);
            this.txtDescricaoServico.Name = "txtDescricaoServico";
            this.txtDescricaoServico.Size = new System.Drawing.Size(547, 20);
            this.txtDescricaoServico.TabIndex = 40;
            // 
            // mtxtDataPrevisao
            // 
            this.mtxtDataPrevisao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataPrevisao.Location = new System.Drawing.Point(102, 32);
            this.mtxtDataPrevisao.Mask = "00/00/0000";
            this.mtxtDataPrevisao.Name = "mtxtDataPrevisao";
            this.mtxtDataPrevisao.Size = new System.Drawing.Size(63, 20);
            this.mtxtDataPrevisao.TabIndex = 38;
            this.mtxtDataPrevisao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDataPrevisao.ValidatingType = typeof(System.DateTime);
            // 
            // mtxtDataEnvio
            // 
            this.mtxtDataEnvio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtxtDataEnvio.Location = new System.Drawing.Point(8, 32);
            this.mtxtDataEnvio.Mask = "00/00/0000";
            this.mtxtDataEnvio.Name = "mtxtDataEnvio";
            this.mtxtDataEnvio.Size = new System.Drawing.Size(63, 20);
            this.mtxtDataEnvio.TabIndex = 36;
            this.mtxtDataEnvio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtDataEnvio.ValidatingType = typeof(System.DateTime);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 41;
            this.label4.Text = "Descrição";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(99, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Data Previsão";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(5, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 37;
            this.label23.Text = "Data Envio";
            // 
            // pnlAnteriorProximo
            // 
            this.pnlAnteriorProximo.Controls.Add(this.btnCancelar);
            this.pnlAnteriorProximo.Controls.Add(this.btnAnterior);
            this.pnlAnteriorProximo.Controls.Add(this.btnPróximo);
            this.pnlAnteriorProximo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAnteriorProximo.Location = new System.Drawing.Point(0, 719);
            this.pnlAnteriorProximo.Name = "pnlAnteriorProximo";
            this.pnlAnteriorProximo.Size = new System.Drawing.Size(578, 25);
            this.pnlAnteriorProximo.TabIndex = 2;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(324, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 21);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // tabResumo
            // 
            this.tabResumo.Controls.Add(this.tabPage1);
            this.tabResumo.Controls.Add(this.tabPage2);
            this.tabResumo.Controls.Add(this.tabPage3);
            this.tabResumo.Location = new System.Drawing.Point(1, 659);
            this.tabResumo.Name = "tabResumo";
            this.tabResumo.SelectedIndex = 0;
            this.tabResumo.Size = new System.Drawing.Size(574, 55);
            this.tabResumo.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(566, 29);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Médico / Paciente";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(566, 29);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Prescricao";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(566, 29);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Laboratório / Serviço";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grbProduto
            // 
            this.grbProduto.Controls.Add(this.txtCodigoProduto);
            this.grbProduto.Controls.Add(this.label8);
            this.grbProduto.Controls.Add(this.txtDescricaoProduto);
            this.grbProduto.Controls.Add(this.label5);
            this.grbProduto.Location = new System.Drawing.Point(0, 0);
            this.grbProduto.Name = "grbProduto";
            this.grbProduto.Size = new System.Drawing.Size(575, 64);
            this.grbProduto.TabIndex = 43;
            this.grbProduto.TabStop = false;
            this.grbProduto.Text = "Produto";
            // 
            // txtCodigoProduto
            // 
            this.txtCodigoProduto.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodigoProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoProduto.Enabled = false;
            this.txtCodigoProduto.Location = new System.Drawing.Point(8, 32);
            this.txtCodigoProduto.Name = "txtCodigoProduto";
            this.txtCodigoProduto.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoProduto.TabIndex = 44;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 13);
            this.label8.TabIndex = 43;
            this.label8.Text = "Código";
            // 
            // txtDescricaoProduto
            // 
            this.txtDescricaoProduto.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescricaoProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoProduto.Enabled = false;
            this.txtDescricaoProduto.Location = new System.Drawing.Point(78, 32);
            this.txtDescricaoProduto.Name = "txtDescricaoProduto";
            this.txtDescricaoProduto.Size = new System.Drawing.Size(491, 20);
            this.txtDescricaoProduto.TabIndex = 40;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(75, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "Descrição";
            // 
            // WizardReceituario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 744);
            this.Controls.Add(this.grbProduto);
            this.Controls.Add(this.tabResumo);
            this.Controls.Add(this.grbPrescricao);
            this.Controls.Add(this.grbPrescritorPaciente);
            this.Controls.Add(this.pnlAnteriorProximo);
            this.Controls.Add(this.grbLaboratorio);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "WizardReceituario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wizard Prescrição Médica";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WizardReceituario_KeyPress);
            this.grbPrescritorPaciente.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grbPrescricao.ResumeLayout(false);
            this.grbLaboratorio.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlAnteriorProximo.ResumeLayout(false);
            this.tabResumo.ResumeLayout(false);
            this.grbProduto.ResumeLayout(false);
            this.grbProduto.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private JalreDex.CIH_WinForms.CadastroPrescricao ctrlDadosPrescricao;
        private System.Windows.Forms.MaskedTextBox mtxtDataPrevisao;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox mtxtDataEnvio;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDescricaoServico;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TabControl tabResumo;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.GroupBox grbProduto;
        private System.Windows.Forms.TextBox txtDescricaoProduto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCodigoProduto;

        #region Fields

        private System.Windows.Forms.Button btnPróximo;
        private System.Windows.Forms.Button btnAnterior;
        private System.Windows.Forms.GroupBox grbPrescritorPaciente;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCodigoPrescritor;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtNomePrescritor;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnPesquisaPaciente;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtNomePaciente;
        private System.Windows.Forms.TextBox txtCodigoPaciente;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnPesquisaPrescritor;
        private System.Windows.Forms.GroupBox grbPrescricao;
        private System.Windows.Forms.GroupBox grbLaboratorio;
        private System.Windows.Forms.Button btnPesquisaLaboratorio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCodigoLaboratorio;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNomeLaboratorio;
        private System.Windows.Forms.Panel pnlAnteriorProximo;

        #endregion
    }
}
