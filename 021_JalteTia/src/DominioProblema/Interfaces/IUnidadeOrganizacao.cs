/*
 * Organization unit data: a long code, name fields, Logomarca and Email, all held as strings.
 */
namespace JalteTia.DominioProblema.Interfaces
{
    public interface IUnidadeOrganizacao
    {
        long Codigo { get; set; }
        string Nome { get; set; }
        string NomeFantasia { get; set; }
        string Logomarca { get; set; }
        string Email { get; set; }
    }
}
