/*
 * Converts a value from object form to database form and back, for the property named in
 * Propriedade.
 */
namespace JalteTia.Persistencia.Mapeamento.Interfaces
{
    public interface ITradutor
    {
        object TraduzObjetoBanco(object valor);

        object TraduzBancoObjeto(object valor);

        string Propriedade { get; set; }
    }
}
