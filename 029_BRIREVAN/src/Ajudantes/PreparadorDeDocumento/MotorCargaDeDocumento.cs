/*
 * Loads an XML file and passes it, together with the target document, to a caller-supplied
 * Carregar delegate. PopularDocumento runs a Popular delegate and returns the same instance; both
 * methods ignore the delegates' return values.
 */
using System.Xml;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.Ajudantes.PreparadorDeDocumento
{
    public abstract class MotorCargaDeDocumento
    {
        public delegate IDocumento Carregar(IDocumento doc, XmlDocument xml);
        public delegate IDocumento Popular(IDocumento doc);

        public static void ObtenhaDocumento(string caminhoArquivo, IDocumento obj,Carregar metodo)
        {
            var xml = new XmlDocument();
            // With XmlResolver set to null, external resources such as a DTD are not fetched while
            // loading.
            xml.XmlResolver = null;
            xml.Load(caminhoArquivo);
            metodo.Invoke(obj, xml);
        }
        public static IDocumento PopularDocumento(IDocumento obj, Popular metodo)
        {
            metodo.Invoke(obj);
            return obj;
        }
    }
}
