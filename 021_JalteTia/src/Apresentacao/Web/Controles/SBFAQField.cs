/*
 * Lays out an SBLabel next to an SBButtomTextBox in a one-row, two-cell HTML table.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;

namespace JalteTia.Apresentacao.Web.Controles
{
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:SBFAQField runat=server></{0}:SBFAQField>")]
    public class SBFAQField : SBWEBControl
    {
        protected SBLabel lbl = new SBLabel();
        protected SBButtomTextBox btf = new SBButtomTextBox();

        /// <summary>
        /// Both children are added in the constructor, so they are in Controls from the start and
        /// take part in the page lifecycle before rendering.
        /// </summary>
        public SBFAQField()
        {
            this.Controls.Add(lbl);
            this.Controls.Add(btf);
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            output.Write("<table border=0 cellspacing=0 cellpadding=0>");
            output.Write("<tr><td>");
            this.lbl.RenderControl(output);
            output.Write("</td><td>");
            this.btf.RenderControl(output);
            output.Write("</td></tr>");
            output.Write("</table>");
        }

        /// <summary>
        /// Writes the table itself without calling base.Render, so only the table, label and text
        /// box are written; RenderContents produces identical markup for any caller that uses it.
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            output.Write("<table border=0 cellspacing=0 cellpadding=0>");
            output.Write("<tr><td>");
            this.lbl.RenderControl(output);
            output.Write("</td><td>");
            this.btf.RenderControl(output);
            output.Write("</td></tr>");
            output.Write("</table>");
        }
    }
}
