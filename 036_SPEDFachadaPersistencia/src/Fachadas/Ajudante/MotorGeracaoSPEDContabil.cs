/*
 * Supplies the accounting document assembly step, which here returns the given document as
 * received without reading the XML argument.
 */
using BRIREVAN.Ajudantes.PreparadorDeDocumento;
using static BRIREVAN.Ajudantes.PreparadorDeDocumento.MotorCargaDeDocumento;
using BRIREVAN.InterfacesNegocio;
using JalteTia.Apresentacao.Dinamica.Intefaces;

namespace SPED.FachadaPersistencia.Fachadas.Ajudante
{
    public class MotorGeracaoSPEDContabil : MotorCargaDeDocumento
    {
        public static IDocumento MontaSPEDContabil(IDocumento doc
            , System.Xml.XmlDocument xml)
        {
            return doc;
        }
    }
}
