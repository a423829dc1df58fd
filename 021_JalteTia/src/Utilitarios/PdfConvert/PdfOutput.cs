/*
 * Destinations for a finished PDF: a kept file path, a stream copy and a byte callback.
 */
using System;
using System.IO;

namespace JalteTia.Utilitarios.PdfConvert
{
    public class PdfOutput
    {
        
        public string OutputFilePath { get; set; }
        public Stream OutputStream { get; set; }
        public Action<PdfDocument, byte[]> OutputCallback { get; set; }
    }
}
