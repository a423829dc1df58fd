/*
 * A CheckedListBox that exposes the ISBControle property set by mapping each member onto a base
 * property. Marcado maps onto the items' check states and any ISBControle children, Habilitado
 * onto Enabled gated by Habilitavel, Valor onto Text and ValorInteiro onto SelectedIndex. Limpar
 * works through the Marcado setter, so clearing unchecks every item only while Limpavel is true.
 * The constructor creates the components container, and Dispose releases it with the control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{

    /// <summary>
    ///     Classe: Componente Winform para Controle de CheckBox;
    ///     Menor unidade de Controle da Framework Sabre 
    /// </summary>
    public class SbCheckBoxList : CheckedListBox, ISBControle
    {
        private IContainer components = null;

        public SbCheckBoxList()
        {
            InitializeComponent();
        }

        //===============================================
        //SIMULAÇÃO DE PROPRIEDADES
        //===============================================
        #region Marcado

        [Browsable(false)]
        public bool Marcado {
            // Combines the Marcado of every child control that implements ISBControle and the check
            // state of every item; with no such child or item the result stays true.
            get
            {
                // The AND chain starts from true and can only fall. With three items where the
                // second is unchecked, b turns false at i = 1 and stays false.
                bool b = true;
                for (int i = 0; i < Items.Count; i++) b &= GetItemChecked(i);
                foreach (Control c in Controls)
                {
                    if (c is ISBControle) b &= (c as ISBControle).Marcado;    
                }
                return b;
            }

            set
            {
                // Reaches ISBControle children and the check states of the list's own items.
                for (int i = 0; i < Items.Count; i++) SetItemChecked(i, value);
                foreach (Control c in Controls)
                {
                    if (c is ISBControle) (c as ISBControle).Marcado = value;
                }
            }
        }
        #endregion

        #region Habilitado
        private bool _habilitavel = true;

        /// <summary>
        /// Habilitado reads Enabled back, so after setting it to true it can still read false when
        /// Habilitavel is false.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(true)]
        public bool Habilitado
        {
            get { return Enabled; }
            // At run time Enabled becomes value && Habilitavel, so Habilitavel = false with
            // Habilitado = true leaves Enabled false. The design-mode branch applies value
            // unchanged.
            set
            {
                //se está em design time, deixa habilitar/desabilitar os controles sem que haja algum impacto
                if (DesignMode)
                    Enabled = value;
                else
                    Enabled = (value && Habilitavel);
            }
        }
        #endregion

        #region Habilitavel
        /// <summary>
        /// The setter only stores the flag and never touches Enabled, so it takes effect on the
        /// next Habilitado assignment.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        public bool Habilitavel
        {
            get { return _habilitavel; }
            set { _habilitavel = value; }
        }
        #endregion

        #region Limpavel
        private bool _limpavel = true;
        [DefaultValue(true)]
        public bool Limpavel
        {
            get { return _limpavel; }
            set { _limpavel = value; }
        }
        #endregion

        #region Valor
        public string Valor
        {
            get { return Text; }
            set { Text = value; }
        }
        #endregion

        #region ValorInteiro
        /// <summary>
        /// This reads -1 when nothing is selected. Assigning an index outside -1..Items.Count-1 is
        /// rejected by the ListBox.
        /// </summary>
        public int ValorInteiro
        {
            get { return SelectedIndex; }
            set
            {
                SelectedIndex = value;
            }
        }
        #endregion

        #region ValorObjeto
        /// <summary>
        /// This returns Valor, which is the control's Text, and the setter discards anything
        /// assigned.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public object ValorObjeto { get { return Valor; } set { } }
        #endregion

        #region Nome
        public string Nome { get { return Name; } set { Name = value; } }
        #endregion

        #region void Limpar()
        public void Limpar()
        {
            // When Limpavel is false, every check state is left as it is.
            if (Limpavel)Marcado = false;
        }
        #endregion

        #region String ID

        string _id;
        /// <summary>
        /// Until an ID is assigned, the getter builds a fresh string from GetHashCode on each read
        /// and never stores it.
        /// </summary>
        public string ID { get { return _id ?? GetHashCode().ToString(); } set { _id = value;} }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
