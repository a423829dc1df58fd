/*
 * Creates a ControladorCheckListAceiteOrdemServico for the given screen and returns it only
 * through its interface.
 */
using JalreDex.Controle.Controladores;
using JalreDex.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Criadores
{
    public class CriadorControladorCheckListAceiteOrdemServico
    {
        public static IControladorCheckListAceiteOrdemServico Crie(ITela tela)
        {
            return new ControladorCheckListAceiteOrdemServico(tela);
        }
    }
}
