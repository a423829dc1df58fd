/*
 * Actions a toolbar can trigger on a screen; several of them return a bool result to the caller.
 */
namespace JalteTia.Apresentacao.Interfaces
{
    public interface IControlavelPorBarraFerramentas
    {
        void Recarregar();
        bool Salvar();
        bool Pesquisa();
        void PrepararCopia();
        void SomenteLeitura();
        void Edicao();
        bool Excluir();
        void Limpar();
        void Sair();
    }
}
