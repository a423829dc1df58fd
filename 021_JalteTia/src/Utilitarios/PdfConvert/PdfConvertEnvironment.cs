/*
 * Settings for conversions: temp folder, wkhtmltopdf path, exit timeout in milliseconds and a
 * debug switch.
 */
namespace JalteTia.Utilitarios.PdfConvert
{
    public class PdfConvertEnvironment
    {
        public string TempFolderPath { get; set; }
        public string WkHtmlToPdfPath { get; set; }
        public int Timeout { get; set; }
        public bool Debug { get; set; }
    }
}
