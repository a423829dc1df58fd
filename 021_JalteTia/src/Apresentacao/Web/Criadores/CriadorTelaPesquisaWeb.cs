/*
 * Declares a web search-screen creation strategy with no members.
 */
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace JalteTia.Apresentacao.Web.Criadores
{
    public class CriadorTelaPesquisaWeb : IEstrategiaCriacaoTelaPesquisa
    {
    }
}
