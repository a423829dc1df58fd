/*
 * Base header for the document, block, record and field headers, holding a mnemonic and a
 * description.
 */
namespace BRIREVAN.InterfacesNegocio
{
    public interface ICabecalhoInformacao
    {
        string Mnemonico { get; set; }
        string Descricao { get; set; }

    }
}
