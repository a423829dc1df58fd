/*
 * Client document contract: redeclares TipoDocumento and Preencher from IDocumento and adds
 * Inicie.
 */
using BRIREVAN.Enumeradores;

namespace BRIREVAN.InterfacesNegocio
{
    public interface IDocumentoCliente: IDocumento, IInformacaoDigital 
    {
        EnumeradorTipoDocumento TipoDocumento { get; }
        void Inicie();
        void Preencher();
    }
}
