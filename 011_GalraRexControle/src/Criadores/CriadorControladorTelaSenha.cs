/*
 * Returns a new ControladorTelaSenha bound to the given screen and exposed through
 * IControladorTelaSenha.
 */
using GalraRex.Controle.Controladores;
using GalraRex.Controle.Interfaces.Controladores.Autenticacao;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorTelaSenha
    {
        public static IControladorTelaSenha Crie(ITela tela)
        {
            return new ControladorTelaSenha(tela);
        }
    }
}
