/*
 * Wraps a single DropDownList inside a CompositeControl so that it can serve as an ISBControle and
 * an IComponenteAssociado. Nearly every property and event forwards to the inner list after
 * calling EnsureChildControls, which runs CreateChildControls when needed and puts the list into
 * the control tree, so the list itself handles state and the posted selection. Render writes the
 * composite's outer tag around the list's own markup. Generic value members that don't fit a list
 * throw, and Valor works on item text while SelectedValue works on item values.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace JalteTia.Apresentacao.Web.Controles
{
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:SBComboBox runat=server></{0}:SBComboBox>")]
    public class SBComboBox : CompositeControl, Interfaces.ISBControle, Interfaces.IComponenteAssociado
    {
        /// <summary>
        /// Created together with the instance, so it exists even before CreateChildControls adds it
        /// to Controls; every forwarding member below reads and writes this one list.
        /// </summary>
        private DropDownList _cbx = new DropDownList();

        /// <summary>
        /// PropriedadeAssociada is seeded with an empty string so that its getter finds a ViewState
        /// entry to convert. CssClass here is the member declared below, which hides
        /// WebControl.CssClass, so 'combo' lands on the inner list, and setting it already runs
        /// EnsureChildControls during construction.
        /// </summary>
        public SBComboBox()
        {
            PropriedadeAssociada = string.Empty;
            this.CssClass = "combo";
        }

        #region Propriedades Padrão Sabre

        /// <summary> 
        /// Retorna ou sets o valor do ComboBox
        /// </summary>
        [Bindable(true)]
        [DefaultValue(true)]
        [Localizable(true)]
        [Category("Sabre")]
        public string Valor
        {
            // Works by item text, not value. With items ('Sim','1') and ('Não','0'), setting Valor
            // to 'Não' finds the second item, IndexOf gives 1 and SelectedIndex becomes 1; reading
            // Valor then returns 'Não' while SelectedValue returns '0'.
            get
            {
                EnsureChildControls();
                // SelectedItem is null when the list has no items or no selection; an empty
                // string is returned in that case.
                return _cbx.SelectedItem == null ? string.Empty : _cbx.SelectedItem.Text;
            }
            set
            {
                EnsureChildControls();
                // Selects the item with this text; clears the selection when none matches.
                _cbx.SelectedIndex = _cbx.Items.IndexOf(_cbx.Items.FindByText(value));
                SaveControlState();
            }
        }

        /// <summary>
        /// A list has no boolean or integer value of its own, so the accessors here and in
        /// ValorInteiro throw a plain Exception.
        /// </summary>
        [Bindable(true)]
        [DefaultValue(true)]
        [Localizable(true)]
        [Category("Sabre")]
        public bool ValorBooleano
        {
            get
            {
                throw new Exception("Não se aplica.");
            }

            set
            {
                throw new Exception("Não se aplica.");
            }
        }

        [Bindable(true)]
        [DefaultValue(true)]
        [Localizable(true)]
        [Category("Sabre")]
        public int ValorInteiro
        {
            get
            {
                throw new Exception("Não se aplica.");
            }

            set
            {
                throw new Exception("Não se aplica.");
            }
        }

        public object ValorObjeto
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Limpar throws NotImplementedException; ClearSelection below is the member that deselects
        /// the list.
        /// </summary>
        public void Limpar()
        {
            throw new NotImplementedException();
        }

        public bool Marcado
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        [Bindable(true)]
        [DefaultValue(true)]
        [Localizable(true)]
        [Category("Sabre")]
        public bool Visivel
        {
            get
            {
                return this.Visible;
            }

            set
            {
                this.Visible = value;
            }
        }

        [Bindable(true)]
        [DefaultValue(true)]
        [Localizable(true)]
        [Category("Sabre")]
        public bool Habilitado
        {
            get
            {
                return this.Enabled;
            }

            set
            {
                this.Enabled = value;
            }
        }

        public bool Habilitavel
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public bool Limpavel
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public string Nome
        {
            get
            {
                throw new NotImplementedException();
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        #endregion

        #region Indíce selecionado
        /// <summary>
        /// Zero-based position of the selected item, or -1 when nothing is selected; setting -1
        /// clears the selection.
        /// </summary>
        [Bindable(true)]
        [Browsable(false)]
        [Category("SB - Valores")]
        [DefaultValue(false)]
        [Localizable(false)]
        public int SelectedIndex
        {
            get
            {
                EnsureChildControls();
                return _cbx.SelectedIndex;
            }
            set
            {
                EnsureChildControls();
                _cbx.SelectedIndex = value;
                SaveControlState();
            }
        }
        #endregion

        #region Seleção de itens
        [Bindable(true)]
        [Browsable(false)]
        [Category("SB - Valores")]
        [DefaultValue(false)]
        [Localizable(false)]
        public ListItem SelectedItem
        {
            get
            {
                EnsureChildControls();
                return _cbx.SelectedItem;
            }
        }
        #endregion

        #region Seleção do Valor
        /// <summary>
        /// Matches on ListItem.Value, unlike Valor, which matches on the item text.
        /// </summary>
        [Bindable(true)]
        [Browsable(false)]
        [Category("SB - Valores")]
        [DefaultValue(false)]
        [Localizable(false)]
        public string SelectedValue
        {
            get
            {
                EnsureChildControls();
                return _cbx.SelectedValue;
            }
            set
            {
                EnsureChildControls();
                _cbx.SelectedValue = value;
                SaveControlState();
            }
        }
        #endregion

        #region AuttoPostBack

        /// <summary>
        /// When true, the inner list posts the page back as soon as the user changes the choice,
        /// which is when SelectedIndexChanged handlers run; when false, the change is raised on the
        /// next postback.
        /// </summary>
        [Bindable(true)]
        [Category("SB - Comportamento")]
        [DefaultValue(false)]
        [Localizable(false)]
        public bool AutoPostBack
        {
            get
            {
                EnsureChildControls();
                return _cbx.AutoPostBack;
            }
            set
            {
                EnsureChildControls();
                _cbx.AutoPostBack = value;
                SaveControlState();
            }
        }
        #endregion

        #region CssClass

        /// <summary>
        /// Declared without override, so it hides WebControl.CssClass. Values set through
        /// SBComboBox reach the inner list, while the outer tag written by RenderBeginTag keeps the
        /// base class's own CssClass.
        /// </summary>
        [Bindable(true)]
        [Category("SB - Aparência")]
        [DefaultValue(false)]
        [Localizable(false)]
        public string CssClass
        {
            get
            {
                EnsureChildControls();
                return _cbx.CssClass;
            }
            set
            {
                EnsureChildControls();
                _cbx.CssClass = value;
                SaveControlState();
            }
        }

        #endregion

        #region Membros de Dados

        [Bindable(true)]
        [Category("SB - Dados")]
        [DefaultValue(false)]
        [Localizable(false)]
        public string DataMember
        {
            get
            {
                EnsureChildControls();
                return _cbx.DataMember;
            }
            set
            {
                EnsureChildControls();
                _cbx.DataMember = value;
                SaveControlState();
            }
        }

        #endregion

        #region DataSource

        /// <summary>
        /// Setting a source doesn't fill the list by itself. Items appear when DataBind runs, which
        /// binds the inner list as a child control using DataTextField, DataValueField and
        /// DataTextFormatString.
        /// </summary>
        [Bindable(true)]
        [Browsable(false)]
        [Category("SB - Dados")]
        [DefaultValue(false)]
        [Localizable(false)]
        public Object DataSource
        {
            get
            {
                EnsureChildControls();
                return _cbx.DataSource;
            }
            set
            {
                EnsureChildControls();
                _cbx.DataSource = value;
                SaveControlState();
            }
        }
        #endregion

        #region DataSouceID

        [Bindable(true)]
        [Category("SB - Dados")]
        [DefaultValue(false)]
        [Localizable(false)]
        public string DataSourceID
        {
            get
            {
                EnsureChildControls();
                return _cbx.DataSourceID;
            }
            set
            {
                EnsureChildControls();
                _cbx.DataSourceID = value;
                SaveControlState();
            }
        }

        #endregion

        #region DataTextField

        [Bindable(true)]
        [Category("SB - Dados")]
        [DefaultValue(false)]
        [Localizable(false)]
        public string DataTextField
        {
            get
            {
                EnsureChildControls();
                return _cbx.DataTextField;
            }
            set
            {
                EnsureChildControls();
                _cbx.DataTextField = value;
                SaveControlState();
            }
        }
        #endregion

        #region DataTextFormatString

        /// <summary>
        /// Format applied to each item's text during binding; for example, 'Cód. {0}' shows a field
        /// value of 12 as 'Cód. 12'.
        /// </summary>
        [Bindable(true)]
        [Category("SB - Dados")]
        [DefaultValue(false)]
        [Localizable(false)]
        public string DataTextFormatString
        {
            get
            {
                EnsureChildControls();
                return _cbx.DataTextFormatString;
            }
            set
            {
                EnsureChildControls();
                _cbx.DataTextFormatString = value;
                SaveControlState();
            }
        }
        #endregion

        #region DataValueField

        [Bindable(true)]
        [Category("SB - Dados")]
        [DefaultValue(false)]
        [Localizable(false)]
        public string DataValueField
        {
            get
            {
                EnsureChildControls();
                return _cbx.DataValueField;
            }
            set
            {
                EnsureChildControls();
                _cbx.DataValueField = value;
                SaveControlState();
            }
        }

        #endregion

        #region Items

        /// <summary>
        /// Returns the inner list's live collection, so adding or removing items here changes the
        /// rendered list directly.
        /// </summary>
        [Bindable(true)]
        [Category("SB - Valores")]
        [DefaultValue(false)]
        [Localizable(false)]
        public ListItemCollection Items
        {
            get
            {
                EnsureChildControls();
                return _cbx.Items;
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Each event accessor attaches the handler straight to the inner DropDownList, so handlers
        /// receive that list as the sender rather than the SBComboBox.
        /// </summary>
        [Category("Evento")]
        [Description("Disparado quando o usuário altera o texto do TextBox.")]
        public event EventHandler SelectedIndexChanged
        {
            add { _cbx.SelectedIndexChanged += value; }
            remove { _cbx.SelectedIndexChanged -= value; }
        }

        /// <summary>
        /// DataBinding and DataBound forward to the inner list as well, so subscribing through
        /// SBComboBox observes the list's binding, not the composite's own.
        /// </summary>
        [Category("Evento")]
        [Description("Disparado quando o usuário altera o texto do TextBox.")]
        public event EventHandler DataBinding
        {
            add { _cbx.DataBinding += value; }
            remove { _cbx.DataBinding -= value; }
        }

        [Category("Evento")]
        [Description("Disparado quando o usuário altera o texto do TextBox.")]
        public event EventHandler DataBound
        {
            add { _cbx.DataBound += value; }
            remove { _cbx.DataBound -= value; }
        }

        [Category("Evento")]
        [Description("Disparado quando o usuário altera o texto do TextBox.")]
        public event EventHandler TextChanged
        {
            add { _cbx.TextChanged += value; }
            remove { _cbx.TextChanged -= value; }
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Hands out the inner DropDownList itself for members that aren't forwarded above; changes
        /// made through it affect the rendered list.
        /// </summary>
        public DropDownList valorComboBox
        {
            get
            {
                this.SaveControlState();
                return _cbx;
            }
        }

        #endregion

        #region Create Child Control

        /// <summary>
        /// Clearing first keeps the list from being added twice if the children are recreated.
        /// </summary>
        protected override void CreateChildControls()
        {
            this.Controls.Clear();
            this.Controls.Add(_cbx);
        }
        #endregion

        #region Método Clear

        public void ClearSelection()
        {
            _cbx.ClearSelection();
        }

        #endregion

        #region Render

        /// <summary>
        /// Writes the composite's outer tag with its attributes, then the list, then the closing
        /// tag; the list is rendered explicitly rather than through RenderContents.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            RenderBeginTag(writer);
            _cbx.RenderControl(writer);
            RenderEndTag(writer);
        }
        #endregion

        #region Propriedade associada

        /// <summary>
        /// Kept in ViewState under '___@ID_PROPBIND'; the getter converts the stored entry with
        /// ToString, so it depends on the entry the constructor creates.
        /// </summary>
        public string PropriedadeAssociada
        {
            get
            {
                return this.ViewState["___@ID_PROPBIND"].ToString();
            }
            set
            {
                this.ViewState["___@ID_PROPBIND"] = value;
            }
        }

        #endregion
    }
}
