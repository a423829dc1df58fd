/*
 * Wraps a single ASP.NET TextBox in a composite control and adds client-side input masking. The
 * mask type, upper-casing and auto-postback are written as custom attributes on the inner TextBox
 * during pre-render, and a startup script calling maskManager.init() is registered once per page
 * request. Settings live either in this control's ViewState or directly on the inner TextBox,
 * whose instance is replaced when child controls are created. The inner TextBox's TextChanged is
 * relayed as this control's own TextChanged. Through ISBControle the text is exposed as a string
 * or an integer, while Habilitavel, Limpavel, Nome, ValorObjeto, Limpar and Marcado throw
 * NotSupportedException.
 */
using System;
using System.Web.UI;
using System.Reflection;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using JalteTia.Base;
using System.Collections;

using JalteTia.Apresentacao.Interfaces;

#region SBTextBox

namespace JalteTia.Apresentacao.Web.Controles
{
    /// <summary>
    /// Controle que mantém um TextBox para exibição de campos customizados
    /// Versão especifíca para o Servidor. Utiliza para isso um control, com comportamentos 
    /// em JavaScript pré definidos.
    /// </summary>
    [
    DefaultEvent("Change"),
    DefaultProperty("Text"),
    ToolboxData("<{0}:SBTextBox runat=server></{0}:SBTextBox>")
    ]
    public class SBTextBox : CompositeControl, ISBControle, IComponenteAssociado
    {

        /// <summary>
        /// Constroi o controle
        /// </summary>
        public SBTextBox()
        {
            // Set first so the PropriedadeAssociada getter, which calls ToString on the stored
            // value, finds a string rather than null.
            this.PropriedadeAssociada = string.Empty;
            // Created here so properties that write straight to the TextBox (MaxLength, Text,
            // CssClass) have a target before CreateChildControls runs; that method replaces this
            // instance with a new one.
            this._txt = new TextBox();
            // Goes through the overridden CssClass setter, so the class is stored on the inner
            // TextBox, not on this control's outer tag.
            this.CssClass = "areadetexto";
        }

        [
        Bindable(true),
        DefaultValue(""),
        Localizable(true),
        Category("Sabre"),
        Description("9 - Numero; A - Alfanumerico; L - Letra")
        ]
        public string Mascara
        {
            // Used only when TipoMascara is CUSTOMIZADA, where the string is passed unchanged as
            // the mask attribute; a null entry reads as "" through Convert.ToString.
            get { return Convert.ToString(ViewState["Mascara"]); }
            set { ViewState["Mascara"] = value; }
        }

        [
        Bindable(true),
        DefaultValue(""),
        Localizable(true),
        Category("Sabre")
        ]
        public int MaxLength
        {
            // Stored on the inner TextBox, not in this control's ViewState.
            get { return _txt.MaxLength; }
            set { _txt.MaxLength = value; }
        }

        [
        Bindable(true),
        DefaultValue(false),
        Localizable(true),
        Category("SB ")
        ]
        public bool UpperCase
        {
            get
            {
                bool value = false;
                // Stored as the text of a bool; a missing or unparsable entry leaves value false,
                // so the default is false.
                bool.TryParse(Convert.ToString(ViewState["UpperCase"]), out value);
                return value;
            }
            set { ViewState["UpperCase"] = value.ToString(); }
        }

        [
        Bindable(true),
        DefaultValue(""),
        Localizable(true),
        Category("Sabre")
        ]
        public string FocoCssClass
        {
            get { return Convert.ToString(ViewState["FocoCssClass"]); }
            set { ViewState["FocoCssClass"] = value; }
        }

        [
        Bindable(true),
        DefaultValue("areadetexto"),
        Localizable(true),
        Category("Sabre")
        ]
        public override string CssClass
        {
            // The class lives only on the inner TextBox, so the wrapper's own rendered tag gets
            // none from this property.
            get { return this._txt.CssClass; }
            set
            {
                EnsureChildControls();
                this._txt.CssClass = value;
            }
        }

