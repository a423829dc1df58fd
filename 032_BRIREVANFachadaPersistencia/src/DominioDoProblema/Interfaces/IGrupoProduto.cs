/*
 * Product-group contract: text Codigo and Nome plus an integer Status.
 */
namespace BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces
{
    public interface IGrupoProduto
    {
        string Codigo { get; set; }
        string Nome { get; set; }
        int Status { get; set; }
    }
}
