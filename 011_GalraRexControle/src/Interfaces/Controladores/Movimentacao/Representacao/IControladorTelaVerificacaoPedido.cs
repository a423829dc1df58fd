/*
 * Declares a verification controller with two ObterPermissaoParaSalvar overloads: the
 * parameterless one returns bool, and the one taking an ITelaSenha screen returns nothing.
 */
using GalraRex.Controle.Interfaces.CIH.Autenticacao;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao
{
    public interface IControladorTelaVerificacaoPedido
    {
        bool ObterPermissaoParaSalvar();

        void ProcessarMudancaDescontoAcrescimo();

        void CancelarVerificacao();

        void ObterPermissaoParaSalvar(ITelaSenha senha);
    }
}
