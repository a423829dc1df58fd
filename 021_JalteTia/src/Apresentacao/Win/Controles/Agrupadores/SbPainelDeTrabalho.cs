/*
 * Hosts a bottom-docked tool strip of record buttons and drives a screen through the statuses
 * Neutro, Insercao, Edicao, Observacao and Exclusao. Button clicks and function keys call public
 * actions such as Novo, Editar, Salvar or Excluir. These forward the work to an IOperacoesTela
 * Workspace, looked up among the child controls or the parent when the panel paints, and change
 * status by handing a status value to the visitor built in the constructor. The Status methods
 * record the previous status, set which buttons are enabled, and push the edit condition to every
 * lockable IAgrupador descendant and to the Workspace. Cancelar returns to the recorded previous
 * status.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JalteTia.Apresentacao.ControleDeEstados;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.Win.Controles.Agrupadores
{
    [Designer(
     "System.Windows.Forms.Design.ParentControlDesigner, System.Design",
     typeof(IDesigner))]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    public partial class SbPainelDeTrabalho : UserControl, IControladoPorEstados, ISBControle, IAgrupador
    {
        /// <summary>
        /// Runs on every repaint: the tool strip is added to Controls again and the Workspace
        /// lookup is retried until one is found. Only the first paint applies the current status
        /// through the visitor; that is Neutro unless StatusAtual was set earlier.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Controls.Add(_toolStripBase);
            CarregueWorkspace();
            if (_first)
				_statusAtual.AceiteVisita(_visiante);
            _first = false;
        }

        /// <summary>
        /// An existing Workspace is kept. Otherwise the direct children are scanned, and because
        /// the loop has no break, the last child implementing IOperacoesTela wins. The parent is
        /// tried only if no child matches. If neither matches, Workspace stays null, every action
        /// skips its Workspace call, and the search repeats on the next paint.
        /// </summary>
        private void CarregueWorkspace()
        {
            if (Workspace != null)
                return;

            foreach (object e in Controls)
                if (e is IOperacoesTela)
                    Workspace = e as IOperacoesTela;

            if (Workspace == null)
                if (Parent is IOperacoesTela)
                    Workspace = Parent as IOperacoesTela;
        }

        /// <summary>
        /// Built with this panel; every status change passes a status value to it.
        /// </summary>
        private VisitanteAbstratoEstadosApresetacao _visiante;
        /// <summary>
        /// Read by btnSalvar_Click to choose between Alterar and Salvar.
        /// </summary>
        private EnumeradorStatusTela _statusAtual = EnumeradorStatusTela.Neutro;
        /// <summary>
        /// Holds the status that was current before the last Status method ran; Cancelar goes back
        /// to it.
        /// </summary>
        private EnumeradorStatusTela _statusAnterior = EnumeradorStatusTela.Neutro;
        IOperacoesTela workspace = null;
        /// <summary>
        /// Cleared after the first paint, so OnPaint applies the status only once.
        /// </summary>
        bool _first = true;

        bool _habilitado = true;
        bool _bloqueavel = true;
        bool _habilitavel = true;
        private string _id;

        /// <summary>
        /// Builds the designer controls first, then the visitor that all status changes go through.
        /// </summary>
        public SbPainelDeTrabalho()
        {
            InitializeComponent();
            _visiante = new VisitanteConcretoMudancaEstado(this);
        }

        /// <summary>
        /// Each Status method copies the current status into _statusAnterior before overwriting it,
        /// then sets the edit condition and the button states. In Neutro editing is off and only
        /// Inserir and Pesquisar are enabled. No Status method touches Imprimir or Sair.
        /// </summary>
        public void StatusNeutro()
        {
            _statusAnterior = _statusAtual;
            _statusAtual = EnumeradorStatusTela.Neutro;
            AlterarCondicaoEdicao(false);
            BtnAdicionar.Enabled = true;
            BtnSalvar.Enabled = false;
            BtnEditar.Enabled = false;
            BtnExcluir.Enabled = false;
            BtnCancelar.Enabled = false;
            BtnPesquisar.Enabled = true;
        }

        /// <summary>
        /// Editing on, with only Salvar and Cancelar enabled. These button states equal
        /// StatusInsercao's; only the recorded status differs, and btnSalvar_Click uses it to pick
        /// Alterar.
        /// </summary>
        public void StatusEdicao()
        {
            // Example: if the status is Observacao when this runs, _statusAnterior becomes
            // Observacao, and Cancelar later revisits it.
            _statusAnterior = _statusAtual;
            _statusAtual = EnumeradorStatusTela.Edicao;
            AlterarCondicaoEdicao(true);
            BtnAdicionar.Enabled = false;
            BtnSalvar.Enabled = true;
            BtnEditar.Enabled = false;
            BtnExcluir.Enabled = false;
            BtnCancelar.Enabled = true;
            BtnPesquisar.Enabled = false;
        }

        /// <summary>
        /// Same buttons as Edicao, but with this status Salvar calls Salvar instead of Alterar.
        /// </summary>
        public void StatusInsercao()
        {
            _statusAnterior = _statusAtual;
            _statusAtual = EnumeradorStatusTela.Insercao;
            AlterarCondicaoEdicao(true);
            BtnAdicionar.Enabled = false;
            BtnSalvar.Enabled = true;
            BtnEditar.Enabled = false;
            BtnExcluir.Enabled = false;
            BtnCancelar.Enabled = true;
            BtnPesquisar.Enabled = false;
        }

        /// <summary>
        /// Editing off, with Inserir, Alterar, Excluir and Pesquisar enabled.
        /// </summary>
        public void StatusObservacao()
        {
            _statusAnterior = _statusAtual;
            _statusAtual = EnumeradorStatusTela.Observacao;
            AlterarCondicaoEdicao(false);
            BtnAdicionar.Enabled = true;
            BtnSalvar.Enabled = false;
            BtnEditar.Enabled = true;
            BtnExcluir.Enabled = true;
            BtnCancelar.Enabled = false;
            BtnPesquisar.Enabled = true;
        }

        /// <summary>
        /// Editing off, with only Pesquisar left enabled.
        /// </summary>
        public void StatusExclusao()
        {
            _statusAnterior = _statusAtual;
            _statusAtual = EnumeradorStatusTela.Exclusao;
            AlterarCondicaoEdicao(false);
            BtnAdicionar.Enabled = false;
            BtnSalvar.Enabled = false;
            BtnEditar.Enabled = false;
            BtnExcluir.Enabled = false;
            BtnCancelar.Enabled = false;
            BtnPesquisar.Enabled = true;
        }

        /// <summary>
        /// Applies the condition to every nested lockable IAgrupador first, then lets the Workspace
        /// apply its own.
        /// </summary>
        public void AlterarCondicaoEdicao(bool valor)
        {
            AlterarCondicaoEdicao(valor, Controls);
            if (Workspace != null)
                Workspace.AlterarCondicaoEdicao(valor);
        }

        /// <summary>
        /// Recurses through the whole control tree, not just the direct children, and also descends
        /// into groupers it has just changed. The DesignMode check is this panel's, so nothing is
        /// toggled inside the designer. A null collection ends that branch.
        /// </summary>
        void AlterarCondicaoEdicao(bool valor, Control.ControlCollection controls)
        {
            if (controls == null)
                return;
            foreach (Control c in controls)
            {
                if (c is IAgrupador && (c as IAgrupador).Bloqueavel && !DesignMode)
                    (c as IAgrupador).Habilitado = valor;
                AlterarCondicaoEdicao(valor, c.Controls);
            }
        }

        /// <summary>
        /// The status becomes Insercao before Workspace.Novo runs, and editing is enabled again
        /// afterwards.
        /// </summary>
        public void Novo()
        {
            EnumeradorStatusTela.Insercao.AceiteVisita(_visiante);
            if (Workspace != null)
                Workspace.Novo();
            AlterarCondicaoEdicao(true);
        }

        /// <summary>
        /// Shows the wait cursor only around the Workspace call; no status change follows printing.
        /// </summary>
        private void Imprimir()
        {
            Cursor = Cursors.WaitCursor;
            if (Workspace != null)
                Workspace.Imprimir();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Setting this directly changes no buttons and leaves StatusAnterior as it is. Before the
        /// first paint, it selects the status that OnPaint applies.
        /// </summary>
        public EnumeradorStatusTela StatusAtual
        {
            get
            {
                return _statusAtual;
            }
            set
            {
                _statusAtual = value;
            }
        }

        public EnumeradorStatusTela StatusAnterior
        {
            get
            {
                return _statusAnterior;
            }
            set
            {
                _statusAnterior = value;
            }
        }

        /// <summary>
        /// Content serialization lets the designer save changes to the strip's items in forms that
        /// host this panel.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(true)]
        public ToolStrip ToolStripBase
        {
            get
            {
                return _toolStripBase;
            }
        }

        /// <summary>
        /// Updates an existing record. The Workspace call comes first, then the screen moves to
        /// Observacao with editing off. Salvar reaches it when the status is Edicao.
        /// </summary>
        public void Alterar()
        {
            Cursor = Cursors.WaitCursor;
            if (Workspace != null)
                Workspace.Alterar();
            Cursor = Cursors.Default;
            EnumeradorStatusTela.Observacao.AceiteVisita(_visiante);
            AlterarCondicaoEdicao(false);
        }

        /// <summary>
        /// Workspace.Editar runs before the status becomes Edicao.
        /// </summary>
        public void Editar()
        {
            if (Workspace != null)
                Workspace.Editar();
            EnumeradorStatusTela.Edicao.AceiteVisita(_visiante);
            AlterarCondicaoEdicao(true);
        }

        /// <summary>
        /// Enters Exclusao through Visite directly, then asks for confirmation; only RESULTADO_SIM
        /// calls Workspace.Excluir. Whatever the answer, the screen ends in Neutro with editing
        /// off.
        /// </summary>
        public void Excluir()
        {
            _visiante.Visite(EnumeradorStatusTela.Exclusao);
            EnumeradorResultadoDialogo r =
                GerenciadorMensagem.Instancia.PubliqueMensagem(
                    "Confirmação",
                    "Deseja realmente excluir?",
                    EnumeradorTipoMensagem.INTERROGATIVA);
            if (r.Equals(EnumeradorResultadoDialogo.RESULTADO_SIM))
            {
                Cursor = Cursors.WaitCursor;
                if (Workspace != null)
                    Workspace.Excluir();
                Cursor = Cursors.Default;
            }
            EnumeradorStatusTela.Neutro.AceiteVisita(_visiante);
            AlterarCondicaoEdicao(false);
        }

        /// <summary>
        /// Sets any status through the same visitor the buttons use, without calling the Workspace.
        /// </summary>
        public void AlterarStatus(EnumeradorStatusTela status)
        {
            status.AceiteVisita(_visiante);
        }

        /// <summary>
        /// Returns to _statusAnterior rather than to a fixed status. Example: after moving from
        /// Observacao to Edicao through the Status methods, the previous status is Observacao, so
        /// that is the status revisited here.
        /// </summary>
        public void Cancelar()
        {
            if (Workspace != null)
                Workspace.Cancelar();
            _statusAnterior.AceiteVisita(_visiante);
            AlterarCondicaoEdicao(false);
        }

        /// <summary>
        /// The status becomes Observacao after the Workspace call, regardless of what the search
        /// found.
        /// </summary>
        public void Pesquisar()
        {
            if (Workspace != null)
                Workspace.Pesquisar();
            EnumeradorStatusTela.Observacao.AceiteVisita(_visiante);
            AlterarCondicaoEdicao(false);
        }

        /// <summary>
        /// Unlike Alterar, the status becomes Observacao and editing is disabled before
        /// Workspace.Salvar runs, so the workspace saves with its fields already locked.
        /// btnSalvar_Click calls this for every status except Edicao.
        /// </summary>
        public virtual void Salvar()
        {
            EnumeradorStatusTela.Observacao.AceiteVisita(_visiante);
            AlterarCondicaoEdicao(false);
            Cursor = Cursors.WaitCursor;
            if (Workspace != null)
                Workspace.Salvar();
            Cursor = Cursors.Default;
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            Novo();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            Excluir();
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            Editar();
        }

        /// <summary>
        /// One button serves both cases: in Edicao it updates through Alterar, and in any other
        /// status it goes through Salvar.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (_statusAtual.Equals(EnumeradorStatusTela.Edicao))
                Alterar();
            else
                Salvar();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Cancelar();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Imprimir();
        }

        private void _btnSair_Click(object sender, EventArgs e)
        {
            Sair();
        }

        /// <summary>
        /// Always false; assignments are ignored.
        /// </summary>
        [Browsable(false)]
        public bool Marcado
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool Bloqueavel
        {
            get
            {
                return _bloqueavel;
            }
            set
            {
                _bloqueavel = value;
            }
        }

        /// <summary>
        /// Does nothing when Bloqueavel is false. When Habilitavel is false the panel stays
        /// enabled, yet the original value still goes to the children. Example: with Habilitavel
        /// false and value false, Enabled and _habilitado become true while each Habilitavel
        /// ISBControle child is set to false.
        /// </summary>
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(true)]
        public bool Habilitado
        {
            get
            {
                return _habilitado;
            }
            set
            {
                if (Bloqueavel)
                {
                    Enabled = _habilitado = Habilitavel ? value : true;
                    AplicarAosFilhos(value);
                }
            }
        }

        /// <summary>
        /// Reaches only the direct children, unlike the recursion in AlterarCondicaoEdicao.
        /// Children that are not Habilitavel keep their state, and nothing changes in design mode.
        /// </summary>
        private void AplicarAosFilhos(bool value)
        {
            foreach (object c in this.Controls)
            {
                if (c is ISBControle)
                    if ((c as ISBControle).Habilitavel && !this.DesignMode)
                        (c as ISBControle).Habilitado = value;
            }
        }

        [Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool Habilitavel
        {
            get
            {
                return _habilitavel;
            }
            set
            {
                _habilitavel = value;
            }
        }
        [System.ComponentModel.DefaultValue(true)]
        public bool Limpavel { get; set; }
        /// <summary>
        /// The explicit ISBControle.Nome and the public Nome both map to Name.
        /// </summary>
        string ISBControle.Nome { get => this.Name; set => this.Name = value; }
        /// <summary>
        /// Backed by the control's Text; ValorObjeto returns the same string.
        /// </summary>
        public string Valor
        {
            get { return Text; }
            set { Text = value; }

        }
        /// <summary>
        /// Always 0; assignments are ignored.
        /// </summary>
        public int ValorInteiro
        {
            get { return 0; }
            set
            {
            }
        }
        /// <summary>
        /// Reads Valor; the setter discards the value it is given.
        /// </summary>
        [
        Browsable(false),
        Bindable(false),
        Category("Sabre"),
        Localizable(true)
        ]
        public object ValorObjeto
        {
            get
            {
                return Valor;
            }
            set
            {
            }
        }
        public string Nome
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }
        public void Limpar()
        {
        }

        /// <summary>
        /// Walks up the Parent chain to the nearest FormBaseWin and hides it by setting Visible to
        /// false, which does not close it. With no such ancestor, nothing happens.
        /// </summary>
        public void Sair()
        {
            FormBaseWin form = null;
            Control atual = Parent;
            while (form == null && atual != null)
            {
                if (atual is FormBaseWin)
                    form = (FormBaseWin)atual;
                atual = atual.Parent;
            }
            if (form != null)
                form.Visible = false;
        }

        /// <summary>
        /// With no stored id, each read returns the hash code as text without storing it; assigning
        /// null restores that fallback.
        /// </summary>
        public string ID
        {
            get
            {
                if (_id == null)
                    return GetHashCode().ToString();
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Read-only access to the designer buttons; the Status methods and the key handler go
        /// through these properties.
        /// </summary>
        public SbToolStripButton BtnAdicionar
        {
            get
            {
                return _btnAdicionar;
            }
        }

        public SbToolStripButton BtnSalvar
        {
            get
            {
                return _btnSalvar;
            }
        }

        public SbToolStripButton BtnEditar
        {
            get
            {
                return _btnEditar;
            }
        }

        public SbToolStripButton BtnExcluir
        {
            get
            {
                return _btnExcluir;
            }
        }

        public SbToolStripButton BtnCancelar
        {
            get
            {
                return _btnCancelar;
            }
        }

        public SbToolStripButton BtnPesquisar
        {
            get
            {
                return _btnPesquisar;
            }
        }

        public SbToolStripButton BtnImprimir
        {
            get
            {
                return _btnImprimir;
            }
        }

        public SbToolStripButton BtnSair
        {
            get
            {
                return _btnSair;
            }
        }


        /// <summary>
        /// Created and wired to their Click handlers in InitializeComponent.
        /// </summary>
        SbToolStripButton _btnAdicionar;
        SbToolStripButton _btnSalvar;
        SbToolStripButton _btnEditar;
        SbToolStripButton _btnExcluir;
        SbToolStripButton _btnCancelar;
        SbToolStripButton _btnPesquisar;
        SbToolStripButton _btnImprimir;
        SbToolStripButton _btnSair;


        /// <summary>
        /// Assigning a non-null value before the first paint stops CarregueWorkspace from
        /// searching.
        /// </summary>
        public IOperacoesTela Workspace
        {
            get
            {
                return workspace;
            }
            set
            {
                workspace = value;
            }
        }


        /// <summary>
        /// Exposes the panel's own Controls to IAgrupador callers.
        /// </summary>
        Control.ControlCollection IAgrupador.Controls { get => this.Controls;}



        public void KeyPress_Event(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Handles the panel's KeyDown and passes it on; the handler works on key codes, not on
        /// characters.
        /// </summary>
        public void SbPainelDeTrabalho_KeyDown(object sender, KeyEventArgs e)
        {
            TratarEvento_KeyPress(sender, e);
        }

        private void _toolStripBase_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Maps function keys to the buttons whose images share their names in InitializeComponent:
        /// F1 Pesquisar, F2 Inserir, F3 Alterar, F4 Excluir, F5 Cancelar, F6 Salvar, F8 Imprimir,
        /// F9 Sair. A key acts only when its button is visible and enabled, so shortcuts follow the
        /// status rules. PerformClick raises the same Click handler, so F6 in Edicao ends in
        /// Alterar. Any other key, F7 included, does nothing.
        /// </summary>
        void TratarEvento_KeyPress(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    if (BtnAdicionar.Visible && BtnAdicionar.Enabled)
                        BtnAdicionar.PerformClick();
                    break;
                case Keys.F6:
                    if (BtnSalvar.Visible && BtnSalvar.Enabled)
                        BtnSalvar.PerformClick();
                    break;
                case Keys.F3:
                    if (BtnEditar.Visible && BtnEditar.Enabled)
                        BtnEditar.PerformClick();
                    break;
                case Keys.F4:
                    if (BtnExcluir.Visible && BtnExcluir.Enabled)
                        BtnExcluir.PerformClick();
                    break;
                case Keys.F5:
                    if (BtnCancelar.Visible && BtnCancelar.Enabled)
                        BtnCancelar.PerformClick();
                    break;
                case Keys.F1:
                    if (BtnPesquisar.Visible && BtnPesquisar.Enabled)
                        BtnPesquisar.PerformClick();
                    break;
                case Keys.F9:
                    if (BtnSair.Visible && BtnSair.Enabled)
                        BtnSair.PerformClick();
                    break;
                case Keys.F8:
                    if (BtnImprimir.Visible && BtnImprimir.Enabled)
                        BtnImprimir.PerformClick();
                    break;
            }
        }
    }
}
