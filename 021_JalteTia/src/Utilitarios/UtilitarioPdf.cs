/*
 * Renders an HTML document to a PDF file through PdfConvert, buffering the output in memory before
 * writing it to disk; GerarBoleto prepares the HTML for one document number first.
 */
using System.IO;
using JalteTia.Utilitarios.PdfConvert;

namespace JalteTia.Utilitarios
{
    public static class UtilitarioPdf
    {
        public static void ConverterHtmlParaPdf(PdfDocument pdfDocument, string localArquivo, string nomeArquivo)
        {
            using (var outputStream = new MemoryStream())
            {
                PdfConvert.PdfConvert.ConvertHtmlToPdf(pdfDocument, null, new PdfOutput {OutputStream = outputStream});

                // The path is plain concatenation, so localArquivo needs a trailing separator, and
                // any existing file is overwritten.
                var file = new FileStream(localArquivo + nomeArquivo + ".pdf", FileMode.Create, FileAccess.Write);

                outputStream.WriteTo(file);
                file.Close();
                outputStream.Close();
            }
        }

        public static void GerarBoleto(string diretorio, string html, string numeroDocumento, string margemSuperior)
        {
            // Only the exact "<body>" tag is replaced; the content gets a centered div with the
            // document number as id and the top margin in pixels.
            html = html.Replace("<body>",
                "<body><div align = 'center' id = '" + numeroDocumento + "' style = 'padding-top:" + margemSuperior +
                "px;' > ");
            html = html.Replace("</body>", "</div></body>");
            html = UtilitarioHtml.ObtenhaEstruturaHtml(html);

            if (!Directory.Exists(diretorio))
                Directory.CreateDirectory(diretorio);

            ConverterHtmlParaPdf(new PdfDocument {Url = "-", Html = html}, diretorio, "Boleto-" + numeroDocumento);
        }
    }
}
