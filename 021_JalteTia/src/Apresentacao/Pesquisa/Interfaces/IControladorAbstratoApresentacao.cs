/*
 * Screen operations plus progress reporting: the maximum, the current count and the message.
 */
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Pesquisa.Interfaces
{
    public interface IControladorAbstratoApresentacao : IOperacoesTela
    {
        void AtribuaValorMaximo(int valor);
        void AtualizeContagemAtual(int valor);
        void AtualzeMensagem(string mensagem);
    }
}
