/*
 * A patient registration form that passes toolbar actions (search, save, remove, clear) to a
 * controller built for it in the constructor. The controller reads and writes the screen through
 * the ICadastroPaciente properties. The embedded person control holds the person data, and
 * pnlAtributos holds the dynamic attribute containers. Leaving the code box runs the same search
 * as the toolbar button, and leaving the name box switches to the person tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using System.Collections;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.CIH_WinForms
{
    public partial class CadastroPaciente : FormBaseWin, ICadastroPaciente
    {
        #region Atributos
        private IPesquisaPaciente _telaPesquisaPaciente;
        private IControladorCadastroPaciente _ctrl;
        /// <summary>
        /// Kept only in this field and shown by no control, unlike CodigoPesquisaPaciente, which
        /// reads the code box text.
        /// </summary>
        private long _codigoPaciente;
        private delegate void TratarFocusControle();
        #endregion

        #region Construtores
        public CadastroPaciente()
        {
            // This must run first because the later steps use cadPessoa and the text boxes, and
            // TelaPessoa would return null before it.
            InitializeComponent();

            // The form passes itself, so the controller can call back into the properties and
            // methods below.
            this._ctrl = CriadorControladoresCadastros.CrieCtrlCadPaciente(this);

            // Presentation setup and the default sex and person type are applied only at run time,
            // not inside the designer.
            if (!DesignMode)
            {
                _ctrl.DefineEstrategiaApresentacao();

                this.TelaPessoa.Sexo = ESexo.Masculino;
                this.TelaPessoa.TipoPessoa = ETipoPessoa.Fisica;
            }

            // These pair the code box with the name box for focus moves and attach the lost-focus
            // handlers defined at the end of the class.
            MontaDicionarioFocusControles();
            MontaDicionarioEventosLostFocusControles();
        }
        #endregion

        #region outros Eventos Especificos

        #region Manipuladores de Eventos de Controle do run-time da Tela

        private void btnSalvarPaciente_Click(object sender, System.EventArgs e)
        {
            _ctrl.SalvarPaciente();
        }

        private void btnRemoverPaciente_Click(object sender, System.EventArgs e)
        {
            _ctrl.ExcluirPaciente();
        }

        private void btnLimparPaciente_Click(object sender, System.EventArgs e)
        {
            _ctrl.LimparTela();
        }

        #endregion

        #region Manipuladores de Eventos de Controle do design-time da Tela

        /// <summary>
        /// A new search screen is created on every call and handed to the controller, which
        /// performs the lookup.
        /// </summary>
        private void ExecutePesquisaPaciente()
        {
            this._telaPesquisaPaciente = new PesquisaPaciente();

            _ctrl.BuscaPaciente(_telaPesquisaPaciente);
        }

        private void btnPesquisaPaciente_Click(object sender, EventArgs e)
        {
            ExecutePesquisaPaciente();
        }

        #endregion

        #endregion

        #region Restante da implementação da interface ICadastroPaciente

        #region Propriedades

        public long CodigoPaciente
        {
            get
            {
                return _codigoPaciente;
            }
            set
            {
                _codigoPaciente = value;
            }
        }

        public string CodigoPesquisaPaciente
        {
            get
            {
                return txtCodigoPaciente.Text;
            }
            set
            {
                txtCodigoPaciente.Text = value;
            }
        }

        public ICadastroPessoa TelaPessoa
        {
            get
            {
                return this.cadPessoa;
            }
        }

        public IPessoa Pessoa
        {
            get
            {
                return this.cadPessoa.BPO;
            }
            set
            {
                this.cadPessoa.BPO = value;
            }
        }

        public List<ContainerDinamico> Containers
        {
            get 
            {
                // Each call builds a fresh list. Because the foreach casts every panel child to
                // ContainerDinamico, any other control type in the panel would throw
                // InvalidCastException.
                List<ContainerDinamico> containers = new List<ContainerDinamico>();

                foreach (ContainerDinamico container in this.pnlAtributos.Controls)
                    containers.Add(container);

                return containers;
            }
            set
            {
                // The setter replaces the panel contents and keeps the order of the given list.
                this.pnlAtributos.Controls.Clear();

                foreach (ContainerDinamico container in value)
                    this.pnlAtributos.Controls.Add(container);
            }
        }

        public string Nome
        {
            get
            {
                return this.txtNomePaciente.Text;
            }
            set
            {
                this.txtNomePaciente.Text = value;
            }
        }

        #endregion

        #region Métodos

        public void ApresentaContainers(ContainerDinamico categoria)
        {
            categoria.AutoScroll = true;
            // Each container is docked left at 300 px wide, so several sit side by side, and the
            // auto-scrolling panel lets them overflow.
            categoria.Dock = System.Windows.Forms.DockStyle.Left;
            categoria.Location = new System.Drawing.Point(0, 0);
            categoria.Size = new System.Drawing.Size(300, 200);
            categoria.TabIndex = 0;

            this.pnlAtributos.Controls.Add(categoria);
        }

        /// <summary>
        /// Example: the list ["A","B"] yields "Pessoa:\r\n1 - A\r\n2 - B\r\n" after the heading. An
        /// empty list still shows the box with only the heading.
        /// </summary>
        public void ExibaInconsistencias(IList<string> inconsistencias)
        {
            string resultado = "Pessoa:\r\n";
            short i = 0;

            foreach (string inc in inconsistencias)
            {
                resultado += (i += 1) + " - " + inc + "\r\n";
            }

            MessageBox.Show("Foram encontradas as seguintes inconsistênias:\r\n\r\n" + resultado, "Alerta",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #endregion

        #endregion

        #region Manipuladores de Eventos

        private void Codigo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only typed digits and backspace pass. KeyPress does not see pasted text, so pasted
            // text is not filtered here.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

            // Raises the form's own KeyPress event with the same arguments, including the Handled
            // flag.
            base.OnKeyPress(e);
        }

        #endregion

        #region Métodos para Arranjar Transição de Foco e Controle de Preenchimento das Telas

        private void MontaDicionarioFocusControles()
        {
            this.AdicioneTransicaoFoco(this.txtCodigoPaciente, this.txtNomePaciente);
        }

        private void MontaDicionarioEventosLostFocusControles()
        {
            this.AdicioneEvento(this.txtCodigoPaciente, ExecuteTratamentoLostFocusCodigoPaciente);
            this.AdicioneEvento(this.txtNomePaciente, ExecuteTratamentoLostFocusNomePaciente);
        }

        /// <summary>
        /// Leaving the code box runs the patient search, just as the Pesquisar button does.
        /// </summary>
        private void ExecuteTratamentoLostFocusCodigoPaciente()
        {
            this.ExecutePesquisaPaciente();
        }
         
        /// <summary>
        /// The name box is read-only, so leaving it moves the user on to the Dados Pessoa tab.
        /// </summary>
        private void ExecuteTratamentoLostFocusNomePaciente()
        {
           this.tabPaciente.SelectTab(this.tabPagePessoa);
        }

        #endregion
    }
}
