/*
 * Minimal stored object: a long code and a description.
 */
namespace JalteTia.DominioProblema.Interfaces
{
    public interface IObjetoPersistente
    {
        long Codigo { get; set; }
        string Descricao { get; set; }
    }
}
