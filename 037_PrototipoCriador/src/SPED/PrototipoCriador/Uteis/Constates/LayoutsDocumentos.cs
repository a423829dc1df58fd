/*
 * XML layout file names that FabricaDeConceitosSPED passes when creating the ICMS and PIS/COFINS
 * documents.
 */
namespace SPED.PrototipoCriador.Uteis.Constates
{
    public class LayoutsDocumentos
    {
        public const string SPED_FISCAL_ICMS = "Layout-4-SPEDFiscal.xml";
        public const string SPED_FISCAL_PISCOFINS = "Layout-103-SPEDPISCOFINS.xml";
    }
}
