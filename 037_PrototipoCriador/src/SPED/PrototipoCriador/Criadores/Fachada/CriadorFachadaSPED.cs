/*
 * Static creators for the SPED facades: fiscal, PIS/COFINS, accounting and standalone records.
 * Each facade comes from CriadorAbstrato's generic Crie, and a generic release goes through
 * Libere. CrieFachadaSPEDFiscal picks which facade interface to create from the document type's
 * identifier.
 */
using BRIREVAN.Enumeradores;
using BRIREVAN.InterfacesNegocio;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Uteis.Constates;
using JalteTia.Utilitarios.Criadores;

namespace SPED.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaSPED : CriadorAbstrato
    {
        public static IFachadaSPED CrieFachadaSPEDFiscal(EnumeradorTipoDocumento tipo)
        {
            // Identifier 1 yields IFachadaSPEDFiscal and 10 yields IFachadaSPEDFiscalPisCofins;
            // any other value, say 5, matches no case and falls through to the IFachadaSPEDFiscal
            // default below.
            switch (tipo.Identificador) {
                case 1: return Crie<IFachadaSPEDFiscal>();
                case 10: return Crie<IFachadaSPEDFiscalPisCofins>();
            }
            return Crie<IFachadaSPEDFiscal>();
        }

        public static IFachadaSPEDFiscalPisCofins CrieFachadaSPEDFiscalPis()
        {
            return Crie<IFachadaSPEDFiscalPisCofins>();
        }

        public static IFachadaSPEDContabil CrieFachadaSPEDContabil()
        {
            return Crie<IFachadaSPEDContabil>();
        }

        public static IFachadaRegistrosAvulsosSPED CrieFachadaRegistrosAvulsosSPED()
        {
            return Crie<IFachadaRegistrosAvulsosSPED>();
        }

        public static void ElimineFachadaSPED<T>()
        {
            Libere<T>();
        }
    }
}
