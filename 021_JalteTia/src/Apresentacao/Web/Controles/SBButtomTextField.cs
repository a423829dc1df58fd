/*
 * Extends the formatted text field with an image button placed to the right of the base class's
 * text box txt, in a one-row borderless table.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;

namespace JalteTia.Apresentacao.Web.Controles
{
    [DefaultProperty("Text"),
        ToolboxData("<{0}:SBButtomTextField runat=server></{0}:SBButtomTextField>")]
    public class SBButtomTextField : SBFormattedTextField
    {
        protected ImageButton btn = new ImageButton();

        public SBButtomTextField() : base()
        {
            // Added in the constructor, so the button is a child from creation on and does not
            // depend on CreateChildControls.
            Controls.Add(btn);
        }

        /// <summary>
        /// [Sabre] Endereço da URI para a imagem do botão
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string UrlImage
        {
          // The image address lives only on the inner button.
          get { return btn.ImageUrl; }
          set { 
              btn.ImageUrl = value;
          }
        }


        protected override void RenderContents(HtmlTextWriter output)
        {
            output.Write("<table border=0 cellspacing=0 cellpadding=0>");
            output.Write("<tr><td>");
            txt.RenderControl(output);
            output.Write("</td><td>");
            btn.RenderControl(output);
            output.Write("</td></tr>");
            output.Write("</table>");
        }

        protected override void Render(HtmlTextWriter output)
        {
            // Writes the table directly with no outer wrapper element, since base.Render is not
            // called and no begin or end tag is written here.
            output.Write("<table border=0 cellspacing=0 cellpadding=0>");
            output.Write("<tr><td>");
            txt.RenderControl(output);
            output.Write("</td><td>");
            btn.RenderControl(output);
            output.Write("</td></tr>");
            output.Write("</table>");
        }

    }
}
