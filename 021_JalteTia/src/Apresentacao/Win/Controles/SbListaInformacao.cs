/*
 * A user control that pairs a check box with an editable list of text entries. btnEditar toggles a
 * hidden panel holding a text box, add and remove buttons and the list, and leaving the control
 * hides that panel again. Typed text is appended by the add button or by Enter, and the remove
 * button or a key press deletes the selected entry. Marcado, Checked and Text forward to the check
 * box, while Itens and Valores expose the list items. Limpar unchecks the box and empties the list
 * when Limpavel is true.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Win.Controles
{

    /// <summary>
    ///     Classe: Componente Winform para Controle de Lista de Informação;
    ///     Menor unidade de Controle da Framework Sabre 
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public partial class SbListaInformacao : DevExpress.XtraEditors.XtraUserControl, ISBControleColecao
    {
        //===============================================
        //IMPLEMENTAÇÃO DA INTERFACE
        //===============================================
        #region Marcado
        [Browsable(true)]
        public bool Marcado
        {
            get { return chkBoxListaInformacao.Checked; }
            set { chkBoxListaInformacao.Checked = value; }
        }
        #endregion
         //===============================================
        //MÉTODOS E FUNÇÕES
        //===============================================
        public SbListaInformacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This handler is wired to the control's Leave event, so the edit panel closes whenever
        /// focus moves to another control.
        /// </summary>
        private void desabilitarPainel(object sender, EventArgs e)
        {
            pnlListaInfos.Visible = false;

        }

        public IList Itens
        {
            get { return lstInfos.Items; }
            // Assigning Itens appends to the existing entries without clearing them first. The
            // objects are added as they are, with no conversion to string.
            set
            {
                foreach (object c in value)
                {
                    lstInfos.Items.Add(c);
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return chkBoxListaInformacao.Text;
            }
            set
            {
                chkBoxListaInformacao.Text = value;
            }
        }

        [Browsable(true)]
        public bool Checked
        {
            get
            {
                return chkBoxListaInformacao.Checked;
            }
            set
            {
                chkBoxListaInformacao.Checked = value;
            }
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            // Empty text is ignored, but whitespace and duplicates are accepted.
            if (string.IsNullOrEmpty(txtInformacao.Text)) return;

            lstInfos.Items.Add(txtInformacao.Text);
            // The box is cleared and refocused so that the next entry can be typed straight away.
            txtInformacao.Text = string.Empty;
            txtInformacao.Focus();
        }

        /// <summary>
        /// With items [a, b, c] and index 2 selected, c is removed and index 1 is selected. When
        /// index 0 is removed and items remain, the selection stays at 0, which now holds the
        /// former second item. When the last item at index 0 goes, index becomes -1. If nothing is
        /// selected, the method returns before removing anything.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            int index = lstInfos.SelectedIndex;
            if (lstInfos.SelectedIndex > -1) lstInfos.Items.RemoveAt(index);
            else return;

            // Após excluir, posiciona no item anterior
            lstInfos.SelectedIndex = (index == 0 && lstInfos.Items.Count > 0) ? index : index - 1;
        }

        private void txtInformacao_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is a carriage return. PerformClick reuses the add handler, so the
            // empty-text check still applies.
            if (e.KeyChar == 13)//Key.Enter
            {
                btnAdicionar.PerformClick();
            }

        }

        private void lstInfos_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Removal goes by value, so when duplicate strings exist, the first equal entry is
            // removed.
            if (e.KeyChar == 46
                && lstInfos.SelectedItem != null)
            {
                lstInfos.Items.Remove(lstInfos.SelectedItem);
            }
        }

        [DefaultValue(true)]
        public bool Visivel
        {
            get { return Visible; }
            set { Visible = value; }
        }

        [DefaultValue(true)]
        public bool Habilitado
        {
            get { return Enabled; }
            // No design-mode branch exists here, so Habilitavel = false keeps the control disabled
            // even in the designer.
            set { Enabled = (value && Habilitavel); }
        }

        private bool _habilitavel = true;
        [DefaultValue(true)]
        public bool Habilitavel
        {
            get { return _habilitavel; }
            set { _habilitavel = value; }
        }

        private bool _limpavel = true;
        [DefaultValue(true)]
        public bool Limpavel
        {
            get { return _limpavel; }
            set { _limpavel = value; }
        }

        public string Valor
        {
            get { return Text; }
            set { Text = value; }
        }

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [Localizable(true)]
        public int ValorInteiro { get { return 0; } set { } }

        /// <summary>
        /// This returns Valor, which is the check box caption, not the list contents.
        /// </summary>
        public object ValorObjeto
        {
            get { return Valor; }
            set { }
        }

        /// <summary>
        /// The getter returns the same live collection as Itens. The setter replaces every entry
        /// with the ToString of each element, so a null element throws before the rest are added.
        /// </summary>
        public IList Valores
        {
            get { return Itens; }
            set
            {
                lstInfos.Items.Clear();
                foreach(object obj in value)
                {
                    lstInfos.Items.Add(obj.ToString());
                }
            }
        }

        public string Nome
        {
            get { return Name; }
            set { Name = value; }
        }

        public void Limpar()
        {
            if (!Limpavel) return;

            // Both steps are skipped together when Limpavel is false.
            Marcado = false;
            lstInfos.Items.Clear();
        }

        /// <summary>
        /// Unlike a computed fallback, this stays null until it is assigned.
        /// </summary>
        public string ID { get; set; }

        private void BtnEditarClick(object sender, EventArgs e)
        {
            if (pnlListaInfos.Visible)
            {
                pnlListaInfos.Visible = false;    
            }
            else
            {
                pnlListaInfos.Visible = true;
            }
            
        }
    }
}
