/*
 * Gives a flat view of a grid product: text fields only, with the supplier reduced to its name,
 * plus an inactive flag.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface IProdutoGradeSimples
    {
        string Codigo { get; set; }
        string Descricao { get; set; }
        string Referencia { get; set; }
        string NomeFornecedor { get; set; }
        bool Inativo { get; set; }
    }
}
