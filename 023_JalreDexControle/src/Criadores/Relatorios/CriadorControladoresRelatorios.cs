/*
 * Builds a ControladorRelatorioOSLaboratorio for a report screen and returns it through its
 * interface.
 */
using JalreDex.Controle.Controladores.Relatorios;
using JalteTia.Apresentacao.Interfaces;
using JalreDex.Controle.Interfaces.CIH.Relatorios;

namespace JalreDex.Controle.Criadores.Relatorios
{
    public class CriadorControladoresRelatorios
    {

        public static JalreDex.Controle.Interfaces.Controladores.Relatorios.IControladorRelatorioOSLaboratorio CrieControladorRelatorioOSLaboratorio(IRelatorioOSLaboratorio tela)
        {
            // The report screen is cast to ITela, so the object passed in must implement both
            // interfaces.
            return new ControladorRelatorioOSLaboratorio((ITela)tela);
        }
    }
}
