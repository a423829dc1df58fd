/*
 * Dialog to issue a technical manager's term. The technical manager is looked up from the code box
 * or the search button, the company is picked from a list the controller loads when the form
 * opens, and date and kind come from the picker and the two radio buttons. Emitting first asks the
 * controller to validate and stops if it refuses; the controller then gets the term issued, and
 * EmitirTermoAceiteCancelamento builds a new term object for the data it receives.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Win;
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Issues the technical manager's term of acceptance or of release for one of the companies.
    /// </summary>
    public class FrmTermoAceiteCancelamentoResponsavelTecnico : FormBaseWin, IFrmTermoAceiteCancelamentoResponsavelTecnico
    {
        private readonly IControladorFrmTermoAceiteCancelamentoResponsavelTecnico _ctrl;
        private TextBox txtCodigoRT;
        private TextBox txtNomeRT;
        private ComboBox cbxEmpresa;
        private DateTimePicker dtpDataTermo;
        private RadioButton rdbAceite;
        private RadioButton rdbBaixa;

        public FrmTermoAceiteCancelamentoResponsavelTecnico()
        {
            // The controls must exist before the controller is created and loads the companies
            // into them.
            InitializeComponent();
            _ctrl = CriadorControladorFrmTermoAceiteCancelamentoResponsavelTecnico.Crie(this);
            _ctrl.CarregueEmpresas();
            // The same lookup the search button runs, hooked on the code box through the base
            // form's AdicioneEvento, each time with a new search form.
            AdicioneEvento(txtCodigoRT, () => _ctrl.BuscaRT(new PesquisaResponsavelTecnico()));
        }

        #region IFrmTermoAceiteCancelamentoResponsavelTecnico

        public string CodigoRT
        {
            get { return txtCodigoRT.Text; }
            set { txtCodigoRT.Text = value; }
        }

        public string NomeRT
        {
            get { return txtNomeRT.Text; }
            set { txtNomeRT.Text = value; }
        }

        public string DataTermo
        {
            get { return dtpDataTermo.Value.ToShortDateString(); }
            // The text is parsed with the current culture; text that is not a date throws
            // FormatException.
            set { dtpDataTermo.Value = DateTime.Parse(value); }
        }

        public ETipoTermoResponsavelTecnico TipoTermo
        {
            // Anything but Aceite checked reads as Baixa; Aceite is checked when the form opens.
            get { return rdbAceite.Checked ? ETipoTermoResponsavelTecnico.Aceite : ETipoTermoResponsavelTecnico.Baixa; }
            set
            {
                // Any value other than Aceite checks Baixa.
                if (value.Equals(ETipoTermoResponsavelTecnico.Aceite))
                    rdbAceite.Checked = true;
                else
                    rdbBaixa.Checked = true;
            }
        }

        public void CarregueListaEmpresas(IList<IEmpresa> lista)
        {
            // Display and value members are set before the list is bound, so items show the
            // company name from the start.
            cbxEmpresa.DisplayMember = "Nome";
            cbxEmpresa.ValueMember = "Codigo";
            cbxEmpresa.DataSource = lista;
        }

        public long ObtenhaCodigoEmpresaSelecionada()
        {
            // Expects a company to be selected; the selected item is the IEmpresa itself from the
            // bound list.
            return ((IEmpresa)cbxEmpresa.SelectedItem).Codigo;
        }

        public void EmitirTermoAceiteCancelamento(IEmpresa empresa, IResponsavelTecnico responsavelTecnico, DateTime dataEmissao, ETipoTermoResponsavelTecnico tipoTermo)
        {
            // A new term object for each emission.
            ITermoAceiteCancelamentoResponsavelTecnico termo = new TermoAceiteCancelamentoResponsavelTecnico();
            termo.EmitirTermo(empresa, responsavelTecnico, dataEmissao, tipoTermo);
        }

        #endregion

        private void btnEmitir_Click(object sender, EventArgs e)
        {
            // Nothing is issued when the controller rejects the data.
            if (!_ctrl.ValidaDadosEmissaoTermo())
                return;
            _ctrl.ApresentarTermoAceiteCancelamento();
        }

        private void InitializeComponent()
        {
            this.txtCodigoRT = new TextBox { Name = "txtCodigoRT", Location = new Point(12, 28), Width = 63, TextAlign = HorizontalAlignment.Right };
            this.txtNomeRT = new TextBox { Name = "txtNomeRT", Location = new Point(108, 28), Width = 330, ReadOnly = true };
            Button btnPesquisaRT = new Button { Name = "btnPesquisaRT", Location = new Point(78, 27), Size = new Size(26, 22), Image = Properties.Resources.Pesquisa };
            btnPesquisaRT.Click += (s, e) => _ctrl.BuscaRT(new PesquisaResponsavelTecnico());
            this.cbxEmpresa = new ComboBox { Name = "cbxEmpresa", Location = new Point(12, 72), Width = 426, DropDownStyle = ComboBoxStyle.DropDownList };
            this.dtpDataTermo = new DateTimePicker { Name = "dtpDataTermo", Location = new Point(12, 116), Width = 110, Format = DateTimePickerFormat.Short };
            this.rdbAceite = new RadioButton { Name = "rdbAceite", Text = "Aceite", Location = new Point(140, 116), Checked = true, Width = 75 };
            this.rdbBaixa = new RadioButton { Name = "rdbBaixa", Text = "Baixa", Location = new Point(220, 116), AutoSize = true };
            Button btnEmitir = new Button { Name = "btnEmitir", Text = "Emitir", Location = new Point(358, 150), Size = new Size(80, 23) };
            btnEmitir.Click += new EventHandler(this.btnEmitir_Click);
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "Responsável Técnico", Location = new Point(12, 12), AutoSize = true });
            this.Controls.Add(new Label { Text = "Empresa", Location = new Point(12, 56), AutoSize = true });
            this.Controls.Add(new Label { Text = "Data do Termo", Location = new Point(12, 100), AutoSize = true });
            this.Controls.AddRange(new Control[] { txtCodigoRT, btnPesquisaRT, txtNomeRT, cbxEmpresa, dtpDataTermo, rdbAceite, rdbBaixa, btnEmitir });
            this.ClientSize = new Size(452, 186);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmTermoAceiteCancelamentoResponsavelTecnico";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Termo de Aceite/Cancelamento do Responsável Técnico";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
