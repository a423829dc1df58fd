namespace GalraRex.CIH_WinForms.Cadastros.ContasContabeis
{
    partial class FormCadEsquemaCentroCusto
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
            this.lblCentroCusto = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoCentroCusto = new System.Windows.Forms.TextBox();
            this.txtNomeCentroCusto = new System.Windows.Forms.TextBox();
            this.lblProporcao = new MetroFramework.Controls.MetroLabel();
            this.txtProporcao = new System.Windows.Forms.TextBox();
            this.bAdicionar = new System.Windows.Forms.Button();
            this.bRemover = new System.Windows.Forms.Button();
            this.gridEsquema = new System.Windows.Forms.DataGridView();
            this.bConfirmar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridEsquema)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCentroCusto
            // 
            this.lblCentroCusto.AutoSize = true;
            this.lblCentroCusto.Location = new System.Drawing.Point(7, 60);
            this.lblCentroCusto.Name = "lblCentroCusto";
            this.lblCentroCusto.Text = "Centro de Custo";
            // 
            // txtCodigoCentroCusto
            // 
            this.txtCodigoCentroCusto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoCentroCusto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoCentroCusto.Location = new System.Drawing.Point(7, 82);
            this.txtCodigoCentroCusto.Name = "txtCodigoCentroCusto";
            this.txtCodigoCentroCusto.Size = new System.Drawing.Size(100, 27);
            this.txtCodigoCentroCusto.TabIndex = 0;
            this.txtCodigoCentroCusto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoCentroCusto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoCentroCusto_KeyDown);
            // 
            // txtNomeCentroCusto
            // 
            this.txtNomeCentroCusto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNomeCentroCusto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNomeCentroCusto.Location = new System.Drawing.Point(113, 82);
            this.txtNomeCentroCusto.Name = "txtNomeCentroCusto";
            this.txtNomeCentroCusto.Size = new System.Drawing.Size(300, 27);
            this.txtNomeCentroCusto.ReadOnly = true;
            this.txtNomeCentroCusto.TabStop = false;
            // 
            // lblProporcao
            // 
            this.lblProporcao.AutoSize = true;
            this.lblProporcao.Location = new System.Drawing.Point(419, 60);
            this.lblProporcao.Name = "lblProporcao";
            this.lblProporcao.Text = "Proporção (%)";
            // 
            // txtProporcao
            // 
            this.txtProporcao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProporcao.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProporcao.Location = new System.Drawing.Point(419, 82);
            this.txtProporcao.Name = "txtProporcao";
            this.txtProporcao.Size = new System.Drawing.Size(100, 27);
            this.txtProporcao.TabIndex = 1;
            this.txtProporcao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bAdicionar
            // 
            this.bAdicionar.Location = new System.Drawing.Point(525, 82);
            this.bAdicionar.Name = "bAdicionar";
            this.bAdicionar.Size = new System.Drawing.Size(80, 27);
            this.bAdicionar.TabIndex = 2;
            this.bAdicionar.Text = "Adicionar";
            this.bAdicionar.Click += new System.EventHandler(this.bAdicionar_Click);
            // 
            // bRemover
            // 
            this.bRemover.Location = new System.Drawing.Point(611, 82);
            this.bRemover.Name = "bRemover";
            this.bRemover.Size = new System.Drawing.Size(80, 27);
            this.bRemover.TabIndex = 3;
            this.bRemover.Text = "Remover";
            this.bRemover.Click += new System.EventHandler(this.bRemover_Click);
            // 
            // gridEsquema
            // 
            this.gridEsquema.Location = new System.Drawing.Point(7, 120);
            this.gridEsquema.Name = "gridEsquema";
            this.gridEsquema.Size = new System.Drawing.Size(684, 250);
            this.gridEsquema.AllowUserToAddRows = false;
            this.gridEsquema.ReadOnly = true;
            this.gridEsquema.RowHeadersVisible = false;
            this.gridEsquema.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEsquema.ColumnCount = 3;
            this.gridEsquema.Columns[0].HeaderText = "Código";
            this.gridEsquema.Columns[1].HeaderText = "Centro de Custo";
            this.gridEsquema.Columns[1].Width = 420;
            this.gridEsquema.Columns[2].HeaderText = "Proporção";
            // 
            // bConfirmar
            // 
            this.bConfirmar.Location = new System.Drawing.Point(611, 380);
            this.bConfirmar.Name = "bConfirmar";
            this.bConfirmar.Size = new System.Drawing.Size(80, 30);
            this.bConfirmar.TabIndex = 4;
            this.bConfirmar.Text = "Confirmar";
            this.bConfirmar.Click += new System.EventHandler(this.bConfirmar_Click);
            // 
            // FormCadEsquemaCentroCusto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 420);
            this.ControlBox = false;
            this.Controls.Add(this.bConfirmar);
            this.Controls.Add(this.gridEsquema);
            this.Controls.Add(this.bRemover);
            this.Controls.Add(this.bAdicionar);
            this.Controls.Add(this.txtProporcao);
            this.Controls.Add(this.lblProporcao);
            this.Controls.Add(this.txtNomeCentroCusto);
            this.Controls.Add(this.txtCodigoCentroCusto);
            this.Controls.Add(this.lblCentroCusto);
            this.MaximizeBox = false;
            this.Name = "FormCadEsquemaCentroCusto";
            this.Resizable = false;
            this.Text = "Esquema de Centros de Custo";
            ((System.ComponentModel.ISupportInitialize)(this.gridEsquema)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblCentroCusto;
        private System.Windows.Forms.TextBox txtCodigoCentroCusto;
        private System.Windows.Forms.TextBox txtNomeCentroCusto;
        private MetroFramework.Controls.MetroLabel lblProporcao;
        private System.Windows.Forms.TextBox txtProporcao;
        private System.Windows.Forms.Button bAdicionar;
        private System.Windows.Forms.Button bRemover;
        private System.Windows.Forms.DataGridView gridEsquema;
        private System.Windows.Forms.Button bConfirmar;
    }
}
