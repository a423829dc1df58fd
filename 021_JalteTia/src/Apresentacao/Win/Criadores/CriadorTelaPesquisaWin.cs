/*
 * Windows implementation of the search-screen creation strategy interface, with nothing beyond an
 * empty constructor.
 */
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace JalteTia.Apresentacao.Win.Criadores
{
    public class CriadorTelaPesquisaWin : IEstrategiaCriacaoTelaPesquisa
    {
        public CriadorTelaPesquisaWin()
        {

        }

    }
}
