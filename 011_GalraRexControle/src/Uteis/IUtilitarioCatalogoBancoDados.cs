/*
 * Declares one command that takes a string identifier and returns nothing, so callers get no
 * result back from it.
 */
namespace GalraRex.Controle.Uteis
{
    public interface IUtilitarioCatalogoBancoDados
    {
        void ExcluirBancoDados(string identificador);
    }
}
