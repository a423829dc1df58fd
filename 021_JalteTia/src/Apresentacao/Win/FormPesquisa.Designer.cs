namespace JalteTia.Apresentacao.Win
{
    using System.Windows.Forms;
    using JalteTia.Apresentacao.Win.Controles;
    using JalteTia.Base;
    using ISBControle = JalteTia.Apresentacao.Interfaces.ISBControle;
    partial class FormPesquisa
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
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPesquisa));
            this.bsPesquisa = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbpFromPesquisa = new System.Windows.Forms.TableLayoutPanel();
            this.grdvwLst = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnCancelar = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.btnPesquisar = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsPesquisa)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tbpFromPesquisa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwLst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(611, 71);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = global::JalteTia.Properties.Resources.pesquisar_48x48;
            this.pictureBox1.Image = global::JalteTia.Properties.Resources.pesquisar_48x48;
            this.pictureBox1.Location = new System.Drawing.Point(542, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.ForestGreen;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(524, 42);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // tbpFromPesquisa
            // 
            this.tbpFromPesquisa.ColumnCount = 2;
            this.tbpFromPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpFromPesquisa.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tbpFromPesquisa.Controls.Add(this.grdvwLst, 0, 2);
            this.tbpFromPesquisa.Controls.Add(this.btnCancelar, 1, 1);
            this.tbpFromPesquisa.Controls.Add(this.btnPesquisar, 0, 1);
            this.tbpFromPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpFromPesquisa.Location = new System.Drawing.Point(0, 71);
            this.tbpFromPesquisa.Name = "tbpFromPesquisa";
            this.tbpFromPesquisa.RowCount = 3;
            this.tbpFromPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tbpFromPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tbpFromPesquisa.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 139F));
            this.tbpFromPesquisa.Size = new System.Drawing.Size(611, 327);
            this.tbpFromPesquisa.TabIndex = 3;
            // 
            // grdvwLst
            // 
            this.tbpFromPesquisa.SetColumnSpan(this.grdvwLst, 2);
            this.grdvwLst.DataSource = this.bsPesquisa;
            this.grdvwLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdvwLst.LookAndFeel.SkinName = "Black";
            this.grdvwLst.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdvwLst.LookAndFeel.UseWindowsXPTheme = true;
            this.grdvwLst.Location = new System.Drawing.Point(3, 170);
            this.grdvwLst.MainView = this.gridView1;
            this.grdvwLst.Name = "grdvwLst";
            this.grdvwLst.Size = new System.Drawing.Size(605, 154);
            this.grdvwLst.TabIndex = 0;
            this.grdvwLst.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.grdvwLst.Click += new System.EventHandler(this.RegistroSelecionado);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdvwLst;
            this.gridView1.GroupPanelText = "Arraste as colunas da tabela para este painel, para criar agrupamentos";
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.ID = "41046519";
            this.btnCancelar.Limpavel = false;
            this.btnCancelar.Location = new System.Drawing.Point(526, 143);
            this.btnCancelar.Marcado = false;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Nome = "sbSimpleButton2";
            this.btnCancelar.Sabre.IndiceGlobalizacao = "7";
            this.btnCancelar.Size = new System.Drawing.Size(78, 21);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Valor = "Cancelar";
            this.btnCancelar.ValorInteiro = 0;
            this.btnCancelar.ValorObjeto = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPesquisar.ID = "26934174";
            this.btnPesquisar.Limpavel = false;
            this.btnPesquisar.Location = new System.Drawing.Point(445, 143);
            this.btnPesquisar.Marcado = false;
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Nome = "sbSimpleButton1";
            this.btnPesquisar.Sabre.IndiceGlobalizacao = "6";
            this.btnPesquisar.Size = new System.Drawing.Size(75, 21);
            this.btnPesquisar.TabIndex = 2;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Valor = "Pesquisar";
            this.btnPesquisar.ValorInteiro = 0;
            this.btnPesquisar.ValorObjeto = "Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.RealizePesquisa);
            // 
            // FormPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(611, 398);
            this.ControlBox = false;
            this.Controls.Add(this.tbpFromPesquisa);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPesquisa";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pesquisa";
            ((System.ComponentModel.ISupportInitialize)(this.bsPesquisa)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tbpFromPesquisa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdvwLst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsPesquisa;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tbpFromPesquisa;
        private DevExpress.XtraGrid.GridControl grdvwLst;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btnCancelar;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btnPesquisar;
        private System.Windows.Forms.PictureBox pictureBox1;

        #region Nested type: FabricaDeComponenteTela

        public class FabricaDeComponenteTela
        {
            private static readonly FabricaDeComponenteTela _instanciaSolitaria = new FabricaDeComponenteTela();

            private FabricaDeComponenteTela()
            {
            }

            public static FabricaDeComponenteTela InstanciaSolitaria
            {
                get { return _instanciaSolitaria; }
            }

            public ISBControle ObtenhaComponente(ENMTiposDeDados tipoDado)
            {
                switch (tipoDado)
                {
                    case ENMTiposDeDados.TIPO_DATA:
                        return new SbCalendario();
                    case ENMTiposDeDados.TIPO_BOOLEANO:
                        return new SbCheckBox();
                    default:
                        return new SbTextEdit();
                }
            }

        }

        #endregion

    }
}
