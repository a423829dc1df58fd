/*
 * Adds a switch for the screen's editing condition to the basic operations.
 */
namespace JalteTia.Apresentacao.Interfaces
{
    public interface IOperacoesTela : IOperacoesBasicas
    {
        void AlterarCondicaoEdicao(bool valor);
    }
}
