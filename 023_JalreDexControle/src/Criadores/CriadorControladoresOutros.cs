/*
 * Creates a ControladorPainelControle or a ControladorPeriodoRegistroAviamento bound to the given
 * screen and returns it through its interface, with a new instance on each call.
 */
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Controladores;


namespace JalreDex.Controle.Criadores
{
    public class CriadorControladoresOutros
    {
        public static JalreDex.Controle.Interfaces.Controladores.IControladorPainelControle CrieCtrlPainelControle(ITela tela)
        {
            return new ControladorPainelControle(tela);
        }

        public static JalreDex.Controle.Interfaces.Controladores.IControladorPeriodoRegistroAviamento CrieCtrlPeriodoRegistroAviamento(ITela tela)
        {
            return new ControladorPeriodoRegistroAviamento(tela);
        }
    }
}
