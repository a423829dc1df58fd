/*
 * Date entry field made of a text box and a calendar image button. CreateChildControls builds both
 * children with fixed IDs, CSS class, size and image. OnPreRender registers the calendar script
 * and points the button's client click at the text box, so the date picker fills the box in the
 * browser without a postback. The text box holds the value, read as text through Valor or parsed
 * as a DateTime through ValorObjeto.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Web.Controles
{
    [ToolboxData("<{0}:SBCalendario runat=server></{0}:SBCalendario>")]
    public class SBCalendario : CompositeControl, ISBControle, IComponenteAssociado
    {
        private TextBox _textbox;
        private ImageButton _ImageButton;

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            // Clears any CSS class set on this control so only the children's classes apply.
            this.CssClass = string.Empty;

            _textbox = new TextBox();
            // A fixed ID is unique only within this control's naming scope, so client code refers
            // to the text box by ClientID, not by this value.
            _textbox.ID = "txtData";
            _textbox.CssClass = "areadetexto";
            _textbox.Width = Unit.Pixel(80);
            // Rendered as a plain attribute on the input element.
            _textbox.Attributes.Add("mask", "data");

            _ImageButton = new ImageButton();
            _ImageButton.ID = "imgCalendario";
            _ImageButton.ImageUrl = "img/calendar.png";
            _ImageButton.ImageAlign = ImageAlign.AbsBottom;
            _ImageButton.Height = 20;
            _ImageButton.Width = 20;

            Controls.Add(_textbox);
            Controls.Add(_ImageButton);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Registered under this type and one key, so the script tag appears once per page
            // however many calendars there are.
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "idScript", "<script src=\"js/dhtmlgoodies_calendar.js\"></script>");
            // Set here rather than at creation because ClientID is final only once the control
            // sits in the page tree. With ClientID "ctl00_cal_txtData", the call receives that
            // element, the format 'dd/mm/yyyy' and the image, and return false stops the image
            // from posting back.
            _ImageButton.OnClientClick = "displayCalendar(document.getElementById('" + _textbox.ClientID + "'),'dd/mm/yyyy',this); return false;";
        }

        [Bindable(true)]
        [DefaultValue("")]
        [Localizable(true)]
        [Category("Sabre")]
        public string MetodoValidador
        {
            get { return ViewState["__ValidatorMethod"].ToString(); }
            set { ViewState["__ValidatorMethod"] = value; }
        }

        #region ISBControle Members
        [Category("Sabre")]
        public string Valor
        {
            get
            {
                EnsureChildControls();
                return _textbox.Text;
            }
            set
            {
                EnsureChildControls();
                _textbox.Text = value;
            }
        }
        [Category("Sabre")]
        public bool ValorBooleano
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        [Category("Sabre")]
        public int ValorInteiro
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public object ValorObjeto
        {
            get
            {
                EnsureChildControls();
                // DateTime.Parse uses the current culture, so empty or malformed text throws
                // FormatException.
                return DateTime.Parse(_textbox.Text);
            }
            set
            {
                EnsureChildControls();
                // Only DateTime values are written, formatted by ToString under the current
                // culture; any other value leaves the text unchanged.
                if (value is DateTime)
                    _textbox.Text = value.ToString();
            }
        }

        /// <summary>
        /// Does nothing; the text is not cleared.
        /// </summary>
        public void Limpar()
        {
        }

        [Category("Sabre")]
        [Browsable(false), Bindable(false), DefaultValue(false)]
        public bool Marcado
        {
            // Always false; writes are ignored.
            get
            {
                return false;
            }
            set
            {
            }
        }

        [Browsable(true)]
        [Bindable(false)]
        [Category("Sabre")]
        [DefaultValue(true)]
        [Localizable(true)]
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

        [Browsable(true)]
        [Bindable(true)]
        [Category("Sabre")]
        [DefaultValue(true)]
        [Localizable(true)]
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
                throw new System.NotSupportedException();
            }
            set
            {
                throw new System.NotSupportedException();
            }
        }

        public bool Limpavel
        {
            get
            {
                throw new System.NotSupportedException();
            }
            set
            {
                throw new System.NotSupportedException();
            }
        }

        [Browsable(false)]
        [Bindable(false)]
        [Category("Sabre")]
        [DefaultValue(true)]
        [Localizable(true)]
        public string Nome
        {
            get
            {
                // Always empty; writes are ignored.
                return "";
            }
            set
            {

            }
        }

        #endregion

        #region IComponenteAssociado Members

        [Category("Sabre")]
        public string PropriedadeAssociada
        {
            get
            {
                // The bound property name is held in this control's own ViewState and read back
                // with ToString.
                return ViewState["__propBind"].ToString();
            }
            set
            {
                ViewState["__propBind"] = value;
            }
        }

        #endregion
    }
}
