/*
 * Wraps a standard Button and exposes its appearance, command and postback settings; each accessor
 * first calls EnsureChildControls so the inner button exists. The caption comes from ViewState or,
 * when a globalization index is set, from the message looked up for that index. RenderContents
 * applies that choice right before the inner button renders. Clicks on the inner button are
 * forwarded to this control's own Click event through the Events list. Many ISBControle members
 * are not supported and throw.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using JalteTia.Utilitarios;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Globalizacao.Interfaces;

namespace JalteTia.Apresentacao.Web.Controles
{
    [DefaultEvent("Click"),
    DefaultProperty("Text"),
    ToolboxData("<{0}:SBButton runat=server></{0}:SBButton>")]
    public class SBButton : CompositeControl, ISBControle, IComponenteGlobalizado
    {
        /// <summary>
        /// Created in CreateChildControls, so read it through an accessor that ensures child
        /// controls rather than directly.
        /// </summary>
        protected System.Web.UI.WebControls.Button _btn;

        public SBButton()
        {
            Indice = string.Empty;
            // No ID can have been assigned yet inside the constructor, so this stores base.ID's
            // initial value; ValorString reads a null entry as an empty string.
            ViewState["TextoButton"] = ID;
        }

        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Text
        {
            get
            {
                EnsureChildControls();
                String s = (ViewState["Text"] != null ?
                    ViewState["Text"].ToString() : null);

                // A non-empty index wins over the stored text: with Indice "12" the caption is the
                // message for "12", whatever Text was set to.
                if (Indice != string.Empty)
                {
                    s = Globalizacao.Cultura.ObtenhaMensagem(Indice.ToString());
                }

                return s;
            }

            set
            {
                EnsureChildControls();
                ViewState["Text"] = value;
                // The value goes both to ViewState, which the getter reads, and to the inner
                // button's Text.
                _btn.Text = value;
            }
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            // int.Parse throws for a non-numeric index. Only a non-negative number takes the
            // message branch directly; an index such as "-1" falls to Text, whose getter still
            // looks up any non-empty index.
            int varIndice = (Indice != string.Empty ? int.Parse(Indice) : -1);
            _btn.Text = (varIndice > -1 ? Globalizacao.Cultura.ObtenhaMensagem(Indice.ToString()) : Text);
            _btn.RenderControl(output);
        }

        protected override void RecreateChildControls()
        {
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps a rebuild from leaving an earlier inner button alongside the
            // new one.
            Controls.Clear();
            _btn = new System.Web.UI.WebControls.Button();
            // With ID "btnOk" the inner button gets "btnOk__".
            _btn.ID = this.ID + "__";
            // Only this handler is wired; it relays the click to Click subscribers.
            _btn.Click += new EventHandler(_button_Click);
            Controls.Add(_btn);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }

        /// <summary>
        /// Width, colors and border width are read from the inner button but written to both it and
        /// the base, so this control's outer tag and the button stay in step; Height instead reads
        /// from the base.
        /// </summary>
        public override Unit Width
        {
            get
            {
                EnsureChildControls();
                return _btn.Width;
            }
            set
            {
                EnsureChildControls();
                _btn.Width = value;
                base.Width = value;
            }
        }

        public override Unit Height
        {
            get
            {
                EnsureChildControls();
                return base.Height;
            }
            set
            {
                EnsureChildControls();
                _btn.Height = value;
                base.Height = value;
            }
        }

        /// <summary>
        /// Font has only a getter, so changes go straight to the inner button's FontInfo and not to
        /// this control's own style.
        /// </summary>
        public override FontInfo Font
        {
            get
            {
                EnsureChildControls();
                return _btn.Font;
            }
        }

        public override System.Drawing.Color BackColor
        {
            get
            {
                EnsureChildControls();
                return _btn.BackColor;
            }
            set
            {
                EnsureChildControls();
                _btn.BackColor = value;
                base.BackColor = value;
            }
        }

        public override System.Drawing.Color BorderColor
        {
            get
            {
                EnsureChildControls();
                return _btn.BorderColor;
            }
            set
            {
                EnsureChildControls();
                _btn.BorderColor = value;
                base.BorderColor = value;
            }
        }

        public override Unit BorderWidth
        {
            get
            {
                EnsureChildControls();
                return _btn.BorderWidth;
            }
            set
            {
                EnsureChildControls();
                _btn.BorderWidth = value;
                base.BorderWidth = value;
            }
        }

        /// <summary>
        /// Command name and argument are set on the inner button only; this control does not relay
        /// the button's Command event.
        /// </summary>
        public string CommandName
        {
            get
            {
                EnsureChildControls();
                return _btn.CommandName;
            }
            set
            {
                EnsureChildControls();
                _btn.CommandName = value;
            }
        }

        public string CommandArguments
        {
            get
            {
                EnsureChildControls();
                return _btn.CommandArgument;
            }
            set
            {
                EnsureChildControls();
                _btn.CommandArgument = value;
            }
        }

        public override System.Drawing.Color ForeColor
        {
            get
            {
                EnsureChildControls();
                return _btn.ForeColor;
            }
            set
            {
                EnsureChildControls();
                _btn.ForeColor = value;
                base.ForeColor = value;
            }
        }

        public string PostBackUrl
        {
            get
            {
                EnsureChildControls();
                return _btn.PostBackUrl;
            }
            set
            {
                EnsureChildControls();
                _btn.PostBackUrl = value;
            }
        }

        /// <summary>
        /// Exposes the inner Button itself, built on demand.
        /// </summary>
        public System.Web.UI.WebControls.Button ValorButton
        {
            get
            {
                EnsureChildControls();
                return _btn;
            }
        }

        [Bindable(true)]
        [Category("Sabre")]
        [DefaultValue("")]
        [Localizable(true)]
        public string ValorString
        {
            // Stored apart from Text and never used for rendering here.
            get
            {
                EnsureChildControls();
                return (ViewState["TextoButton"] == null ? "" : ViewState["TextoButton"].ToString());
            }
            set
            {
                EnsureChildControls();
                ViewState["TextoButton"] = value;
            }
        }

        [Bindable(true)]
        [Category("Sabre")]
        [DefaultValue("")]
        [Localizable(true)]
        public bool ValorBooleano
        {
            get
            {
                // True whenever a caption exists; setting stores "True" or "False" as the caption.
                return (Text != null);
            }
            set
            {
                Text = value.ToString();
            }
        }

        [Bindable(true)]
        [Category("Sabre")]
        [DefaultValue("")]
        [Localizable(true)]
        public int ValorInteiro
        {
            get
            {
                // Parses the caption, so a caption that is not an integer, such as "True" from
                // ValorBooleano, throws FormatException.
                return int.Parse(Text);
            }
            set
            {
                Text = value.ToString();
            }
        }

        /// <summary>
        /// Holds no object: reads give null and writes are dropped.
        /// </summary>
        public object ValorObjeto
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [Bindable(true)]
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

        [Bindable(true)]
        [Category("Sabre")]
        [DefaultValue("")]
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
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public bool Limpavel
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #region Events

        /// <summary>
        /// Evento de clique associado a chamadas a métodos em clientes.
        /// </summary>
        [Category("Ação"), Description("Disparado quando o usuário clica no botão.")]
        public event EventHandler Click
        {
            add
            {
                // Handlers are kept in the control's Events list under the shared static key, not
                // in a field.
                Events.AddHandler(ChaveDeSubmicao, value);
            }
            remove
            {
                Events.RemoveHandler(ChaveDeSubmicao, value);
            }
        }

        /// <summary>
        /// Chama manualmente o evento de click do botão.
        /// </summary>
        /// <param name="e">argumentos do evento</param>
        protected virtual void OnClick(EventArgs e)
        {
            // Reads the handler chain at call time, so subscribers added or removed before the
            // click are respected.
            EventHandler eventHandler = (EventHandler)Events[ChaveDeSubmicao];
            if (eventHandler != null)
            {
                eventHandler(this, e);
            }
        }

        /// <summary>
        /// Tratador do evento de clique do botão interno.
        /// </summary>
        private void _button_Click(object source, EventArgs e)
        {
            // The inner button's event arguments are not passed on; subscribers get
            // EventArgs.Empty with this control as sender.
            OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// Chave da submissão.
        /// </summary>
        static readonly Object ChaveDeSubmicao = new object();

        #endregion

        public void Atualize()
        {
            // Runs the setter again with the current caption, so a caption looked up from Indice
            // is written into ViewState and onto the inner button.
            Text = Text;
        }


        [Bindable(true)]
        [Category("Sabre Globalizacao")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Indice
        {
            // A missing entry reads as empty, which the Text getter and RenderContents treat as
            // having no index.
            get { return ViewState["___@ID_GLOBALIZATION"] == null ? "" : ViewState["___@ID_GLOBALIZATION"].ToString(); }
            set { ViewState["___@ID_GLOBALIZATION"] = value; }
        }

        public bool Marcado
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string Nome
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string Valor
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public void Limpar()
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Hides Control.ID with an object-typed property. The setter stores value.ToString(), so
        /// assigning null throws.
        /// </summary>
        public new object ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value.ToString();
            }
        }
    }
}
