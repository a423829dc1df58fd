/*
 * Holds a record's field values by field number: read, add, or assign text with a success result.
 */
namespace BRIREVAN.InterfacesNegocio
{
    public interface IValorRegistro
    {
        string ObtenhaValor(int numero);
        void AdicioneValorCampo(int numero, IValorCampo valor);
        bool AtribuaValor(int numero, string valor);
    }
}
