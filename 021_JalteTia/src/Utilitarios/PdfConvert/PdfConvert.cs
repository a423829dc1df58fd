using System.IO;
using System.Text;

namespace JalteTia.Utilitarios.PdfConvert
{
    /// <summary>
    /// Converts HTML to PDF by running wkhtmltopdf: the document is checked, its HTML is written to
    /// the tool and the resulting file is copied to the output.
    /// </summary>
    public static class PdfConvert
    {
        private static PdfConvertEnvironment _environment;

        /// <summary>
        /// Settings of every conversion; by default the system's temporary folder, the wkhtmltopdf
        /// found on the PATH and one minute to finish.
        /// </summary>
        public static PdfConvertEnvironment Environment
        {
            get
            {
                return _environment ?? (_environment = new PdfConvertEnvironment
                {
                    TempFolderPath = Path.GetTempPath(),
                    WkHtmlToPdfPath = ObtenhaCaminhoWkHtmlToPdf(),
                    Timeout = 60000
                });
            }
        }

        /// <summary>
        /// A given environment replaces the current one; null keeps it.
        /// </summary>
        public static void ConvertHtmlToPdf(PdfDocument document, PdfConvertEnvironment environment, PdfOutput woutput)
        {
            if (environment != null)
                _environment = environment;
            document.VerifiqueInsconsistencias();
            document.SaidaArquivo = new SaidaArquivo(woutput);
            document.ExecuteConversao();
            document.SaidaArquivo.EscrevaEmDisco(document);
        }

        private static string ObtenhaCaminhoWkHtmlToPdf()
        {
            string executavel = Path.DirectorySeparatorChar == '\\' ? "wkhtmltopdf.exe" : "wkhtmltopdf";
            foreach (string pasta in (System.Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
                if (pasta.Length > 0 && File.Exists(Path.Combine(pasta, executavel)))
                    return Path.Combine(pasta, executavel);
            return executavel;
        }

        /// <summary>
        /// Builds wkhtmltopdf's arguments: the header and footer of the document, its address ("-"
        /// reads the HTML from standard input) and the output file.
        /// </summary>
        public class MontadorPagina
        {
            public string ObtenhaPagina(PdfDocument document, string caminhoSaida)
            {
                StringBuilder argumentos = new StringBuilder("-q -n ");
                Adicione(argumentos, "--header-html", document.HeaderUrl);
                Adicione(argumentos, "--footer-html", document.FooterUrl);
                Adicione(argumentos, "--header-left", document.HeaderLeft);
                Adicione(argumentos, "--header-center", document.HeaderCenter);
                Adicione(argumentos, "--header-right", document.HeaderRight);
                Adicione(argumentos, "--footer-left", document.FooterLeft);
                Adicione(argumentos, "--footer-center", document.FooterCenter);
                Adicione(argumentos, "--footer-right", document.FooterRight);
                return argumentos.Append(document.Url ?? "-").Append(" \"").Append(caminhoSaida).Append("\"").ToString();
            }

            private static void Adicione(StringBuilder argumentos, string opcao, string valor)
            {
                if (!string.IsNullOrEmpty(valor))
                    argumentos.Append(opcao).Append(" \"").Append(valor.Replace("\"", "\\\"")).Append("\" ");
            }
        }
    }
}
