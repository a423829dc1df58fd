using System;
using System.Web;
using System.Web.Configuration;
using System.IO;

namespace JalteTia.Apresentacao.Web
{
    /// <summary>
    /// classe que controla a instância do tema que será utilizado pelo usuário.
    /// </summary>
    public class GerenciadorTemas
    {
        /// <summary>
        /// One instance per session: the Instancia getter stores it in Session under
        /// "__GerenciadorTema", so the chosen theme lasts for that user's session and is not shared
        /// between users.
        /// </summary>
        private static GerenciadorTemas _Instancia;
        private string _TemaUsuario;

        /// <summary>
        /// Obtém ou define o tema que será utilizado pelo usuário no momento em que paginas são criadas no momento da chamada do construtor
        /// </summary>
        /// <remarks>SomenteLeitura</remarks>
        public static GerenciadorTemas Instancia
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    // With no current request this returns null, so callers outside a request must
                    // check for null before using it.
                    if (HttpContext.Current.Session["__GerenciadorTema"] == null)
                        HttpContext.Current.Session["__GerenciadorTema"] = new GerenciadorTemas();
                    return (GerenciadorTemas)HttpContext.Current.Session["__GerenciadorTema"];
                }
                else
                    return null;
            }
        }

        private GerenciadorTemas()
        {
            // The theme starts as the default; TemaUsuario can change it later for this session
            // only.
            _TemaUsuario = ObtenhaTemaPadrao();
        }


        /// <summary>
        /// [Utilitário] Obtém o tema que será passado no parâmetro do método de criação de componentes inclusos (Ctrl, Frm,Whf)
        /// </summary>
        /// <remarks>Somente Leitura</remarks>
        [Obsolete("Esta propriedade se tornou obsoleta. Utilize GerenciadorPerfil.Instancia.Tema")]
        public string TemaUsuario
        {
            get { return _TemaUsuario; }
            set { _TemaUsuario = value; }
        }

        /// <summary>
        /// [Utilitário] Obtém o endereço do tema da aplicação. 
        /// </summary>
        public static string ObtenhaPastaTemaAplicacao()
        {
            // Starts from the default so the path is still built when there is no request or
            // session.
            string TemaUsuario = ObtenhaTemaPadrao();

            if (Instancia != null)
                TemaUsuario = Instancia._TemaUsuario;

            // Inside a request the path is based on the application root, e.g.
            // "/app/App_Themes/theme_x". Outside one it is the unresolved "~/App_Themes/theme_x".
            if ( HttpContext.Current != null ) 
                return HttpContext.Current.Request.ApplicationPath + "/App_Themes/" + TemaUsuario;
            else
                return "~/App_Themes/" + TemaUsuario;
        }

        /// <summary>
        /// [Utilitário] Obtém o endereço de onde ficam as imagens do tema atual.
        /// </summary>
        public static string ObtenhaPastaImagensAplicacao()
        {
            return ObtenhaPastaTemaAplicacao() + "/imagens";
        }

        /// <summary>
        /// [Utilitário] Obtém o endereço de uma imagem do tema atual.
        /// </summary>
        public static string ObtenhaImagemAplicacao(string Imagem)
        {
            return ObtenhaPastaImagensAplicacao() + "/" + Imagem;
        }

        /// <summary>
        /// [Utilitário] Obtem a lista temas já instalados no sistema.
        /// </summary>
        /// <remarks>Somente Leitura</remarks>
        public static string[] ObtenhaTemasInstalados()
        {
            if (HttpContext.Current == null)
                return null;

            // Installed themes are found as "theme*.css" files in the "themes" folder, and the
            // file name without its extension is the theme name, e.g. "theme_azul.css" gives
            // "theme_azul". This folder is separate from App_Themes.
            string Folder = Path.Combine(HttpContext.Current.Request.PhysicalApplicationPath, "themes");
            // Returns null, not an empty array, when there is no request or no folder.
            if (!Directory.Exists(Folder)) return null;
            string[] themes = Directory.GetFiles(Folder, "theme*.css", SearchOption.TopDirectoryOnly);
            string[] result = new string[themes.Length];
            for (int ct = 0; ct < themes.Length; ct++)
            {
                result[ct] = Path.GetFileNameWithoutExtension(themes[ct]);
            }
            
            return result;
        }

        /// <summary>
        /// [Utilitário] Obtem o tema padrão do sistema.
        /// </summary>
        /// <remarks>Somente Leitura</remarks>
        internal static string ObtenhaTemaPadrao()
        {
            // Order of precedence: the "temaPadrao" app setting, then the first installed theme in
            // file-system order, then the fixed name "theme_sabre".
            string temaPadrao = WebConfigurationManager.AppSettings["temaPadrao"];
            if (!string.IsNullOrEmpty(temaPadrao))
                return temaPadrao;

            string[] themes = ObtenhaTemasInstalados();
            if (themes != null && themes.Length > 0)
                return themes[0];

            return "theme_sabre";
        }
    }
}
