/*
 * Raised when the wkhtmltopdf process does not exit within the configured Timeout.
 */
namespace JalteTia.Utilitarios.PdfConvert
{
    public class PdfConvertTimeoutException : PdfConvertException
    {
        public PdfConvertTimeoutException()
            : base("HTML to PDF conversion process has not finished in the given period.")
        {
        }
    }
}
