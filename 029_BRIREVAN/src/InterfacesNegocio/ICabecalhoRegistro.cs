/*
 * Header data for a record, which adds its nesting level and multiplicidade to the mnemonic and
 * description.
 */
using BRIREVAN.Enumeradores;
using BRIREVAN.InterfacesNegocio;

namespace BRIREVAN.InterfacesNegocio
{
    public interface ICabecalhoRegistro : ICabecalhoInformacao
    {
        int Nivel { get; set; }
        EnumeradorMultiplicidade Multiplicidade { get; set; }

    }
}
