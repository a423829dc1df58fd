/*
 * Declares a password screen controller with a user search, an overload that takes an
 * IPesquisaUsuario screen, and a permission request.
 */
using DradaRix.Controle.Interfaces.CIH;

namespace GalraRex.Controle.Interfaces.Controladores.Autenticacao
{
    public interface IControladorTelaSenha
    {
        void PesquisarUsuario();
        void PesquisarUsuario(IPesquisaUsuario tela);
        void ObterPermissao();
    }
}
