/*
 * Component that carries a string index for globalized text.
 */
namespace JalteTia.Globalizacao.Interfaces
{
    public interface IComponenteGlobalizado
    {
        string Indice { get; set; }
    }
}
