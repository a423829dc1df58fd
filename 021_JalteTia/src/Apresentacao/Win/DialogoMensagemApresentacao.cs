/*
 * Shows a borderless message dialog whose look depends on the kind of message passed in. The
 * constructor only stores a title and a text. A `PubliqueMensagem` overload then copies them into
 * the controls and picks the icon and visible buttons for its message type. A button click writes
 * the choice into `Resultado` and closes the form, so callers read `Resultado` after the dialog
 * closes.
 */
using JalteTia.Apresentacao.ControleDeMensagens.TipoMensagem;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;
using System;
using System.Media;
using System.Windows.Forms;

namespace JalteTia.Apresentacao.Win
{
    public partial class DialogoMensagemApresentacao : Form,IPainelMensagem
    {
        private string _mensagem;
        private string _titulo;
        /// <summary>
        /// Starts at `RESULTADO_OK`, so a close that goes through none of the click handlers leaves
        /// the result at OK.
        /// </summary>
        private EnumeradorResultadoDialogo _resultado = EnumeradorResultadoDialogo.RESULTADO_OK;
        /// <summary>
        /// Only stores the values; the controls stay empty until a `PubliqueMensagem` overload
        /// copies `Mensagem` and `Titulo` into them.
        /// </summary>
        public DialogoMensagemApresentacao(string titulo, string mensagem)
        {
            this.Mensagem = mensagem;
            this.Titulo = titulo;            
            InitializeComponent();            
        }
        public EnumeradorResultadoDialogo Resultado
        {
            get
            {
                return this._resultado;
            }
            set
            {
                this._resultado = value;
            }
        }
        public string Titulo
        {
            get
            {
                return this._titulo;
            }
            set
            {
                this._titulo = value;
            }
        }
        public string Mensagem
        {
            get
            {
                return this._mensagem;
            }
            set
            {
                this._mensagem = value;
            }
        }
        /// <summary>
        /// Every button has `DialogResult.Cancel` in the designer, so the form's own `DialogResult`
        /// is Cancel whichever button is clicked; `Resultado` is what tells the choices apart.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Resultado = EnumeradorResultadoDialogo.RESULTADO_CANCELADO;
            this.Fechar();
        }
        private void Fechar()
        {
            this.Close();
        }
        private void btnSim_Click(object sender, EventArgs e)
        {
            this.Resultado = EnumeradorResultadoDialogo.RESULTADO_SIM;
            this.Fechar();
        }
        private void btnNao_Click(object sender, EventArgs e)
        {
            this.Resultado = EnumeradorResultadoDialogo.RESULTADO_NAO;
            this.Fechar();
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Resultado = EnumeradorResultadoDialogo.RESULTADO_OK;
            this.Fechar();
        }
        /// <summary>
        /// Warning and failure differ only in the icon; both leave Cancelar as the only visible
        /// button.
        /// </summary>
        public void PubliqueMensagem(MensagemAdvertencia mensagem)
        {
            this.pbxIconeMensagem.Image = global::JalteTia.Properties.Resources.alerta;
            // The text comes from the `Mensagem` and `Titulo` stored by the constructor, so
            // changing them later shows nothing until an overload runs again.
            this.lblMensagem.Text = this.Mensagem;            
            this.gpbTitulo.Text = this.Titulo;
            this.btnCancelar.Visible = true;
            this.btnNao.Visible = false;
            this.btnSim.Visible = false;
            this.btnOk.Visible = false;
        }

        public void PubliqueMensagem(MensagemFalha mensagem)
        {
            this.pbxIconeMensagem.Image = global::JalteTia.Properties.Resources.erro;
            this.lblMensagem.Text = this.Mensagem;
            this.gpbTitulo.Text = this.Titulo;
            this.btnCancelar.Visible = true;
            this.btnNao.Visible = false;
            this.btnSim.Visible = false;
            this.btnOk.Visible = false;
        }

        /// <summary>
        /// An informative message shows only Ok, whose handler sets `RESULTADO_OK`.
        /// </summary>
        public void PubliqueMensagem(MensagemInformativa mensagem)
        {
            this.pbxIconeMensagem.Image = global::JalteTia.Properties.Resources.informacao;
            this.lblMensagem.Text = this.Mensagem;
            this.gpbTitulo.Text = this.Titulo;
            this.btnCancelar.Visible = false;
            this.btnNao.Visible = false;
            this.btnSim.Visible = false;
            this.btnOk.Visible = true;
        }

        /// <summary>
        /// All four visibility flags are set in each overload, so a later call fully replaces the
        /// button set left by an earlier one.
        /// </summary>
        public void PubliqueMensagem(MensagemInterrogativa mensagem)
        {
            this.pbxIconeMensagem.Image = global::JalteTia.Properties.Resources.interrogacao;
            this.lblMensagem.Text = this.Mensagem;
            this.gpbTitulo.Text = this.Titulo;
            this.btnCancelar.Visible = true;
            this.btnNao.Visible = true;
            this.btnSim.Visible = true;
            this.btnOk.Visible = false;
        }
    }
}
