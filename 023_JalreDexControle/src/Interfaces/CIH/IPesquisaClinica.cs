/*
 * Describes a clinic search screen: it returns the chosen IClinica, the filter value and type, and
 * the grid's BindingSource.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
    /// <summary>
    /// IPesquisa already extends ITela, so naming ITela again changes nothing.
    /// </summary>
    public interface IPesquisaClinica : IPesquisa, ITela
    {
		IClinica ObtemResultado();
		string ValorFiltro();
		EFiltrosPesquisa TipoFiltro();
		BindingSource ObtenhaGrade();
    }
}
