/*
 * Base contract for documents, records and fields: a header and a line count.
 */
namespace BRIREVAN.InterfacesNegocio
{
    public interface IInformacaoDigital
    {
        ICabecalhoInformacao Cabecalho { get; set; }
        int NumeroLinhas { get; }
    }
}
