/*
 * Hyperlink control that renders its Text as the link's contents instead of an image. The text is
 * kept in ViewState so it survives postbacks, and the inherited members getText, Object and
 * SBActionEvent throw on use.
 */
using System;
using JalteTia.Apresentacao.Interfaces;
using System.ComponentModel;
using System.Web.UI;

namespace JalteTia.Apresentacao.Web.Controles
{
	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:SBTextHyperLink runat=server></{0}:SBTextHyperLink>")
    ]
    public class SBTextHyperLink : SBHyperLink
    {
        /// <summary>
        /// Texto do controle.
        /// </summary>
        private string text = String.Empty;

        public SBTextHyperLink()
        { 
        }

        /// <summary>
        /// Writes Text as the only content of the link, so ImageUrl has no effect on what is shown.
        /// </summary>
        protected override void RenderContents (System.Web.UI.HtmlTextWriter output)
		{
            output.Write(Text);
		}

        /// <summary>
        /// Texto do controle.
        /// </summary>
        public override String Text
        {
            // A missing entry reads as "".
            get { return ViewState["Text"] == null ? string.Empty : (string)ViewState["Text"]; }
            set { ViewState["Text"] = value; }
        }

        [
        Browsable(false)
        ]
        public override string ImageUrl
        {
            // Hidden from the property grid only; the value still reaches the base class.
            get { return base.ImageUrl; }
            set { base.ImageUrl = value; }
        }

        /// <summary>
        /// Nao solicitada.
        /// </summary>
        /// <returns>string</returns>
        public override string getText()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Nao solicitada.
        /// </summary>
        public override Object Object
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public override ISBActionEvent SBActionEvent
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }
	}
}
