/*
 * Writes a boleto PDF from HTML into a directory; the top margin arrives as a string.
 */
namespace DradaRix.Controle.Interfaces.Uteis
{
    public interface IGeradorPdf
    {
        void GerarPdfBoleto(string diretorio, string html, string numeroDocumento, string margemSuperior);
    }
}
