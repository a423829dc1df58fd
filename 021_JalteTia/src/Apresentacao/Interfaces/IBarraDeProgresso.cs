/*
 * Progress display contract: show and close it, set the maximum, and update the message and the
 * count.
 */
namespace JalteTia.Apresentacao.Interfaces
{
    public interface IBarraDeProgresso
    {
        void Apresentar();
        void Fechar();
        void AtribuaValorMaximo(int valor);
        void AtualizeMensagem(string mensagem);
        void AtualizeContagem(int valor);
    }
}
