/*
 * Small fixed-size dialog asking for a date range. Visualizar passes both dates, cut to midnight,
 * to a controller created with this form. ApresentarPreview, the view method for the result, opens
 * a text viewer listing the service orders grouped by laboratory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Win;
using JalreDex.Controle.Criadores.Relatorios;
using JalreDex.Controle.Interfaces.CIH.Relatorios;
using JalreDex.Controle.Interfaces.Controladores.Relatorios;
using JalreDex.PrototipoCriador.TransferenciaDados;

namespace JalreDex.CIH_WinForms.Relatorios
{
    /// <summary>
    /// Asks for the issue period of the service orders and shows them grouped by laboratory.
    /// </summary>
    public class RelatorioOSLaboratorio : FormBaseWin, IRelatorioOSLaboratorio
    {
        private readonly IControladorRelatorioOSLaboratorio _ctrl;
        private DateTimePicker dtpInicial;
        private DateTimePicker dtpFinal;

        public RelatorioOSLaboratorio()
        {
            InitializeComponent();
            _ctrl = CriadorControladoresRelatorios.CrieControladorRelatorioOSLaboratorio(this);
        }

        public void ApresentarPreview(IEmpresa empresa, List<DTOOSLaboratorio> ordensServico)
        {
            // A new viewer is created on every call, so repeated previews open separate windows.
            new RelatorioOSLaboratorioVisualizacao().ApresentarPreview(empresa, ordensServico);
        }

        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            _ctrl.ApresentarRelatorioOSLaboratorio(dtpInicial.Value.Date, dtpFinal.Value.Date);
        }

        private void InitializeComponent()
        {
            this.dtpInicial = new DateTimePicker { Name = "dtpInicial", Format = DateTimePickerFormat.Short, Location = new Point(12, 28), Width = 110 };
            this.dtpFinal = new DateTimePicker { Name = "dtpFinal", Format = DateTimePickerFormat.Short, Location = new Point(140, 28), Width = 110 };
            Button btnVisualizar = new Button { Name = "btnVisualizar", Text = "Visualizar", Location = new Point(170, 64), Size = new Size(80, 23) };
            btnVisualizar.Click += new EventHandler(this.btnVisualizar_Click);
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "Data Inicial", Location = new Point(12, 12), AutoSize = true });
            this.Controls.Add(new Label { Text = "Data Final", Location = new Point(140, 12), AutoSize = true });
            this.Controls.AddRange(new Control[] { dtpInicial, dtpFinal, btnVisualizar });
            this.ClientSize = new Size(264, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RelatorioOSLaboratorio";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Relatório de OS's por Laboratório";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
