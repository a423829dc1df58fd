using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace JalteTia.Apresentacao.Web.Controles
{
    //Registro dos scripts e Styles necessários para manuseio dos componentes DHTML
    //que são utilizados nos diversos componentes do SABRE
    [ToolboxData("<{0}:SBHeader runat=server></{0}:SBHeader>")]
    public class SBHeader : System.Web.UI.WebControls.WebControl
    {
        private string _ApplicationPath;

        public SBHeader()
        {
            // The constructor reads HttpContext.Current, so the control can only be created while
            // a request is being handled.
            _ApplicationPath = HttpContext.Current.Request.ApplicationPath;
            // At the site root ApplicationPath is "/", and it is cleared so joined URLs get no
            // double slash: "/app" gives "/app/themes/default.css", and "/" gives
            // "/themes/default.css".
            if (_ApplicationPath.Equals("/"))
                _ApplicationPath = string.Empty;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            //Script que indica a pasta onde se encontram as imagens do calendário.
            writer.WriteLine("<script>");
            // These variables are written before the script tags below, so they already exist when
            // those files run.
            writer.WriteLine(string.Format("var pathToImagesCalendario = '{0}';", GerenciadorTemas.ObtenhaPastaImagensAplicacao() + "/calendario/"));
            // Only the two-letter language is sent, e.g. "pt-BR" becomes "pt". The culture name
            // must have at least two characters or Substring throws.
            if (JalteTia.Globalizacao.Cultura.InformacaoCultura != null)
                writer.WriteLine(string.Format("var languageCodeCalendario = '{0}';", 
                    JalteTia.Globalizacao.Cultura.InformacaoCultura.Name.Substring(0, 2), "/calendario/"));
            writer.WriteLine("</script>");

            //Tag HTML e JavaScript que é utilizado para a exibição de DICAS no componente SBFormulario.
            //Ela deve ser a primeira tag definida na página da aplicação.
            writer.WriteLine("<div id=\"dhtmltooltip\" class = \"dica\" style=\"display:none\"></div>");

            RegistreTema(writer, "themes/default.css");
            RegistreTema(writer, "themes/alert.css");
            RegistreTema(writer, "themes/alphacube.css");
            // Browsers run these scripts in document order, so moving a file changes what is
            // already defined when each one runs.
            RegistreJavaScript(writer, "javascripts/overlib.js");
            RegistreJavaScript(writer, "javascripts/Calendar.js");
            RegistreJavaScript(writer, "javascripts/funcoes.js");
            RegistreJavaScript(writer, "javascripts/SBToolBar.js");
            RegistreJavaScript(writer, "javascripts/SBFormula.js");
            RegistreJavaScript(writer, "javascripts/SBModalWindow.js");
            RegistreJavaScript(writer, "javascripts/prototype/prototype.js");
            RegistreJavaScript(writer, "javascripts/window/window.js");
            RegistreJavaScript(writer, "javascripts/SBBrowser.js");
            RegistreJavaScript(writer, "javascripts/SBMascaras.js");
            RegistreJavaScript(writer, "javascripts/SBInconsistencia.js");
        }

        private void RegistreTema(HtmlTextWriter writer, string Arquivo)
        {
            string css = "<link href=\"" + _ApplicationPath + "/" + Arquivo + "\" rel=\"stylesheet\" type=\"text/css\" />";
            writer.WriteLine(css);
        }

        private void RegistreJavaScript(HtmlTextWriter writer, string Arquivo)
        {
            string script = "<script type=\"text/javascript\" src=\"" + _ApplicationPath + "/" + Arquivo + "\"></script>";
            writer.WriteLine(script);
        }
    }
}
