/*
 * Declares an empty class; bare CategoriaProduto in this namespace resolves here.
 */
namespace GalraRex.DominioProblema.Regras
{
    public class CategoriaProduto
    {
    }
}
