/*
 * Shows a laboratory record (code, activity branch, responsible person and an embedded
 * person-registration control) and passes every toolbar action to a controller built in the
 * constructor with this form as its view. The controller reads and writes the screen through the
 * public properties, which map straight onto the text boxes or onto the embedded control's BPO.
 * CodigoLaboratorio is kept in a field, apart from the text typed in the code box. The form-level
 * KeyPress turns Enter into Tab, and the two code boxes are also registered with AdicioneEvento so
 * that they run a search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DradaRix.Controle.Interfaces.CIH;
using JalteTia.Apresentacao.Win;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.CIH_WinForms;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.CIH_WinForms
{
    public partial class CadastroLaboratorio : FormBaseWin, ICadastroLaboratorio
    {
        #region Propriedades

        /// <summary>
        /// Held in memory only; no control reads or writes it.
        /// </summary>
        private long _codigoLaboratorio;
        private IPesquisaPessoa _telaPesquisaPessoa;
        private IPesquisaLaboratorio _telaPesquisaLaboratorio;
        private IControladorCadastroLaboratorio _ctrl;

        public long CodigoLaboratorio
        {
            get { return _codigoLaboratorio; }
            set { _codigoLaboratorio = value; }
        }

        public string CodigoPesquisaLaboratorio
        {
            get { return txtCodigoLaboratorio.Text; }
            set { txtCodigoLaboratorio.Text = value; }
        }

        public string RamoAtividade
        {
            get { return txtRamoAtividade.Text; }
            set { txtRamoAtividade.Text = value; }
        }

        public ICadastroPessoa TelaPessoa
        {
            get { return ctrlCadastroPessoa; }
        }

        public IPessoa Pessoa
        {
            get { return ctrlCadastroPessoa.BPO; }
            set { ctrlCadastroPessoa.BPO = value; }
        }

        public string CodigoResponsavel
        {
            get { return txtCodigoResponsavel.Text; }
            set { txtCodigoResponsavel.Text = value; }
        }

        public string NomeResponsavel
        {
            get { return txtNomeResponsavel.Text; }
            set { txtNomeResponsavel.Text = value; }
        }

        #endregion

        #region Construtor

        public CadastroLaboratorio()
        {
            InitializeComponent();
            
            // Must be assigned before any handler runs, since every button handler and both
            // code-box handlers dereference _ctrl.
            _ctrl = CriadorControladoresCadastros.CrieCtrlCadLaboratrio(this);

            // Starting values for the embedded person control: male, natural person.
            TelaPessoa.Sexo = ESexo.Masculino;
            TelaPessoa.TipoPessoa = ETipoPessoa.Fisica;
            
            AssociarAcoesEventosControles();

        }

        #endregion

        #region Métodos Eventos

        /// <summary>
        /// Wired only to txtCodigoLaboratorio, so the responsible code box accepts any character.
        /// Only digits and backspace (char 8) get through; typing 'a', for example, sets Handled
        /// and the character is dropped.
        /// </summary>
        void Codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
        }

        private void btnPesquisaLaboratorio_Click(object sender, EventArgs e)
        {
            ExecutePesquisaLaboratorio();
        }

        private void ExecutePesquisaLaboratorio()
        {
            // A new search screen is created on every call, and the controller receives it to run
            // the lookup.
            _telaPesquisaLaboratorio = new PesquisaLaboratorio();
            _ctrl.BuscaLaboratorio(_telaPesquisaLaboratorio);
        }

        private void btnSalvarLaboratorio_Click(object sender, EventArgs e)
        {
            _ctrl.SalvarLaboratorio();
        }

        private void btnRemoverLaboratorio_Click(object sender, EventArgs e)
        {
            _ctrl.ExcluirLaboratorio();
        }

        private void btnLimparLaboratorio_Click(object sender, EventArgs e)
        {
            _ctrl.LimparTela();
        }

        private void btnPesquisaResponsavel_Click(object sender, EventArgs e)
        {
            ExecutePesquisaResponsavelTecnico();
        }

        private void ExecutePesquisaResponsavelTecnico()
        {
            // The search is limited to natural persons, matching the default TipoPessoa.
            _telaPesquisaPessoa = new PesquisaPessoa(ETipoPessoa.Fisica);
            _ctrl.BuscaResponsavel(_telaPesquisaPessoa);
        }

        /// <summary>
        /// Throws if either list is null, because Count is read directly. The counter restarts for
        /// each section: two laboratory issues and one person issue give "1 - …", "2 - …", then
        /// "Pessoa:" and "1 - …". If both lists are empty, the box still appears, showing only the
        /// header.
        /// </summary>
        public void ExibaInconsistencias(IList<string> inconsistenciasLaboratorio, IList<string> inconsistenciasPessoa)
        {
            String strInconsistencias = "";
            short iCont = 0;
            if (inconsistenciasLaboratorio.Count > 0)
            {
                strInconsistencias = "Laboratório:\r\n";
                foreach (String s in inconsistenciasLaboratorio)
                {
                    strInconsistencias += (++iCont) + " - " + s + "\r\n";
                }
                strInconsistencias += "\r\n";
            }
            if (inconsistenciasPessoa.Count > 0)
            {
                strInconsistencias += "Pessoa:\r\n";
                iCont = 0;
                foreach (String s in inconsistenciasPessoa)
                {
                    strInconsistencias += (++iCont) + " - " + s + "\r\n";
                }
            }         

            MessageBox.Show("Foram encontradas as seguintes inconsistências:\r\n\r\n" + strInconsistencias, "Alerta",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void CadastroLaboratorio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Enter converts to '\r' (13). Because KeyPreview is set, the form sees the key
            // before the focused control does. Marking it handled drops the Enter, and the sent
            // Tab moves focus to the next control.
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
            {
                e.Handled = true;
                SendKeys.Send("{tab}");
            }
        }

        #endregion

        #region TratamentoTeclaEnter

        private void AssociarAcoesEventosControles()
        {
            AdicioneEvento(txtCodigoLaboratorio, ExecuteTratamentoCodigoLaborarioKeyPress);
            AdicioneEvento(txtCodigoResponsavel, ExecuteTratamentoCodigoResponsavelTecnico);
        }

        /// <summary>
        /// After the lookup, a found laboratory (_ctrl.Laboratorio not null) moves focus onward;
        /// otherwise the whole screen is cleared.
        /// </summary>
        private void ExecuteTratamentoCodigoLaborarioKeyPress()
        {
            ExecutePesquisaLaboratorio();
            if(_ctrl.Laboratorio != null)
                FocarProximoControle();
            else
                _ctrl.LimparTela();
        }

        private void ExecuteTratamentoCodigoResponsavelTecnico()
        {
            ExecutePesquisaResponsavelTecnico();
        }

        #endregion
    }

}
