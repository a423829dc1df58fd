/*
 * The basic record operations a screen offers, from creating and editing to saving and printing.
 */
namespace JalteTia.Apresentacao.Interfaces
{
    public interface IOperacoesBasicas
    {
        void Novo();
        void Editar();
        void Alterar();
        void Excluir();
        void Cancelar();
        void Pesquisar();
        void Salvar();
        void Imprimir();
    }
}
