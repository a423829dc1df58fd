/*
 * Returns a new ControladorLancamentoAutomatico behind its interface on each call, with no
 * arguments and no shared state.
 */
using GalraRex.Controle.Controladores.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorLancamentoAutomatico
    {
        public static IControladorLancamentoAutomatico CrieControladorLancamentoAutomatico()
        {
            return new ControladorLancamentoAutomatico();
        }
    }
}
