/*
 * Maps a document type to a fiscal middleware: only NFSe returns an implementation, and every
 * other type returns null, so callers must check.
 */
using nfe.Adapter.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Enumeradores;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;

namespace nfe.Adapter.Criadores
{
    public class FabricaEmissorDFe
    {
        public static IMiddlewareFiscal CriarEmissor(TipoDocumentoFiscalEletronico tipoDocumento)
        {
            return tipoDocumento == TipoDocumentoFiscalEletronico.NFSe ? new NFSe() :null;
        }
    }
}
