/*
 * Describes one wkhtmltopdf run and carries it out. VerifiqueInsconsistencias checks the input and
 * the tool path. ExecuteConversao builds the start info, whose arguments come from MontadorPagina
 * and the output path in SaidaArquivo. It then starts the tool, collects its error stream, feeds
 * Html on standard input and waits for exit. SaidaArquivo must be set before
 * ObtenhaProcessStartInfo or ExecuteConversao runs, and SaidaErro is read after the run.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace JalteTia.Utilitarios.PdfConvert
{
    public class PdfDocument
    {
        public PdfDocument()
        {
            // Each document owns one Process, so one instance serves one run.
            this.Process = new Process();
        }

        public Process Process { get; set; }
        public SaidaArquivo SaidaArquivo { get; set; }
        public string Url { get; set; }
        public string Html { get; set; }
        public string HeaderUrl { get; set; }
        public string FooterUrl { get; set; }
        public virtual string HeaderLeft { get; set; }
        public string HeaderCenter { get; set; }
        public string HeaderRight { get; set; }
        public virtual string FooterLeft { get; set; }
        public virtual string FooterCenter { get; set; }
        public string FooterRight { get; set; }
        public object State { get; set; }

        /// <summary>
        /// Error lines arrive on a thread-pool thread, so every access to this buffer happens under
        /// its lock.
        /// </summary>
        private readonly StringBuilder _saidaErro = new StringBuilder();

        /// <summary>
        /// What the tool wrote to its redirected error stream, once it has exited.
        /// </summary>
        public string SaidaErro
        {
            get
            {
                // The parameterless WaitForExit also waits for asynchronous error reading to reach
                // end of stream, so the returned text is complete.
                Process.WaitForExit();
                lock (_saidaErro) return _saidaErro.ToString();
            }
        }

        public virtual bool EhNulo()
        {
            return false;
        }
        public void VerifiqueInsconsistencias()
        {
            // A Url of "-" is accepted only together with an Html string.
            if (Url == "-" && Html == null)
            {
                throw new PdfConvertException(string.Format("Você deve fornecer uma string HTML, se você digitou o endereço: {0}", Url));
            }

            if (!File.Exists(PdfConvert.Environment.WkHtmlToPdfPath))
                throw new PdfConvertException(string.Format("Arquivo '{0}' não encontrado. Verifique se wkhtmltopdf está instalado.",
                                                        PdfConvert.Environment.WkHtmlToPdfPath));
        }
        public ProcessStartInfo ObtenhaProcessStartInfo()
        {
            // With Debug on, a window is shown and the error stream is not redirected, so
            // SaidaErro stays empty. Standard input is always redirected so the Html can be
            // written to it.
            var psi = new ProcessStartInfo
            {
                CreateNoWindow = !PdfConvert.Environment.Debug,
                FileName = PdfConvert.Environment.WkHtmlToPdfPath,
                Arguments = new PdfConvert.MontadorPagina().ObtenhaPagina(this, this.SaidaArquivo.CaminhoSaida),
                UseShellExecute = false,
                RedirectStandardError = !PdfConvert.Environment.Debug,
                RedirectStandardInput = true
            };
            return psi;
        }
        public virtual void ExecuteConversao()
        {
            Process.StartInfo = ObtenhaProcessStartInfo();
            Process.Start();
            if (Process.StartInfo.RedirectStandardError)
            {
                // The error stream is drained while the tool runs and kept for SaidaErro.
                Process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_saidaErro) _saidaErro.AppendLine(e.Data); };
                Process.BeginErrorReadLine();
            }

            // Write html to standard input
            using (var sw = Process.StandardInput)
            {
                // The bytes are written to the base stream so the tool receives UTF-8 whatever the
                // writer's encoding. A null Html is written as an empty string.
                var buf = System.Text.Encoding.UTF8.GetBytes(Html ?? string.Empty);
                sw.BaseStream.Write(buf, 0, buf.Length);
                // Disposing the writer closes standard input, which tells the tool the HTML has
                // ended.
                sw.WriteLine();
            }

            // Wait until wkhtmltopdf is done
            if (!Process.WaitForExit(PdfConvert.Environment.Timeout))
                throw new PdfConvertTimeoutException();
            

        }

    }
}
