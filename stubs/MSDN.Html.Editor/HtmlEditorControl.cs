// Stand-in for MSDN.Html.Editor.HtmlEditorControl: an HTML body editor. The HTML is kept and
// edited as text in a multi-line box; InnerText is that HTML without its tags and entities.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MSDN.Html.Editor
{
    public class HtmlEditorControl : UserControl
    {
        private readonly TextBox caixa = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, AcceptsReturn = true };

        public HtmlEditorControl()
        {
            Controls.Add(caixa);
        }

        public string InnerHtml
        {
            get { return caixa.Text; }
            set { caixa.Text = value ?? ""; }
        }

        public string InnerText
        {
            get { return WebUtility.HtmlDecode(Regex.Replace(caixa.Text, "<[^>]*>", "")); }
            set { caixa.Text = WebUtility.HtmlEncode(value ?? ""); }
        }

        public string SelectedText
        {
            get { return caixa.SelectedText; }
            set { caixa.SelectedText = value ?? ""; }
        }

        public DockStyle ToolbarDock { get; set; }

        /// <summary>
        /// The HTML source is what the box shows, so editing it selects it all.
        /// </summary>
        public void HtmlContentsEdit()
        {
            caixa.Focus();
            caixa.SelectAll();
        }
    }
}
