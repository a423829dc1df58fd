namespace GalraRex.CIH_WinForms.Relatorios.DRE
{
    partial class FormResultadoDRE
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tvEstrutura = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.bSair = new System.Windows.Forms.Button();
            this.bImprimir = new System.Windows.Forms.Button();
            this.gridMovimentacoesContas = new MetroFramework.Controls.MetroGrid();
            this.bEstenderArvore = new System.Windows.Forms.Button();
            this.timerGrow = new System.Windows.Forms.Timer(this.components);
            this.pieChart = new LiveCharts.WinForms.PieChart();
            this.txtDescricaoTotalizador = new MetroFramework.Controls.MetroLabel();
            this.txtTotalCreditos = new MetroFramework.Controls.MetroLabel();
            this.txtTotalDebitos = new MetroFramework.Controls.MetroLabel();
            this.txtTotalSaldo = new MetroFramework.Controls.MetroLabel();
            this.txtTotalMedia = new MetroFramework.Controls.MetroLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMovimentacoesContas)).BeginInit();
            this.SuspendLayout();
            // 
            // tvEstrutura
            // 
            this.tvEstrutura.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvEstrutura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvEstrutura.CheckBoxes = true;
            this.tvEstrutura.Location = new System.Drawing.Point(7, 82);
            this.tvEstrutura.Margin = new System.Windows.Forms.Padding(15, 3, 15, 15);
            this.tvEstrutura.Name = "tvEstrutura";
            this.tvEstrutura.ShowNodeToolTips = true;
            this.tvEstrutura.ShowPlusMinus = false;
            this.tvEstrutura.ShowRootLines = false;
            this.tvEstrutura.Size = new System.Drawing.Size(281, 464);
            this.tvEstrutura.TabIndex = 79;
            this.tvEstrutura.TabStop = false;
            this.tvEstrutura.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvEstrutura_AfterCollapse);
            this.tvEstrutura.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvEstrutura_NodeMouseClick);
            this.tvEstrutura.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvEstrutura_NodeMouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.bSair);
            this.panel1.Controls.Add(this.bImprimir);
            this.panel1.Location = new System.Drawing.Point(0, 564);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1006, 70);
            this.panel1.TabIndex = 81;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.panel2.Controls.Add(this.lblF2);
            this.panel2.Controls.Add(this.lblF1);
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1011, 18);
            this.panel2.TabIndex = 88;
            // 
            // lblF2
            // 
            this.lblF2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF2.ForeColor = System.Drawing.Color.White;
            this.lblF2.Location = new System.Drawing.Point(93, 1);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(80, 13);
            this.lblF2.TabIndex = 5;
            this.lblF2.Text = " F2";
            this.lblF2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblF1
            // 
            this.lblF1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.lblF1.ForeColor = System.Drawing.Color.White;
            this.lblF1.Location = new System.Drawing.Point(7, 1);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(80, 13);
            this.lblF1.TabIndex = 3;
            this.lblF1.Text = " F1";
            this.lblF1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bSair
            // 
            this.bSair.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bSair.FlatAppearance.BorderSize = 0;
            this.bSair.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bSair.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSair.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bSair.ForeColor = System.Drawing.Color.White;
            this.bSair.Location = new System.Drawing.Point(93, 3);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(80, 50);
            this.bSair.TabIndex = 4;
            this.bSair.TabStop = false;
            this.bSair.Text = "Sair";
            this.bSair.UseVisualStyleBackColor = true;
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            // 
            // bImprimir
            // 
            this.bImprimir.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bImprimir.FlatAppearance.BorderSize = 0;
            this.bImprimir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bImprimir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bImprimir.ForeColor = System.Drawing.Color.White;
            this.bImprimir.Location = new System.Drawing.Point(7, 3);
            this.bImprimir.Name = "bImprimir";
            this.bImprimir.Size = new System.Drawing.Size(80, 50);
            this.bImprimir.TabIndex = 3;
            this.bImprimir.TabStop = false;
            this.bImprimir.Text = "Imprimir";
            this.bImprimir.UseVisualStyleBackColor = true;
            this.bImprimir.Click += new System.EventHandler(this.bImprimir_Click);
            // 
            // gridMovimentacoesContas
            // 
            this.gridMovimentacoesContas.AllowUserToAddRows = false;
            this.gridMovimentacoesContas.AllowUserToDeleteRows = false;
            this.gridMovimentacoesContas.AllowUserToResizeRows = false;
            this.gridMovimentacoesContas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMovimentacoesContas.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridMovimentacoesContas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridMovimentacoesContas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridMovimentacoesContas.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMovimentacoesContas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridMovimentacoesContas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMovimentacoesContas.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridMovimentacoesContas.EnableHeadersVisualStyles = false;
            this.gridMovimentacoesContas.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridMovimentacoesContas.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridMovimentacoesContas.Location = new System.Drawing.Point(306, 82);
            this.gridMovimentacoesContas.Name = "gridMovimentacoesContas";
            this.gridMovimentacoesContas.ReadOnly = true;
            this.gridMovimentacoesContas.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(198)))), ((int)(((byte)(247)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMovimentacoesContas.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridMovimentacoesContas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridMovimentacoesContas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMovimentacoesContas.Size = new System.Drawing.Size(677, 436);
            this.gridMovimentacoesContas.TabIndex = 86;
            this.gridMovimentacoesContas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridMovimentacoesContas_MouseDoubleClick);
            // 
            // bEstenderArvore
            // 
            this.bEstenderArvore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.bEstenderArvore.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bEstenderArvore.FlatAppearance.BorderSize = 0;
            this.bEstenderArvore.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bEstenderArvore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(104)))), ((int)(((byte)(172)))));
            this.bEstenderArvore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bEstenderArvore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bEstenderArvore.ForeColor = System.Drawing.Color.White;
            this.bEstenderArvore.Location = new System.Drawing.Point(287, 82);
            this.bEstenderArvore.Name = "bEstenderArvore";
            this.bEstenderArvore.Size = new System.Drawing.Size(13, 38);
            this.bEstenderArvore.TabIndex = 87;
            this.bEstenderArvore.TabStop = false;
            this.bEstenderArvore.Text = "»";
            this.bEstenderArvore.UseVisualStyleBackColor = false;
            this.bEstenderArvore.Click += new System.EventHandler(this.bEstenderArvore_Click);
            // 
            // timerGrow
            // 
            this.timerGrow.Interval = 25;
            this.timerGrow.Tick += new System.EventHandler(this.timerGrow_Tick);
            // 
            // pieChart
            // 
            this.pieChart.Location = new System.Drawing.Point(548, 82);
            this.pieChart.Name = "pieChart";
            this.pieChart.Size = new System.Drawing.Size(435, 464);
            this.pieChart.TabIndex = 88;
            this.pieChart.Visible = false;
            // 
            // txtDescricaoTotalizador
            // 
            this.txtDescricaoTotalizador.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.txtDescricaoTotalizador.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtDescricaoTotalizador.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtDescricaoTotalizador.ForeColor = System.Drawing.Color.White;
            this.txtDescricaoTotalizador.Location = new System.Drawing.Point(318, 519);
            this.txtDescricaoTotalizador.Name = "txtDescricaoTotalizador";
            this.txtDescricaoTotalizador.Size = new System.Drawing.Size(665, 27);
            this.txtDescricaoTotalizador.TabIndex = 95;
            this.txtDescricaoTotalizador.Text = "Total";
            this.txtDescricaoTotalizador.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtDescricaoTotalizador.UseCustomBackColor = true;
            this.txtDescricaoTotalizador.UseCustomForeColor = true;
            // 
            // txtTotalCreditos
            // 
            this.txtTotalCreditos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.txtTotalCreditos.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtTotalCreditos.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtTotalCreditos.ForeColor = System.Drawing.Color.White;
            this.txtTotalCreditos.Location = new System.Drawing.Point(643, 519);
            this.txtTotalCreditos.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalCreditos.Name = "txtTotalCreditos";
            this.txtTotalCreditos.Size = new System.Drawing.Size(85, 27);
            this.txtTotalCreditos.TabIndex = 96;
            this.txtTotalCreditos.Text = "0,00";
            this.txtTotalCreditos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtTotalCreditos.UseCustomBackColor = true;
            this.txtTotalCreditos.UseCustomForeColor = true;
            // 
            // txtTotalDebitos
            // 
            this.txtTotalDebitos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.txtTotalDebitos.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtTotalDebitos.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtTotalDebitos.ForeColor = System.Drawing.Color.White;
            this.txtTotalDebitos.Location = new System.Drawing.Point(728, 519);
            this.txtTotalDebitos.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalDebitos.Name = "txtTotalDebitos";
            this.txtTotalDebitos.Size = new System.Drawing.Size(85, 27);
            this.txtTotalDebitos.TabIndex = 97;
            this.txtTotalDebitos.Text = "0,00";
            this.txtTotalDebitos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtTotalDebitos.UseCustomBackColor = true;
            this.txtTotalDebitos.UseCustomForeColor = true;
            // 
            // txtTotalSaldo
            // 
            this.txtTotalSaldo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.txtTotalSaldo.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtTotalSaldo.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtTotalSaldo.ForeColor = System.Drawing.Color.White;
            this.txtTotalSaldo.Location = new System.Drawing.Point(813, 519);
            this.txtTotalSaldo.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalSaldo.Name = "txtTotalSaldo";
            this.txtTotalSaldo.Size = new System.Drawing.Size(85, 27);
            this.txtTotalSaldo.TabIndex = 98;
            this.txtTotalSaldo.Text = "0,00";
            this.txtTotalSaldo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtTotalSaldo.UseCustomBackColor = true;
            this.txtTotalSaldo.UseCustomForeColor = true;
            // 
            // txtTotalMedia
            // 
            this.txtTotalMedia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            this.txtTotalMedia.FontSize = MetroFramework.MetroLabelSize.Small;
            this.txtTotalMedia.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.txtTotalMedia.ForeColor = System.Drawing.Color.White;
            this.txtTotalMedia.Location = new System.Drawing.Point(898, 519);
            this.txtTotalMedia.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalMedia.Name = "txtTotalMedia";
            this.txtTotalMedia.Size = new System.Drawing.Size(85, 27);
            this.txtTotalMedia.TabIndex = 99;
            this.txtTotalMedia.Text = "0,00";
            this.txtTotalMedia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtTotalMedia.UseCustomBackColor = true;
            this.txtTotalMedia.UseCustomForeColor = true;
            // 
            // FormResultadoDRE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 633);
            this.ControlBox = false;
            this.Controls.Add(this.bEstenderArvore);
            this.Controls.Add(this.txtTotalCreditos);
            this.Controls.Add(this.txtTotalMedia);
            this.Controls.Add(this.txtTotalSaldo);
            this.Controls.Add(this.txtTotalDebitos);
            this.Controls.Add(this.pieChart);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tvEstrutura);
            this.Controls.Add(this.gridMovimentacoesContas);
            this.Controls.Add(this.txtDescricaoTotalizador);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormResultadoDRE";
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Demonstrativo de Resultados";
            this.Load += new System.EventHandler(this.FormResultadoDRE_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormResultadoDRE_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMovimentacoesContas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvEstrutura;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblF2;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Button bSair;
        private System.Windows.Forms.Button bImprimir;
        private MetroFramework.Controls.MetroGrid gridMovimentacoesContas;
        private System.Windows.Forms.Button bEstenderArvore;
        private System.Windows.Forms.Timer timerGrow;
        private LiveCharts.WinForms.PieChart pieChart;
        private MetroFramework.Controls.MetroLabel txtDescricaoTotalizador;
        private MetroFramework.Controls.MetroLabel txtTotalCreditos;
        private MetroFramework.Controls.MetroLabel txtTotalDebitos;
        private MetroFramework.Controls.MetroLabel txtTotalSaldo;
        private MetroFramework.Controls.MetroLabel txtTotalMedia;
    }
}
