/*
 * A period dialog for the optical prescription dispensing report. The two pickers are read by the
 * interface methods as short date strings, the button hands the work to the controller created
 * with the form, and the display method either warns that nothing was found or opens the report
 * with the records it is given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win;
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Asks for the period and shows the optical prescription dispensing records of it.
    /// </summary>
    public class FrmRelatorioRegistrosAviamentoReceituarioOptico : FormBaseWin, IFrmRelatorioRegistrosAviamentoReceituarioOptico
    {
        private readonly IControladorFrmRelatorioRegistrosAviamentoReceituarioOptico _ctrl;
        private DateTimePicker dtpInicial;
        private DateTimePicker dtpFinal;

        public FrmRelatorioRegistrosAviamentoReceituarioOptico()
        {
            InitializeComponent();
            // Created after the pickers exist, with the form as its view.
            _ctrl = CriadorControladorFrmRelatorioRegistrosAviamentoReceituarioOptico.Crie(this);
        }

        public void ExibaRelatorioRegistrosAviamentoReceituarioOptico(IList<IRegistroAviamentoReceituarioOptico> listaRegistros)
        {
            // A null or empty list gives only the warning and opens no report.
            if (listaRegistros == null || listaRegistros.Count == 0)
                MessageBox.Show("Nenhum registro foi encontrado.", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                new RelatorioRegistroAviamentoReceituarioOptico().ApresenteRegistros(listaRegistros, null, null, true);
        }

        public string DataInicial()
        {
            // Date only, in the current culture's short date pattern; the time part of the picker
            // is dropped.
            return dtpInicial.Value.ToShortDateString();
        }

        public string DataFinal()
        {
            return dtpFinal.Value.ToShortDateString();
        }

        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            // Wait cursor while the controller builds the report.
            Cursor = Cursors.WaitCursor;
            _ctrl.ApresentarRelatorioRegistrosAviamentoReceituarioOptico();
            Cursor = Cursors.Default;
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
            this.Name = "FrmRelatorioRegistrosAviamentoReceituarioOptico";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Registros de Prescrições Ópticas";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
