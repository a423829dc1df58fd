/*
 * Header data for a block, which adds a settable sort order to the mnemonic and description.
 */
using BRIREVAN.Enumeradores;

namespace BRIREVAN.InterfacesNegocio
{
    public interface ICabecalhoBloco : ICabecalhoInformacao
    {
        EnumeradorOrdenacao Ordem { get; set; }
    }
}
