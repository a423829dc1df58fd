/*
 * Builds ControladorSimuladorMediaFinanceira with false as its second constructor argument.
 * CriadorControladorTela.CrieTelaSimuladorMediaFinanceira, by contrast, calls the one-argument
 * constructor.
 */
using GalraRex.Controle.Controladores.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladoresTela : CriadorAbstrato
    {
        public static IControladorSimuladorMediaFinanceira CrieControladorSimuladorMediaFinanceira(ITela tela)
        {
            return new ControladorSimuladorMediaFinanceira(tela, false);
        }
    }
}
