/*
 * Product contract with three text fields and a decimal preco, spelled in lowercase.
 */
namespace BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces
{
    public interface IProduto
    {
        string Codigo { get; set; }
        string Definicao { get; set; }
        string Descricao { get; set; }
        decimal preco { get; set; }
    }
}
