/*
 * Checks that PdfConvert finishes when wkhtmltopdf writes a lot to standard error. A script is
 * written under that name in a temp folder, the shared environment is pointed at it, and a URL is
 * converted. The saved path and timeout are restored in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using JalteTia.Utilitarios.PdfConvert;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia
{
    public class PdfConvertTests
    {
        /// <summary>
        /// wkhtmltopdf is played by a script that writes much progress text to its error stream,
        /// then "%PDF" to the output file (its last argument).
        /// </summary>
        [Fact]
        public void Converte_um_endereco_num_arquivo_mesmo_com_muito_texto_de_erro()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "pdf" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            string ferramenta = Path.Combine(pasta, "wkhtmltopdf"), saida = Path.Combine(pasta, "saida.pdf");
            // Writes 200,000 "x" bytes to stderr. If the caller did not drain that stream while
            // waiting, the script could block and hit the timeout. The doubled %% makes printf
            // write a literal %PDF.
            File.WriteAllText(ferramenta, "#!/bin/sh\ncat >/dev/null\nhead -c 200000 /dev/zero | tr '\\0' x >&2\nfor a; do f=$a; done\nprintf %%PDF > \"$f\"\n");
            Process.Start("chmod", "+x " + ferramenta).WaitForExit();
            PdfConvertEnvironment ambiente = PdfConvert.Environment;
            string caminho = ambiente.WkHtmlToPdfPath;
            int tempo = ambiente.Timeout;
            try
            {
                ambiente.WkHtmlToPdfPath = ferramenta;
                // 10,000 ms is the limit on how long the conversion may run.
                ambiente.Timeout = 10000;
                PdfConvert.ConvertHtmlToPdf(new PdfDocument { Url = "pagina.html" }, null, new PdfOutput { OutputFilePath = saida });
                Assert.Equal("%PDF", File.ReadAllText(saida));
            }
            finally
            {
                ambiente.WkHtmlToPdfPath = caminho;
                ambiente.Timeout = tempo;
                Directory.Delete(pasta, true);
            }
        }
    }
}
