/*
 * Returns a new ControladorFrmTermoRegistroReceituarioOptico for the given screen, typed as its
 * interface; a new instance is created on every call.
 */
using JalreDex.Controle.Controladores;
using JalreDex.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Criadores
{
    public class CriadorControladorFrmTermoRegistroReceituarioOptico
    {
        public static IControladorFrmTermoRegistroReceituarioOptico Crie(ITela tela)
        {
            return new ControladorFrmTermoRegistroReceituarioOptico(tela);
        }
    }
}