        [
        Bindable(true),
        DefaultValue(""),
        Localizable(true),
        Category("Sabre")
        ]
        public string FullNameTipoDeDados
        {
            // The ViewState keys are the private constants at the end of the class; a missing
            // entry reads as "".
            get { return (string)(ViewState[ID_FULL_NAME] ?? string.Empty); }
            set { ViewState[ID_FULL_NAME] = value; }
        }

        [
                Bindable(true),
                DefaultValue(""),
                Localizable(true),
                Category("Sabre")
        ]
        public string AssemblyNameTipoDeDados
        {
            get { return (string)(ViewState[ID_ASSEMBLY_NAME] ?? string.Empty); }
            set { ViewState[ID_ASSEMBLY_NAME] = value; }
        }

        [
        Bindable(true),
        DefaultValue(""),
        Localizable(true),
        Category("Sabre")
        ]
        public string Text
        {
            get { return _txt.Text; }
            set { _txt.Text = value; }
        }

        [
        Bindable(true),
        DefaultValue(ENMMascaras.NENHUMA),
        Localizable(true),
        Category("Sabre"),
        ]
        public ENMMascaras TipoMascara
        {
            // A missing entry reads as NENHUMA, which has no entry in the pre-render mask table.
            get { return (ENMMascaras)(ViewState["TipoMascara"] ?? ENMMascaras.NENHUMA); }
            set { ViewState["TipoMascara"] = value; }
        }

        [
        Bindable(true),
        Localizable(true)
        ]
        public override String ID
        {
            get
            {
                // Read from the inner TextBox, while the setter gives both this control and the
                // TextBox the same ID.
                EnsureChildControls();
                return _txt.ID;
            }
            set
            {
                EnsureChildControls();
                base.ID = value;
                _txt.ID = value;
            }
        }

        public String ClipText
        {
            get
            {
                // Example: with a CEP mask, "12345-678" yields "12345678"; ALFANUMERICO, FLUTUANTE
                // and NENHUMA keep the text as typed, punctuation included.
                if (!TipoMascara.Equals(ENMMascaras.ALFANUMERICO) &&
                    !TipoMascara.Equals(ENMMascaras.FLUTUANTE) &&
                    !TipoMascara.Equals(ENMMascaras.NENHUMA))
                {
                    System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
                    return rgx.Replace(_txt.Text, "");
                }
                return _txt.Text;
            }
        }

        [
        Bindable(true),
        DefaultValue(100),
        Localizable(true)
        ]
        public override Unit Width
        {
            get
            {
                EnsureChildControls();
                // The getter returns the wrapper's width, while the setter copies the value to
                // both the wrapper and the inner TextBox.
                return base.Width;
            }
            set
            {
                EnsureChildControls();
                base.Width = value;
                _txt.Width = value;
            }
        }

        [
        Bindable(true),
        DefaultValue(""),
        Localizable(true),
        Category("Sabre")
        ]
        public TextBoxMode TextMode
        {
            get
            {
                EnsureChildControls();
                return _txt.TextMode;
            }
            set
            {
                EnsureChildControls();
                _txt.TextMode = value;
            }
        }

        [
        Bindable(true),
        DefaultValue(16),
        Localizable(true)
        ]
        public override Unit Height
        {
            get
            {
                EnsureChildControls();
                // Unlike Width, this getter reads the inner TextBox's height.
                return _txt.Height;
            }
            set
            {
                EnsureChildControls();
                base.Height = value;
                _txt.Height = value;
            }
        }

        [
        Bindable(true),
        DefaultValue(true),
        Localizable(true),
        Category("Sabre")
        ]
        public bool TextBoxHabilitado
        {
            // Enables only the inner TextBox; Habilitado toggles Enabled on the wrapper itself.
            get { return this._txt.Enabled; }
            set { _txt.Enabled = value; }
        }

        [
        Bindable(true),
        DefaultValue(""),
        Localizable(true),
        Category("Sabre")
        ]
        public TextBox ValorTextBox
        {
            // Exposes the live inner TextBox, so callers can change it directly; after
            // CreateChildControls this is the recreated instance.
            get
            {
                EnsureChildControls();
                return this._txt;
            }
        }


        /// <summary>
        /// Static key shared by every instance for storing TextChanged handlers in the control's
        /// Events list.
        /// </summary>
        private static readonly object ChaveDeSubmicao = new object();

