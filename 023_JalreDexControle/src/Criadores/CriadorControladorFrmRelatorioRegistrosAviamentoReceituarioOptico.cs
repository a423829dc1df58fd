/*
 * Returns a new ControladorFrmRelatorioRegistrosAviamentoReceituarioOptico bound to the given
 * screen, typed as its interface so callers see only that contract.
 */
using JalreDex.Controle.Controladores;
using JalreDex.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Criadores
{
    public class CriadorControladorFrmRelatorioRegistrosAviamentoReceituarioOptico
    {
        public static IControladorFrmRelatorioRegistrosAviamentoReceituarioOptico Crie(ITela tela)
        {
            return new ControladorFrmRelatorioRegistrosAviamentoReceituarioOptico(tela);
        }
    }
}
