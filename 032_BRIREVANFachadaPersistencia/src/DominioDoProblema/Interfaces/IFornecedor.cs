/*
 * Supplier contract pairing a text RazaoSocial with an integer Codigo.
 */
namespace BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces
{
    public interface IFornecedor
    {
        string RazaoSocial { get; set; }
        int Codigo { get; set; }
    }
}
