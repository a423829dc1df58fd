/*
 * Subclasses GridView with a toolbox tag and an empty constructor, adding no behavior of its own,
 * so it acts exactly like a GridView.
 */
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using System.Net.Mail;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Globalizacao;
using JalteTia.Apresentacao.Web;

namespace JalteTia.Apresentacao.Web.Controles
{
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:SBGridView runat=server></{0}:SBGridView>")]
    public class SBGridView : GridView
    {
        public SBGridView()
        {

        }
    }
}
