/*
 * Splash screen contract on ITela that a caller shows with Apresentar and dismisses with Fechar.
 */
using JalteTia.Apresentacao.Interfaces;



namespace GalraRex.Controle.Interfaces.CIH.ManutencaoImpostos
{
    public interface ITelaSplash :
        ITela
    {
        void Apresentar();
        void Fechar();
    }
}