        [
        Bindable(true),
        Browsable(true),
        DefaultValue(false),
        Category("Sabre")
        ]
        public bool AutoPostBack
        {
            // A missing entry reads as false. It only adds a postback attribute for client script
            // and does not set the inner TextBox's own AutoPostBack.
            get { return (bool)(ViewState["AutoPostBack"] ?? false); }
            set { ViewState["AutoPostBack"] = value; }
        }

        protected override void RecreateChildControls()
        {
            // The base version marks children as not created and rebuilds them; this one only
            // creates them if they don't exist yet, so the current TextBox and its state are kept.
            EnsureChildControls();
        }

        /// <summary>
        /// Metodo que cria os sub controles ao final do ciclo de vida da página.
        /// </summary>
        protected override void CreateChildControls()
        {
            // Builds a fresh TextBox in place of the one made by the constructor, copying only ID,
            // Width and Height; other values set on the earlier instance are not carried over.
            Controls.Clear();
            this._txt = new TextBox();
            this._txt.ID = ID + "__";
            this._txt.Width = Width;
            this._txt.Height = Height;
            // The handler re-raises the change as this control's TextChanged, with this control as
            // sender.
            this._txt.TextChanged += new EventHandler(_Text_Changed);
            this.Controls.Add(this._txt);
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);

            // Maps each mask type to the name written in the mask attribute. CUSTOMIZADA takes the
            // Mascara pattern, so Mascara "99-AA" renders mask="99-AA". The table is rebuilt on
            // every pre-render.
            Hashtable tab = new Hashtable();
            
            tab.Add(ENMMascaras.DATA, "data");
            tab.Add(ENMMascaras.CEP, "cep");
            tab.Add(ENMMascaras.LETRAS, "letras");
            tab.Add(ENMMascaras.ALFANUMERICO, "alfa");
            tab.Add(ENMMascaras.VALOR, "numerico");
            tab.Add(ENMMascaras.CNPJ, "cnpj");
            tab.Add(ENMMascaras.CPF, "cpf");
            tab.Add(ENMMascaras.FLUTUANTE, "flutuante");
            tab.Add(ENMMascaras.HORA, "hora");
            tab.Add(ENMMascaras.CUSTOMIZADA, Mascara);

            // Attributes are kept in view state across postbacks, so earlier values are removed
            // first; otherwise a case or postback attribute from a previous request would remain
            // after its setting is turned off.
            _txt.Attributes.Remove("mask");
            _txt.Attributes.Remove("case");
            _txt.Attributes.Remove("postback");

            // Example: TipoMascara NENHUMA (not in the table) with UpperCase true gives
            // mask="nenhuma" and case="upper"; with neither UpperCase nor AutoPostBack set, no
            // mask attribute is written at all.
            if (tab.ContainsKey(TipoMascara))
            {
                _txt.Attributes.Add("mask", (string)tab[TipoMascara]);
            }
            else if (UpperCase || AutoPostBack)
            {
                _txt.Attributes.Add("mask", "nenhuma");
            }
            if (UpperCase)
            {
                _txt.Attributes.Add("case", "upper");
            }
            if (AutoPostBack)
            {
                _txt.Attributes.Add("postback", "true");
            }

            // Page.Items lasts for one request and is shared by every SBTextBox on the page, so
            // the first one to pre-render registers the init script and the rest skip it.
            if (!((bool?)this.Page.Items["SBTextBox_Mascara"] ?? false))
            {
                this.Page.Items["SBTextBox_Mascara"] = true;
                SBScriptManager.RegisterStartupScript(this.Page, "SBTextBox_Mascara", "maskManager.init();");
            }
        }

        [
        Category("Ação"),
        Description("Disparado quando o usuário altera o texto do TextBox.")
        ]
        public event EventHandler TextChanged
        {
            // Handlers are kept in the control's Events list under the static key instead of in a
            // delegate field.
            add { Events.AddHandler(ChaveDeSubmicao, value); }
            remove { Events.RemoveHandler(ChaveDeSubmicao, value); }
        }

