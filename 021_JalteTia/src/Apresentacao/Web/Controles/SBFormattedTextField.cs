/*
 * Renders a TextBox whose typing is restricted by a shared client-side script that shapes the
 * input as nn/nn/nnnn.
 */
using System;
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
    [ToolboxData("<{0}:SBFormattedTextField runat=server></{0}:SBFormattedTextField>")]
    public class SBFormattedTextField : WebControl
    {
        protected TextBox txt = new TextBox();
        protected string formatter = "";
        protected object obj = new object();
        /// <summary>
        /// One registration key serves every instance, so a page with several of these fields gets
        /// the script only once.
        /// </summary>
        private static string idScript = "ScriptFormatter";

        public SBFormattedTextField()
        {
            this.Controls.Add(this.txt);
        }

        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Text
        {
            get
            {
                return this.txt.Text;
            }
        }

        [Bindable(true)]
        [Category("Appearance")]
        [Localizable(true)]
        public Object Object
        {
            // Object is stored in ViewState so that it survives postbacks; obj only mirrors the
            // last value read or written.
            get
            {
                return this.obj = this.ViewState["Object"];
            }
            set
            {
                this.ViewState["Object"] = this.obj = value;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            string script = "";
            // On each key press the script accepts nothing more once there are 10 characters,
            // appends '/' when the value has 2 or 5 characters, and rejects non-digit keys; typing
            // 2, 5, 1, 2 gives '25/12'.
            if (!this.Page.IsClientScriptBlockRegistered(idScript))
            {
                script = script + "<script language='JavaScript' type='text/JavaScript'>";
                script = script + "function digitaData(objeto){";
                script = script + "if (objeto.value.length >= 10) {";
                script = script + "return false;}";
                script = script + "if (objeto.value.length == 2 || objeto.value.length == 5)";
                script = script + "objeto.value += '/';";
                script = script + "if(isNaN(String.fromCharCode(window.event.keyCode)))";
                script = script + "return false;};";
                script = script + "</script>";
                this.Page.RegisterClientScriptBlock(idScript, script);
            }
        }

        protected override void RenderContents(HtmlTextWriter output)
        {
            // AddAttribute queues onkeypress for the next tag that is begun, which is the
            // TextBox's input element, so the handler ends up on the input itself.
            output.AddAttribute("onkeypress", "return digitaData(this)");
            this.txt.Attributes.AddAttributes(output);
            this.txt.RenderControl(output);
        }
    }
}
