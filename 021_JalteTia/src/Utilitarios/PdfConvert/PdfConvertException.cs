/*
 * Exception type raised for any HTML-to-PDF conversion failure.
 */
using System;

namespace JalteTia.Utilitarios.PdfConvert
{
    public class PdfConvertException : Exception
    {
        public PdfConvertException(string msg)
            : base(msg)
        {

        }
    }
}
