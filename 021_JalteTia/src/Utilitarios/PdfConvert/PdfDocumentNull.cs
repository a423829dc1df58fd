/*
 * Null-object document whose EhNulo returns true; its header and footer overrides store values
 * just as the base properties do.
 */
namespace JalteTia.Utilitarios.PdfConvert
{
    public class PdfDocumentNull : PdfDocument
    {

        public override string HeaderLeft { get; set; }

        public override string FooterLeft { get; set; }

        public override string FooterCenter { get; set; }

        public override bool EhNulo()
        {
            return true;
        }
    }
}
