/*
 * A Panel that works as a modal box, opened and closed by client functions. Abra and Feche only
 * flip a flag kept in ViewState, so the open state lasts across postbacks until it is changed. At
 * render time, that flag decides the panel's display style and whether the abreDivModal or
 * fechaDivModal startup call is registered for this element's ClientID. A hidden iframe with the
 * id ClientID + "_frame" is written just before the panel.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Web.Controles
{
    [ToolboxData("<{0}:SBModalWindow runat=server></{0}:SBModalWindow>")]
    public class SBModalWindow : Panel, ISBControle
    {
        /// <summary>
        /// "aviso" is only the initial CSS class; setting CssClass afterwards replaces it.
        /// </summary>
        public SBModalWindow() : base()
        {
            CssClass = "aviso";
        }

        protected bool EstaVisivel
        {
            // A missing ViewState entry reads as false, so a new window starts closed.
            get { return (bool)(ViewState["EstaVisivel"] ?? false); }
            set { ViewState["EstaVisivel"] = value; }
        }

        protected override void Render(HtmlTextWriter output)
        {
            // The iframe id is derived from ClientID with the "_frame" suffix, so client code can
            // locate it from the same id passed to abreDivModal or fechaDivModal.
            output.Write("<iframe id=\"" + ClientID + "_frame\" style=\"display: none;\" unselectable=\"on\"></iframe>");
            // none is written first and then replaced by block when the window is open, so the
            // style always ends with exactly one display value.
            Style.Add(HtmlTextWriterStyle.Display, "none");
            if (EstaVisivel)
            {
                Style.Add(HtmlTextWriterStyle.Display, "block");
                // The key includes UniqueID and differs between opening and closing, so each
                // window on the page registers its own call.
                SBScriptManager.RegisterStartupScript(Page, this.UniqueID + "_AbreJanela", "abreDivModal('" + ClientID + "');");
            }
            else {
                SBScriptManager.RegisterStartupScript(Page, this.UniqueID + "_FechaJanela", "fechaDivModal('" + ClientID + "');");
            }

            base.Render(output);
        }

        /// <summary>
        /// Only sets the flag; the panel is shown, and abreDivModal is registered, at the next
        /// Render.
        /// </summary>
        public void Abra()
        {
            EstaVisivel = true;
        }

        public void Feche()
        {
            EstaVisivel = false;
        }

        #region ISBControle Members

        #region ISBControle Members


        public bool Habilitavel
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public bool Limpavel
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public string Nome
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public string Valor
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
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public void Limpar()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region ISBControle Members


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

        #endregion

        #region ISBControle Members

        /// <summary>
        /// Maps to Control.Visible, which differs from opening or closing: when it is false, the
        /// control renders nothing, including the iframe and the startup scripts.
        /// </summary>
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

        #endregion

        #endregion
    }
}
