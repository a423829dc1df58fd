/*
 * Stacks child controls top-down, without wrapping, in a scrolling flow panel under a title label,
 * and treats them as one group. Reading Marcado combines the check state of each ISBControle
 * placed directly in the panel, and writing it sets all of them. Limpar relies on that setter to
 * uncheck the children, then clears each collection child. The control's Text is the title label's
 * text, and Valor and ValorObjeto read through it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles.Agrupadores
{
    public partial class ContainerDinamico : UserControl, ISBControle, IAgrupador
    {
        public ContainerDinamico()
        {
            InitializeComponent();
        }
        public ContainerDinamico(IContainer container)
        {
            // Registers this control with the given container, whose Dispose then disposes it
            // along with the container's other components.
            container.Add(this);
            InitializeComponent();
        }
        public void AdicioneControle(Control controle)
        {
            // The title label is added first, so added controls appear below it in the order they
            // are added.
            flowLayoutPanel1.Controls.Add(controle);
        }
        #region ISBControle Members
        [Browsable(false)]
        public bool Marcado
        {
            get
            {
                // Starts true, so with no ISBControle among the flow panel's controls the group
                // reports as checked.
                bool acc = true;

                // Only controls directly inside the flow panel are visited, not controls nested
                // inside them.
                foreach (object obj in flowLayoutPanel1.Controls)
                    if (obj is ISBControle)
                        acc &= (obj as ISBControle).Marcado;
                return acc;
            }
            set
            {
                // Like the getter, this reaches only direct children of the flow panel and skips
                // any control that is not an ISBControle.
                foreach (object obj in flowLayoutPanel1.Controls)
                {
                    if (obj is ISBControle)
                        (obj as ISBControle).Marcado = value;
                }
            }
        }

        public bool Bloqueavel
        {
            get
            {
                return false;
            }
            set
            {

            }
        }
        [Browsable(false), DefaultValue(true)]
        public bool Habilitado
        {
            get
            {
                return _habilitado;
            }
            set
            {
                // Bloqueavel always returns false in this class, so this branch is not taken and
                // both _habilitado and Enabled keep their current values.
                if (Bloqueavel)
                {
                    this.Enabled = _habilitado = value;
                    AplicarAosFilhos(value);
                }
            }
        }
        private void AplicarAosFilhos(bool value)
        {
            // Walks this control's own direct children, which InitializeComponent fills with the
            // flow panel rather than the controls given to AdicioneControle; children that are not
            // Habilitavel are left as they are, and in design mode nothing is changed.
            foreach (object obj in this.Controls)
            {
                if (obj is ISBControle)
                    if ((obj as ISBControle).Habilitavel && !DesignMode)
                        (obj as ISBControle).Habilitado = value;
            }
        }
        [Browsable(false)]
        public bool Habilitavel
        {
            get
            {
                return true;
            }
            set
            { }
        }
        /// <summary>
        /// Utilize para garantir que o usuário nao irá excluir algum controle da aplicacao
        /// </summary>
        [DefaultValue(true)]
        public bool Limpavel
        {
            get
            {
                return _limpavel;
            }
            set
            {
                _limpavel = value;
            }
        }

        public string Valor
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        public int ValorInteiro
        {
            get
            {
                return 0;
            }
            set
            {

            }
        }

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public object ValorObjeto
        {
            // Returns the title text; the setter discards whatever is assigned.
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
            // A group marked not clearable returns at once, leaving every child checked or filled
            // as it was.
            if (!Limpavel)
                return;
            // Uses the Marcado setter to uncheck every ISBControle child before the collection
            // children are cleared.
            Marcado = false;
            foreach (object obj in flowLayoutPanel1.Controls)
            {
                if (obj is ISBControleColecao)
                    (obj as ISBControleColecao).Limpar();
            }
        }
        #endregion
        private string _id;
        public string ID
        {
            get
            {
                // With no ID set, the hash code serves as the ID, for example "46104728", so the
                // getter never returns null.
                return _id ?? this.GetHashCode().ToString();
            }
            set
            {
                _id = value;
            }
        }
        /// <summary>
        /// Altere o nome para que funcione no MVP
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get
            {
                // The title label holds the text, so anything that reads Text, including Valor,
                // gets the label's caption.
                return lbltitulo.Text;
            }
            set
            {
                lbltitulo.Text = value;
            }
        }
        bool _habilitado = true;
        /// <summary>
        /// Utilize para garantir que o usuário nao irá excluir algum controle da aplicacao
        /// </summary>
        bool _limpavel = true;

        /// <summary>
        /// Exposes the control's top-level collection, holding the flow panel, rather than the
        /// panel's own collection where grouped controls live.
        /// </summary>
        System.Windows.Forms.Control.ControlCollection IAgrupador.Controls => this.Controls;
    }
}
