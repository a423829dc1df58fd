/*
 * Decides where wkhtmltopdf writes the PDF and delivers the file afterwards. The constructor fixes
 * CaminhoSaida: OutputFilePath when given, otherwise TempFolderPath plus Guid.pdf. After the
 * process exits, EscrevaEmDisco reports a missing file as PdfConvertException. It then copies the
 * file to OutputStream if set, passes its bytes to OutputCallback if set, and deletes it only when
 * it was a temporary file.
 */
using System;
using System.IO;

namespace JalteTia.Utilitarios.PdfConvert
{
    public class SaidaArquivo
    {
        public SaidaArquivo(PdfOutput saida)
        {
            // A new Guid per instance keeps temporary file names from colliding between
            // conversions.
            Guid = Guid.NewGuid();
            Saida = saida;
            GraveCaminhoArquivoSaidaDePdf();
        }

        public Guid Guid { get; set; }
        public string CaminhoSaida { get; set; }
        private PdfOutput Saida { get; set; }
        /// <summary>
        /// Must run after the process has exited, since Process.ExitCode throws
        /// InvalidOperationException while the process is still running.
        /// </summary>
        public void EscrevaEmDisco(PdfDocument document)
        {


            // Check if file exists
            if (!File.Exists(CaminhoSaida))
            {
                // No so there should be an error. It should be written on StandardError
                if (document.Process.ExitCode != 0)
                {
                    // The start info is rebuilt here only to read RedirectStandardError, which
                    // follows the current Debug setting. A nonzero exit reports the tool's error
                    // text; a zero exit with no file falls through to the not-found message below.
                    string processOutput = document.ObtenhaProcessStartInfo().RedirectStandardError
                                               ? document.SaidaErro
                                               : string.Format("Process exited with code {0}.", document.Process.ExitCode);

                    throw new PdfConvertException(
                        string.Format(
                            "Html to PDF conversion of '{0}' failed. Wkhtmltopdf output: \r\n{1}",
                            document.Url, processOutput));
                }
                throw new PdfConvertException(
                    string.Format("Html to PDF conversion of '{0}' failed. Reason: Output file '{1}' not found.",
                                   document.Url, CaminhoSaida));
            }

            // Readout generate PDF file to our output stream
            if (Saida.OutputStream != null)
            using (Stream fs = new FileStream(CaminhoSaida, FileMode.Open))
            {
                // The file is copied in 32768-byte chunks when Saida.OutputStream is set.
                byte[] buf = new byte[32768];
                int bytesRead;
                while ((bytesRead = fs.Read(buf, 0, buf.Length)) > 0)
                    Saida.OutputStream.Write(buf, 0, bytesRead);
            }

            // Dispose output file
            FinalizeSaidaProcesso(document);
        }
        private void FinalizeSaidaProcesso(PdfDocument document)
        {
            // Call method that requested PDF content
            if (Saida.OutputCallback != null)
            {
                Saida.OutputCallback(document, File.ReadAllBytes(CaminhoSaida));
            }

            // Delete generated PDF file
            if (this.PodeDeletetarArquivo(Saida) && File.Exists(CaminhoSaida))
                File.Delete(CaminhoSaida);
        }
        /// <summary>
        /// Only an unnamed temporary file may be deleted; a file at a caller-given OutputFilePath
        /// is kept.
        /// </summary>
        private bool PodeDeletetarArquivo(PdfOutput woutput)
        {
            if (woutput.OutputFilePath == null)
                return true;


            return false;
        }
        private void GraveCaminhoArquivoSaidaDePdf()
        {
            if (Saida.OutputFilePath != null)
            {
                CaminhoSaida = Saida.OutputFilePath;
            }
            else
            {
                CaminhoSaida =
                System.IO.Path.Combine(PdfConvert.Environment.TempFolderPath, string.Format("{0}.pdf", Guid));
            }
        }






    }
}
