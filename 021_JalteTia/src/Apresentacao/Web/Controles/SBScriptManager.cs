/*
 * Static helpers that forward script registration and postback references to the page's
 * ClientScript, always asking it to add the script tags. The two-argument RegisterStartupScript
 * uses the page's own type as the registration type. IsRegistredScript also checks against the
 * page's type, so it finds only client script blocks registered under that type.
 */
using System;
using System.Web;
using System.Web.UI;

namespace JalteTia.Apresentacao.Web.Controles
{
    public static class SBScriptManager
    {

        private static ScriptManager sm = new ScriptManager();
        
        public static void RegisterStartupScript(Page Pagina, string Chave, string Script)
        {
            // Scripts registered here are keyed by Pagina.GetType() together with Chave.
            RegisterStartupScript(Pagina, Pagina.GetType(), Chave, Script);
        }
        public static void RegisterStartupScriptOnPage(Page page, String key, String script)
        {
        }
           
        
        public static void RegisterClientScriptBlock(Page Pagina, Type tipo, string Chave, string Script)
        {

            Pagina.ClientScript.RegisterClientScriptBlock(tipo, Chave, Script, true);

        }

        public static void RegisterStartupScript(Page Pagina, Type tipo, string Chave, string Script)
        {

            Pagina.ClientScript.RegisterStartupScript(tipo, Chave, Script, true);

        }

        public static string GetPostBackEventReference(Control Controle, string Argumento)
        {
            return Controle.Page.ClientScript.GetPostBackEventReference(Controle, Argumento);
        }

      
        public static bool IsRegistredScript(Page Pagina, string Chave)
        {

            // IsAjaxCall always returns false, so this always comes down to the ClientScript
            // check.
            if (IsAjaxCall()) return true;
            else return Pagina.ClientScript.IsClientScriptBlockRegistered(Pagina.GetType(), Chave);
        }

        public static bool IsAjaxCall()
        {
            return false;
        }

        public static void EndAjaxCall()
        {
        }

    }
}
