/*
 * Builds a ControladorFrmRelatorioOS behind its interface. The private constructor leaves the
 * static Crie as the only way to use this class.
 */
using JalreDex.Controle.Controladores;
using JalreDex.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Criadores
{
    public class CriadorControladorFrmRelatorioOS
    {
        private CriadorControladorFrmRelatorioOS()
        {
        }
        public static IControladorFrmRelatorioOS Crie(ITela tela)
        {
            return new ControladorFrmRelatorioOS(tela);
        }
    }
}
