/*
 * Wraps message text in a minimal HTML document with an empty head. The text is inserted as given,
 * without escaping.
 */
using System;
using System.Text;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public class FormatoHTML : Formato
    {
        private static string HTML_INICIO = "<html>";
        private static string HTML_FIM = "</html>";
        private static string HEAD_INICIO = "<head>";
        private static string HEAD_FIM = "</head>";
        private static string BODY_INICIO = "<body>";
        private static string BODY_FIM = "</body>";

        public FormatoHTML()
            : base("HTML")
        {
            
        }

        public override string formataTexto(string texto)
        {
            return montaRetorno(texto);
        }

        /// <summary>
        /// For texto "Oi" the result is
        /// &lt;html&gt;&lt;head&gt;&lt;/head&gt;&lt;body&gt;Oi&lt;/body&gt;&lt;/html&gt;. A null
        /// texto leaves the body empty because StringBuilder.Append ignores null.
        /// </summary>
        private string montaRetorno(string texto)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HTML_INICIO);
            sb.Append(HEAD_INICIO);
            sb.Append(HEAD_FIM);
            sb.Append(BODY_INICIO);
            sb.Append(texto);
            sb.Append(BODY_FIM);
            sb.Append(HTML_FIM);
            return sb.ToString();
        }
    }
}
