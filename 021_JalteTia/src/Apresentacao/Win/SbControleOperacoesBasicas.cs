/*
 * User control that forwards each IOperacoesTela operation to an AjudanteControleOperacoes helper.
 * The helper is created in the constructor with a VisitanteConcretoControleEdicao over this
 * control and with Ajudado pointing back here, so it can act on this control's children. Screen
 * status is not stored here: it is read from or written to the direct parent when that parent
 * implements IControladoPorEstados, and otherwise reads Neutro and ignores writes. Enter-to-Tab is
 * off by default here, unlike FormBaseWin. The focus maps inherited from SbUserControl still
 * apply.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalteTia.Apresentacao.ControleDeEstados;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.Win
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SbControleOperacoesBasicas : SbUserControl, IOperacoesTela, IAgrupador
    {
        /// <summary>
        /// Owns the operation logic and the controller; every operation below depends on it being
        /// set in the constructor.
        /// </summary>
        private AjudanteControleOperacoes _ajudante;

        private bool _enter2Tab = false;

        #region Construtor

        public SbControleOperacoesBasicas()
		{
            // Visitante and Ajudado both point at this instance, so the helper can reach this
            // control's state and controls.
            _ajudante = new AjudanteControleOperacoes() { Visitante = new VisitanteConcretoControleEdicao(this), Ajudado = this};
            // Added after SbUserControl's constructor has attached its KeyDown handler.
            this.KeyPress += new KeyPressEventHandler(TratarEventoBase_KeyPress);

		}

	    #endregion

		#region IOperacoesTela Membros

        [Browsable(false)]
        public virtual IControladorAbstratoApresentacao Controlador
	    {
            // Stored in the helper; Browsable(false) hides it from the designer's property grid.
            get { return _ajudante.Controlador; }
            set { _ajudante.Controlador = value;  }
	    }

        public EnumeradorStatusTela StatusAtual
        {
            get
            {
                // Only the immediate parent is checked, with no walk further up the control tree.
                if (this.Parent is IControladoPorEstados)
                    return (this.Parent as IControladoPorEstados).StatusAtual;

                return EnumeradorStatusTela.Neutro;

            }
            // Silently ignored when the parent is not state-controlled.
            set
            {
                if (this.Parent is IControladoPorEstados)
                    (this.Parent as IControladoPorEstados).StatusAtual =  value;
            }
        }

        public IControladoPorEstados PainelBase
        {
            // Held by the helper and separate from Parent, which is what StatusAtual uses.
            get { return _ajudante.PnlBase; }
            set { _ajudante.PnlBase = value; }
        }

        /// <summary>
        /// Each operation is virtual, so a subclass can override it and still call base to reach
        /// the helper.
        /// </summary>
        public virtual void Novo()
		{
            _ajudante.Novo();
		}	

		public virtual void Editar()
		{
            _ajudante.Editar();
		}

		public virtual void Alterar()
		{
            _ajudante.Alterar();
		}

		public virtual void Excluir()
		{
            _ajudante.Excluir();
		}

		public virtual void Cancelar()
		{
            _ajudante.Cancelar();
		}	

		public virtual void Pesquisar()
		{
            _ajudante.Pesquisar();
		}	

		public virtual void Salvar()
		{
			_ajudante.Salvar();
		}

		public virtual void Imprimir()
		{
            _ajudante.Imprimir();
		}

        public AjudanteControleOperacoes Ajudante
        {
            get { return _ajudante; }
        }

	    #endregion

        /// <summary>
        /// Forwards the editability flag to the helper.
        /// </summary>
        public virtual void AlterarCondicaoEdicao(bool valor)
        {
            _ajudante.AlterarCondicaoEdicao(valor);
        }

        /// <summary>
        /// Empty hook for subclasses to override.
        /// </summary>
        public virtual void IniciarInformacoes()
        {
        }

        public bool Bloqueavel
        {
            // Always false, the opposite of FormBaseWin; assignments are discarded.
            get { return false; }
            set { }
        }

        public bool Habilitado
        {
            get { return true; }
            set { }
        }
        
        /// <summary>
        /// Indica se a operacao de pressionar Enter no controle será transformada em Tab
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool Enter2Tab
        {
            get { return _enter2Tab; }
            set { _enter2Tab = value;  }
        }

        protected void TratarEventoBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Trace: Enter with Enter2Tab true is marked handled and replaced by one Tab. No flag
            // coordinates this with other Enter handlers here.
            if (e.KeyChar == '\r' && Enter2Tab)
            {
                e.Handled = true;
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Explicit implementation that returns this control's own children.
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
