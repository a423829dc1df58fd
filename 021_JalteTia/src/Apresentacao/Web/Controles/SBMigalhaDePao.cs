/*
 * Renders a fixed one-row, one-cell table whose cell holds a localized label from the Cultura
 * messages followed by a colon and a non-breaking space. IdFuncao asks the page for its function
 * id only once and keeps it in ViewState.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using JalteTia.Globalizacao;
using System.Data.SqlClient;

namespace JalteTia.Apresentacao.Web.Controles
{
    [ToolboxData("<{0}:SBMigalhaDePao runat=server></{0}:SBMigalhaDePao>")]
    public class SBMigalhaDePao : CompositeControl
    {
        #region Propriedades

        /// <summary>
        /// Caches the id in ViewState, so later reads, including those after a postback, skip the
        /// page call. When the page is not a FormBaseWeb, nothing is stored, and
        /// Convert.ToString(null) yields an empty string.
        /// </summary>
        private string IdFuncao
        {
            get
            {
                if (ViewState["IdFuncao"] == null)
                {
                    if (this.Page != null && this.Page is FormBaseWeb)
                        ViewState["IdFuncao"] = ((FormBaseWeb)this.Page).ObtenhaIdFuncao();
                }

                return Convert.ToString(ViewState["IdFuncao"]);
            }
        }

        #endregion

        /// <summary>
        /// The table is written inside the outer tag that CompositeControl renders around its
        /// contents.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter output)
        {
            output.WriteLine("<table class=\"tabela\">");
            output.WriteLine("<tr>");
            output.WriteLine("<td class=\"migalhadepao\">");
                output.WriteLine("<span>" + Cultura.ObtenhaMensagem("119") + "</span>:&nbsp;");
            output.WriteLine("</td>");
            output.WriteLine("</tr>");
            output.WriteLine("</table>");
        }
    }
}
