/*
 * Screen contract that reads and writes control values as strings, addressed by control name, and
 * sets the window icon.
 */
using JalteTia.Apresentacao.Interfaces;
using System.Drawing;

namespace JalteTia.Apresentacao.Dinamica.Intefaces
{
    public interface ITelaApresentacaoDinamica : ITela
    {
        string ObtenhaValorControle(string nomeControle);
        void AtribuaValorControle(string nomeControle, string valor);
        void DefinaIconeDaJanela(Icon icone);
    }
}
