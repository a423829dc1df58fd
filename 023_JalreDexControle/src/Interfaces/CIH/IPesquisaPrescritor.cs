/*
 * Describes a prescriber search screen, which returns the chosen IPrescritor, the filter text and
 * type, and its grid BindingSource.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;
using System.Windows.Forms;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IPesquisaPrescritor : IPesquisa, ITela
    {
        IPrescritor ObtemResultado();

        string ValorFiltro();
		EFiltrosPesquisa TipoFiltro();
		BindingSource ObtenhaGrade();
    }
}
