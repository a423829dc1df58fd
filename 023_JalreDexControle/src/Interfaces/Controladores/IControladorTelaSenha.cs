/*
 * Declares a controller contract with two PesquisarUsuario overloads, one of which receives an
 * IPesquisaUsuario screen, plus a parameterless ObterPermissao.
 */
using DradaRix.Controle.Interfaces.CIH;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorTelaSenha
    {
        #region interface

        void PesquisarUsuario();

        void PesquisarUsuario(IPesquisaUsuario tela);

        void ObterPermissao();

        #endregion
    }
}
