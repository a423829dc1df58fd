/*
 * Static creators and releasers for the SPED data-gathering service and for the ICMS and
 * PIS/COFINS documents, all delegating to CriadorAbstrato's Crie and Libere. The two document
 * creators pass a fixed name, description, document-type enumeration and XML layout file name
 * taken from LayoutsDocumentos. The two differ only in those values.
 */
using JalteTia.Utilitarios.Criadores;
using BRIREVAN.Enumeradores;
using BRIREVAN.Fabricas;
using SPED.PrototipoCriador.Interfaces.DominioProblema;
using SPED.PrototipoCriador.Uteis.Constates;

namespace SPED.PrototipoCriador.Criadores.DominioProblema
{
    public class FabricaDeConceitosSPED : CriadorAbstrato
    {
        public static T CrieServicoObtecaoDadosSPED<T>()
        {
            return Crie<T>();
        }

        public static void LibereServicoObtencaoDadosSPED<T>()
        {
            Libere<T>();
        }

        /// <summary>
        /// Builds the ICMS document from its type and its layout file.
        /// </summary>
        public static ISPED_ICMS CrieSPEDFiscal()
        {
            return Crie<ISPED_ICMS>(
                "SPED", 
                "SPED Fiscal ICMS",
                EnumeradorTipoDocumento.SPED_FISCAL_ICMS,
                LayoutsDocumentos.SPED_FISCAL_ICMS);
        }

        public static ISPED_PISCOFINS CrieSPEDPisCofins()
        {
            return Crie<ISPED_PISCOFINS>(
                "SPED",
                "SPED Fiscal PISCOFINS",
                EnumeradorTipoDocumento.SPED_FISCAL_PISCOFINS,
                LayoutsDocumentos.SPED_FISCAL_PISCOFINS);
        }

        /// <summary>
        /// This method is generic in T, so it forwards to Libere for whatever type the caller
        /// names, not only the ICMS document.
        /// </summary>
        public static void LibereSPEDFiscal<T>()
        {
            Libere<T>();
        }

    }
}
