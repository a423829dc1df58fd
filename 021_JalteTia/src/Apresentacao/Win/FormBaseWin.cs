/*
 * Base form that handles two kinds of keyboard navigation. First, Enter becomes Tab through two
 * paths that share the _tabEnviadoPeloGatilho flag, so each Enter sends only one Tab: the
 * TratadorEventoTeclado KeyPressed event and the form's own KeyPress, which sees every key because
 * KeyPreview is on. Second, AdicioneTransicaoFoco and AdicioneEvento fill per-control maps keyed
 * by the control, and KeyDown consults them through the form's ActiveControl. A control inside a
 * nested ContainerControl such as a UserControl appears as that container, which is why
 * SbUserControl keeps its own maps. Building any instance also sets
 * UtilitarioSistema.EhProcessoCliente to true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Utilitarios;

namespace JalteTia.Apresentacao.Win
{
    [Guid("AAF84F13-AB4D-4c63-B4BF-F5FFBEA8AAFD")]
    [ComVisible(true)]
    public class FormBaseWin : Form, ITela, IAgrupador
    {
        /// <summary>
        /// Parameterless callback run when its key is pressed on a registered control.
        /// </summary>
        public delegate void TratarFocusControle();

        /// <summary>
        /// Subscribed in the constructor; its KeyPressed event drives the first Enter-to-Tab path.
        /// </summary>
        private TratadorEventoTeclado gatilho = new TratadorEventoTeclado();

        /// <summary>
        /// One destination per source control; Enter on the source focuses the destination.
        /// </summary>
        private IDictionary<Control, Control> dicionarioFocusControles = new Dictionary<Control, Control>();
        /// <summary>
        /// Per control, one callback per key, invoked from KeyDown.
        /// </summary>
        private IDictionary<Control, IDictionary<Keys, TratarFocusControle>> dicionarioEventosFocusControles = new Dictionary<Control, IDictionary<Keys, TratarFocusControle>>();
        private bool _enter2tab = true;
        /// <summary>
        /// True between the KeyPressed path sending a Tab and the KeyPress handler seeing that same
        /// Enter.
        /// </summary>
        private bool _tabEnviadoPeloGatilho = false;

        #region Construtores
        public FormBaseWin()
        {
            InitializeComponent();
            UtilitarioSistema.EhProcessoCliente = true;
            gatilho.KeyPressed += new EventHandler<KeyPressedEventArgs>(TratarEventoBase_KeyPressed);
        }
        #endregion

        #region Metodos
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormBaseWin
            // 
            this.ClientSize = new System.Drawing.Size(628, 330);
            this.Name = "FormBaseWin";
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TratarEventoBase_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TratarEventoBase_KeyPress);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Enter from the keyboard hook turns into Tab without marking anything handled; the KeyPress
        /// handler below then only marks that Enter handled.
        /// </summary>
        protected void TratarEventoBase_KeyPressed(object sender, KeyPressedEventArgs e)
        {
            // Setting the flag before SendKeys lets the later KeyPress for this Enter know a Tab
            // is already on its way.
            if (e.Key == Keys.Return
                 &&  Enter2Tab)
            {
                _tabEnviadoPeloGatilho = true;
                SendKeys.Send("{tab}");
            }
        }

        protected void TratarEventoBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Trace: with Enter2Tab true and the flag already set, the Enter is swallowed and the
            // flag cleared, giving one Tab; with the flag clear, this handler sends the Tab
            // itself.
            if (e.KeyChar == '\r' && Enter2Tab)
            {
                e.Handled = true;
                if (_tabEnviadoPeloGatilho)
                    _tabEnviadoPeloGatilho = false;
                else
                    SendKeys.Send("{tab}");
            }
        }

        protected void TratarEventoBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Callbacks run before the focus transition. A callback that moves focus changes
            // ActiveControl, so the transition check below looks at the new control.
            if (this.ActiveControl != null && dicionarioEventosFocusControles.ContainsKey(this.ActiveControl))
                if (dicionarioEventosFocusControles[this.ActiveControl].ContainsKey(e.KeyCode))
                    dicionarioEventosFocusControles[this.ActiveControl][e.KeyCode].Invoke();

            if (this.ActiveControl != null && dicionarioFocusControles.ContainsKey(this.ActiveControl) && e.KeyCode == Keys.Return)
            {
                dicionarioFocusControles[this.ActiveControl].Focus();
                // Suppressing the key press stops KeyPress from firing for this Enter, so
                // TratarEventoBase_KeyPress does not send a second Tab after the explicit focus
                // move.
                e.SuppressKeyPress = true;
            }

        }

        public void AdicioneTransicaoFoco(System.Windows.Forms.Control origem, System.Windows.Forms.Control destino)
        {
            // Dictionary.Add throws ArgumentException if the origin already has a destination.
            dicionarioFocusControles.Add(origem, destino);
        }

        /// <summary>
        /// Replaces the callback when the control and key pair already exists, and creates the
        /// control's inner map on first use.
        /// </summary>
        public void AdicioneEvento(Control controle, TratarFocusControle metodo, Keys tecla)
        {
            if (dicionarioEventosFocusControles.ContainsKey(controle))
                if (dicionarioEventosFocusControles[controle].ContainsKey(tecla))
                    dicionarioEventosFocusControles[controle][tecla] = metodo;
                else
                    dicionarioEventosFocusControles[controle].Add(tecla, metodo);
            else
                dicionarioEventosFocusControles.Add(controle, new Dictionary<Keys, TratarFocusControle>() { {tecla, metodo} });
        }

        public void AdicioneEvento(Control controle, TratarFocusControle metodo)
        {
            AdicioneEvento(controle, metodo, Keys.Return);
        }

        /// <summary>
        /// Same lookup as the Enter transition, for subclasses to call directly; does nothing when
        /// the active control has no mapping.
        /// </summary>
        protected void FocarProximoControle()
        {
            if (this.ActiveControl != null && dicionarioFocusControles.ContainsKey(this.ActiveControl))
                dicionarioFocusControles[this.ActiveControl].Focus();
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Controles da tela
        /// 
        /// Obs.: Para os controles SB, é aconselhavel fazer um cast para retornar o objeto direto, sem ser um objeto generico
        /// </summary>
        public IDictionary<string, object> Controles
        {
            get
            {
                // Built fresh on each read from direct children only; two children with the same
                // Name, including two empty names, make Add throw.
                IDictionary<string, object> resultado = new Dictionary<string, object>();
                foreach (Control control in this.Controls)
                    resultado.Add(control.Name, control);
                
                return resultado;
            }
        }
        /// <summary>
        /// Indica se a operacao de pressionar Enter no controle será transformada em Tab
        /// </summary>
        public bool Enter2Tab
        {
            get
            {
                return _enter2tab;
            }
            set
            {
                _enter2tab = value;
            }
        }

        /// <summary>
        /// Indica se a tela pode ser bloqueada pelo framework
        /// </summary>
        public bool Bloqueavel
        {
            // Always reports true, and assignments are discarded.
            get
            {
                return true;
            }
            set
            {
                
            }
        }

        public bool Habilitado
        {
            get
            {
                return true;
            }
            set
            {
                
            }
        }
        #endregion




        /// <summary>
        /// Explicit implementation that returns the form's own child collection.
        /// </summary>
        Control.ControlCollection IAgrupador.Controls
        {
            get
            {
                return this.Controls;
            }
        }
    }
}