        /// <summary>
        /// Método que dispara o evento de mudança de text do TextBox.
        /// </summary>
        /// <param name="e">parametro event args</param>
        protected virtual void OnTextChanged(EventArgs e)
        {
            // Null when no handler has been added.
            EventHandler tratadoresDeEvento = (EventHandler)Events[ChaveDeSubmicao];
            if (tratadoresDeEvento != null)
            {
                tratadoresDeEvento(this, e);
            }
        }

        /// <summary>
        /// Evento disparado quando o texto e mudado
        /// </summary>
        /// <param name="source">objeto existente no browser</param>
        /// <param name="e">evetn args</param>
        private void _Text_Changed(object source, EventArgs e)
        {
            // Raised with EventArgs.Empty and this control as sender, so subscribers never see the
            // inner TextBox as the source.
            OnTextChanged(EventArgs.Empty);
        }

        #region ISBControle Implementation.

        /// <summary>
        /// Every accessor here throws NotSupportedException; callers must use Valor, ValorInteiro
        /// or the other working members instead.
        /// </summary>
        public Boolean Habilitavel
        {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        public Boolean Limpavel
        {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        public String Nome
        {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        [
        Bindable(true),
        DefaultValue(""),
        Localizable(true),
        Category("Sabre")
        ]
        public String Valor
        {
            get
            {
                // Same value as Text; the setter writes straight to the TextBox without creating
                // child controls first.
                EnsureChildControls();
                return this._txt.Text;
            }
            set { this._txt.Text = value; }
        }

        [
        Bindable(true),
        Localizable(true),
        Category("Sabre")
        ]
        public Boolean ValorBooleano
        {
            get
            {
                EnsureChildControls();
                // Always true, whatever the text; setting it throws.
                return true;
            }
            set { throw new Exception("Não se aplica."); }
        }

        [
        Bindable(true),
        Localizable(true),
        Category("Sabre")
        ]
        public int ValorInteiro
        {
            get
            {
                EnsureChildControls();
                // Null or empty text reads as 0. Otherwise int.Parse applies: "42" gives 42, "4,2"
                // or "abc" throws FormatException, and values outside the int range throw
                // OverflowException.
                if (string.IsNullOrEmpty(_txt.Text))
                {
                    return 0;
                }
                return int.Parse(_txt.Text);
            }
            set
            {
                EnsureChildControls();
                this._txt.Text = value.ToString();
            }
        }

        public Object ValorObjeto
        {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        public void Limpar()
        {
            throw new System.NotSupportedException();
        }

        //Não se aplica a esse controle.
        public Boolean Marcado
        {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        [
        Bindable(true),
        DefaultValue(true),
        Localizable(true),
        Category("Sabre")
        ]
        public Boolean Visivel
        {
            get
            {
                EnsureChildControls();
                // Maps to the wrapper's own Visible, which also hides the inner TextBox because it
                // is a child.
                return base.Visible;
            }
            set
            {
                EnsureChildControls();
                base.Visible = value;
            }
        }

        [
        Bindable(true),
        DefaultValue(true),
        Localizable(true),
        Category("Sabre")
        ]
        public Boolean Habilitado
        {
            get
            {
                EnsureChildControls();
                // Maps to the wrapper's Enabled, distinct from TextBoxHabilitado, which sets only
                // the inner TextBox.
                return base.Enabled;
            }
            set
            {
                EnsureChildControls();
                base.Enabled = value;
            }
        }

        [
        Bindable(true),
        DefaultValue(""),
        Localizable(true),
        Category("Sabre")
        ]
        public String PropriedadeAssociada
        {
            // Relies on the constructor having stored a string; a null entry would make ToString
            // throw.
            get { return this.ViewState["__propBind"].ToString(); }
            set { this.ViewState["__propBind"] = value; }
        }

        public void Atualize()
        {
            // Only makes sure the inner TextBox exists; nothing is reloaded.
            EnsureChildControls();
        }

        #endregion ISBControle Implementation.

        private const string ID_ASSEMBLY_NAME = "__@Assembly";
        private const string ID_FULL_NAME = "__@FullName";

        /// <summary>
        /// Replaced in CreateChildControls; properties that read it before then see the
        /// constructor's instance.
        /// </summary>
        TextBox _txt;
    }
}
#endregion
