/*
 * Collects carne sheets, either as a whole list or one at a time, and shows them in a print
 * preview. SetDtoCarne or AddFolhaCarne fills the shared _carne list. ApresentarCarne, also run by
 * the Visualizar button, then hands that list to RelatorioCarne, which builds and previews the
 * report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using JalteTia.Apresentacao.Win;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.CIH_WinForms.Financeiro.Relatorios;

namespace GalraRex.CIH_WinForms.Financeiro.Relatorios
{
    public class RelatoriosCarne : FormBaseWin, IRelatoriosCarne
    {
        
        /// <summary>
        /// Shared by the two setters and ApresentarCarne. It stays null until one of the setters
        /// runs.
        /// </summary>
        private List<IFolhaCarne> _carne;
        private Button btnImprimir;
        private Button btnVisualizar;
        private GroupBox groupBox1;
        private TextBox txtVenda;
        private IContainer components = null;

        public RelatoriosCarne()
        {
            InitializeComponent();
        }
        #region IRelatoriosCarne Members

        /// <summary>
        /// Seta o objeto DTOCarne para ser usado no relatorio
        /// Usar esse método quando você ja tenha o carne pronto, como por exemplo com a folha de pagamento (tabela normal)
        /// </summary>
        /// <param name="carne">Dados do Carne</param>
        public void SetDtoCarne(List<IFolhaCarne> carne)
        {
            // Keeps a reference to the caller's list itself, so later AddFolhaCarne calls append
            // to that same list.
            _carne = carne;
            // Expects at least one sheet: index 0 is read to fill the read-only text box with the
            // first sheet's text.
            txtVenda.Text = _carne[0].ToString();
        }
        /// <summary>
        /// Adiciona mais uma folha ao carne
        /// </summary>
        /// <param name="NovaFolha">Folha do Carne</param>
        public void AddFolhaCarne(IFolhaCarne NovaFolha)
        {
            // Created on first use so sheets can be added without a prior SetDtoCarne call.
            if(_carne == null)
                _carne = new List<IFolhaCarne>();
            _carne.Add(NovaFolha);
        }

        public void ApresentarCarne()
        {
            // A new report is built on each call from the current contents of _carne.
            RelatorioCarne c = new RelatorioCarne();
            c.ApresentaRelatorio(_carne);
            c.ShowPreview();
        }
        #endregion
        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            ApresentarCarne();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnImprimir = new Button();
            this.btnVisualizar = new Button();
            this.groupBox1 = new GroupBox();
            this.txtVenda = new TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnImprimir
            // 
            this.btnImprimir.Enabled = false;
            this.btnImprimir.Location = new Point(162, 96);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(75, 24);
            this.btnImprimir.TabIndex = 3;
            this.btnImprimir.Text = "Imprimir ...";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new Point(243, 96);
            this.btnVisualizar.Name = "btnVisualizar";
            this.btnVisualizar.Size = new Size(75, 24);
            this.btnVisualizar.TabIndex = 4;
            this.btnVisualizar.Text = "Visualizar ...";
            this.btnVisualizar.UseVisualStyleBackColor = true;
            this.btnVisualizar.Click += new EventHandler(this.btnVisualizar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtVenda);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(327, 41);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Carne";
            // 
            // txtVenda
            // 
            this.txtVenda.BackColor = SystemColors.Window;
            this.txtVenda.BorderStyle = BorderStyle.FixedSingle;
            this.txtVenda.Location = new Point(9, 15);
            this.txtVenda.Name = "txtVenda";
            this.txtVenda.ReadOnly = true;
            this.txtVenda.Size = new Size(309, 20);
            this.txtVenda.TabIndex = 2;
            // 
            // RelatoriosCarne
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(327, 125);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnVisualizar);
            this.Name = "RelatoriosCarne";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatorios Carne";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    
}
