/*
 * Header data for a document, which adds the document type to the mnemonic and description.
 */
using BRIREVAN.Enumeradores;

namespace BRIREVAN.InterfacesNegocio
{
    public interface ICabecalhoDocumento : ICabecalhoInformacao
    {
        EnumeradorTipoDocumento TipoDocumento { get; set; }
    }
}
