/*
 * Declares a nota fiscal eletronica access adapter with three string-returning lookups by string
 * id: the XML, the PDF in base64 and the XML in base64.
 */
namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao 
{
    public interface IAdaptadorAcessoNotaFiscalEletronica 
    {
        string ObtenhaXmlNotaFiscalEletronica(string id);

        string ObtenhaPDFbase64(string id);

        string ObtenhaXMLbase64(string id);
    }
}
