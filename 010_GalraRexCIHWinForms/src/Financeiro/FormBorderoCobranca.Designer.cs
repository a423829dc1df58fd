using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.Controle.Controladores.Financeiro;
using JalteTia.Apresentacao.Gerenciadores;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using JalteTia.Apresentacao.Win.Controles;
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
using DevExpress.XtraReports.UI;
using GalraRex.CIH_WinForms.Financeiro.Relatorios;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win;
namespace GalraRex.CIH_WinForms.Financeiro
{
    partial class FormBorderoCobranca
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBorderoCobranca));
            this.panelCabrcalho = new System.Windows.Forms.Panel();
            this.sbLabel3 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtApresentacao = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.panelAreaTrabalho = new System.Windows.Forms.Panel();
            this.sbCheckBoxCompraVista = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbCalendarioFim = new JalteTia.Apresentacao.Win.Controles.SbCalendario();
            this.sbCalendarioInicio = new JalteTia.Apresentacao.Win.Controles.SbCalendario();
            this.btGerarRelatorioBordero = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCabrcalho.SuspendLayout();
            this.panelAreaTrabalho.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCabrcalho
            // 
            this.panelCabrcalho.BackColor = System.Drawing.Color.White;
            this.panelCabrcalho.Controls.Add(this.sbLabel3);
            this.panelCabrcalho.Controls.Add(this.txtApresentacao);
            this.panelCabrcalho.Location = new System.Drawing.Point(1, 1);
            this.panelCabrcalho.Name = "panelCabrcalho";
            this.panelCabrcalho.Size = new System.Drawing.Size(529, 66);
            this.panelCabrcalho.TabIndex = 7;
            // 
            // sbLabel3
            // 
            this.sbLabel3.ID = null;
            this.sbLabel3.Image = ((System.Drawing.Image)(resources.GetObject("sbLabel3.Image")));
            this.sbLabel3.Indice = null;
            this.sbLabel3.Limpavel = false;
            this.sbLabel3.Location = new System.Drawing.Point(495, 0);
            this.sbLabel3.Marcado = false;
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Nome = "sbLabel3";
            this.sbLabel3.Sabre.IndiceGlobalizacao = null;
            this.sbLabel3.Size = new System.Drawing.Size(31, 26);
            this.sbLabel3.TabIndex = 14;
            this.toolTip1.SetToolTip(this.sbLabel3, "Ajuda");
            this.sbLabel3.Valor = "";
            this.sbLabel3.ValorInteiro = 0;
            this.sbLabel3.ValorObjeto = "";
            this.sbLabel3.Click += new System.EventHandler(this.sbLabel3_Click);
            // 
            // txtApresentacao
            // 
            this.txtApresentacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtApresentacao.ID = null;
            this.txtApresentacao.Indice = null;
            this.txtApresentacao.Limpavel = false;
            this.txtApresentacao.Location = new System.Drawing.Point(3, 8);
            this.txtApresentacao.Marcado = false;
            this.txtApresentacao.Name = "txtApresentacao";
            this.txtApresentacao.Nome = "txtApresentacao";
            this.txtApresentacao.Sabre.IndiceGlobalizacao = null;
            this.txtApresentacao.Size = new System.Drawing.Size(470, 44);
            this.txtApresentacao.TabIndex = 13;
            this.txtApresentacao.Text = "Selecione a data de incio e a data de fim, para a geração do relatorio de Borderô" +
    " de Cobrança. Você ainda pode gerar no relatorio todas as compras a vista dentro" +
    " desse periodo";
            this.txtApresentacao.Valor = "Selecione a data de incio e a data de fim, para a geração do relatorio de Borderô" +
    " de Cobrança. Você ainda pode gerar no relatorio todas as compras a vista dentro" +
    " desse periodo";
            this.txtApresentacao.ValorInteiro = 0;
            this.txtApresentacao.ValorObjeto = "Selecione a data de incio e a data de fim, para a geração do relatorio de Borderô" +
    " de Cobrança. Você ainda pode gerar no relatorio todas as compras a vista dentro" +
    " desse periodo";
            // 
            // panelAreaTrabalho
            // 
            this.panelAreaTrabalho.BackColor = System.Drawing.Color.Gainsboro;
            this.panelAreaTrabalho.Controls.Add(this.sbCheckBoxCompraVista);
            this.panelAreaTrabalho.Controls.Add(this.sbLabel2);
            this.panelAreaTrabalho.Controls.Add(this.sbLabel1);
            this.panelAreaTrabalho.Controls.Add(this.sbCalendarioFim);
            this.panelAreaTrabalho.Controls.Add(this.sbCalendarioInicio);
            this.panelAreaTrabalho.Controls.Add(this.btGerarRelatorioBordero);
            this.panelAreaTrabalho.Location = new System.Drawing.Point(1, 67);
            this.panelAreaTrabalho.Name = "panelAreaTrabalho";
            this.panelAreaTrabalho.Size = new System.Drawing.Size(529, 254);
            this.panelAreaTrabalho.TabIndex = 8;
            // 
            // sbCheckBoxCompraVista
            // 
            this.sbCheckBoxCompraVista.AutoSize = true;
            this.sbCheckBoxCompraVista.ID = null;
            this.sbCheckBoxCompraVista.Indice = null;
            this.sbCheckBoxCompraVista.Location = new System.Drawing.Point(36, 209);
            this.sbCheckBoxCompraVista.Marcado = false;
            this.sbCheckBoxCompraVista.Name = "sbCheckBoxCompraVista";
            this.sbCheckBoxCompraVista.Nome = "sbCheckBoxCompraVista";
            this.sbCheckBoxCompraVista.Sabre.IndiceGlobalizacao = null;
            this.sbCheckBoxCompraVista.Size = new System.Drawing.Size(246, 17);
            this.sbCheckBoxCompraVista.TabIndex = 13;
            this.sbCheckBoxCompraVista.Text = "Gerar relatório borderô de recebimentos a vista\r\n";
            this.sbCheckBoxCompraVista.UseVisualStyleBackColor = true;
            this.sbCheckBoxCompraVista.Valor = "False";
            this.sbCheckBoxCompraVista.ValorInteiro = 0;
            this.sbCheckBoxCompraVista.ValorObjeto = "False";
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = null;
            this.sbLabel2.Limpavel = false;
            this.sbLabel2.Location = new System.Drawing.Point(33, 98);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel2";
            this.sbLabel2.Sabre.IndiceGlobalizacao = null;
            this.sbLabel2.Size = new System.Drawing.Size(68, 18);
            this.sbLabel2.TabIndex = 11;
            this.sbLabel2.Text = "Data Fim";
            this.sbLabel2.Valor = "Data Fim";
            this.sbLabel2.ValorInteiro = 0;
            this.sbLabel2.ValorObjeto = "Data Fim";
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new System.Drawing.Point(33, 41);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new System.Drawing.Size(77, 18);
            this.sbLabel1.TabIndex = 10;
            this.sbLabel1.Text = "Data Inicio";
            this.toolTip1.SetToolTip(this.sbLabel1, "data inicio");
            this.sbLabel1.Valor = "Data Inicio";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "Data Inicio";
            // 
            // sbCalendarioFim
            // 
            this.sbCalendarioFim.Checked = false;
            this.sbCalendarioFim.Habilitado = true;
            this.sbCalendarioFim.Habilitavel = true;
            this.sbCalendarioFim.ID = null;
            this.sbCalendarioFim.Location = new System.Drawing.Point(176, 98);
            this.sbCalendarioFim.Marcado = false;
            this.sbCalendarioFim.Name = "sbCalendarioFim";
            this.sbCalendarioFim.Nome = "sbCalendarioFim";
            this.sbCalendarioFim.Size = new System.Drawing.Size(227, 20);
            this.sbCalendarioFim.TabIndex = 9;
            this.toolTip1.SetToolTip(this.sbCalendarioFim, "Selecione a data do fim do relatorio");
            this.sbCalendarioFim.Valor = "quinta-feira, 23 de outubro de 2014";
            this.sbCalendarioFim.ValorInteiro = 0;
            this.sbCalendarioFim.ValorObjeto = new System.DateTime(2014, 10, 23, 0, 0, 0, 0);
            this.sbCalendarioFim.Value = new System.DateTime(2014, 10, 22, 0, 0, 0, 0);
            // 
            // sbCalendarioInicio
            // 
            this.sbCalendarioInicio.Checked = false;
            this.sbCalendarioInicio.Habilitado = true;
            this.sbCalendarioInicio.Habilitavel = true;
            this.sbCalendarioInicio.ID = null;
            this.sbCalendarioInicio.Location = new System.Drawing.Point(176, 41);
            this.sbCalendarioInicio.Marcado = false;
            this.sbCalendarioInicio.Name = "sbCalendarioInicio";
            this.sbCalendarioInicio.Nome = "sbCalendarioInicio";
            this.sbCalendarioInicio.Size = new System.Drawing.Size(227, 20);
            this.sbCalendarioInicio.TabIndex = 8;
            this.toolTip1.SetToolTip(this.sbCalendarioInicio, "Selecione a data de incio do relatorio");
            this.sbCalendarioInicio.Valor = "quinta-feira, 23 de outubro de 2014";
            this.sbCalendarioInicio.ValorInteiro = 0;
            this.sbCalendarioInicio.ValorObjeto = new System.DateTime(2014, 10, 23, 0, 0, 0, 0);
            this.sbCalendarioInicio.Value = new System.DateTime(2014, 10, 22, 0, 0, 0, 0);
            // 
            // btGerarRelatorioBordero
            // 
            this.btGerarRelatorioBordero.BackColor = System.Drawing.SystemColors.Control;
            this.btGerarRelatorioBordero.ID = "24347686";
            this.btGerarRelatorioBordero.Limpavel = false;
            this.btGerarRelatorioBordero.Location = new System.Drawing.Point(402, 189);
            this.btGerarRelatorioBordero.Marcado = false;
            this.btGerarRelatorioBordero.Name = "btGerarRelatorioBordero";
            this.btGerarRelatorioBordero.Nome = "btGerarRelatorioBordero";
            this.btGerarRelatorioBordero.Sabre.IndiceGlobalizacao = null;
            this.btGerarRelatorioBordero.Size = new System.Drawing.Size(102, 37);
            this.btGerarRelatorioBordero.TabIndex = 7;
            this.btGerarRelatorioBordero.Text = "relatório";
            this.btGerarRelatorioBordero.UseVisualStyleBackColor = false;
            this.btGerarRelatorioBordero.Valor = "relatório";
            this.btGerarRelatorioBordero.ValorInteiro = 0;
            this.btGerarRelatorioBordero.ValorObjeto = "relatório";
            this.btGerarRelatorioBordero.Click += new System.EventHandler(this.btGerarRelatorioBordero_Click);
            // 
            // FormBorderoCobranca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(529, 319);
            this.Controls.Add(this.panelAreaTrabalho);
            this.Controls.Add(this.panelCabrcalho);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBorderoCobranca";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Relatorio Borderô Cobança";
            this.panelCabrcalho.ResumeLayout(false);
            this.panelAreaTrabalho.ResumeLayout(false);
            this.panelAreaTrabalho.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panelCabrcalho;
        private Panel panelAreaTrabalho;
        private SbCheckBox sbCheckBoxCompraVista;
        private SbLabel sbLabel2;
        private SbLabel sbLabel1;
        private ToolTip toolTip1;
        private SbCalendario sbCalendarioFim;
        private SbCalendario sbCalendarioInicio;
        private SbSimpleButton btGerarRelatorioBordero;
        private SbLabel txtApresentacao;
        private SbLabel sbLabel3;
    }
}
