/*
 * Wraps an HTML fragment in a fixed html, head and body shell that declares Portuguese language
 * and UTF-8 content.
 */
namespace JalteTia.Utilitarios
{
    public class UtilitarioHtml
    {
        public static string ObtenhaEstruturaHtml(string strHtml)
        {

            var html = @"<html lang='pt-br' xmlns='http://www.w3.org/1999/xhtml'>" + @"<head><meta http-equiv='content-type' content='text/html; charset=UTF8' /></head>" + @"<body'>" +
                       strHtml +
                       "</body>" +
                       "</html>";
            return html;
        }
    }
}
