/*
 * Describes a traceability search screen filtered by sale number, series and date, which returns
 * the chosen IRastreabilidade.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Interfaces;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IPesquisaRastreabilidade : IPesquisa, ITela
    {
        IRastreabilidade ObtemResultado();

        BindingSource ObtenhaGrade();

		EFiltrosPesquisa TipoFiltro();

		/// <summary>
		/// The sale number, series and date are read as strings through methods.
		/// </summary>
		string NumeroVenda();
		string SerieVenda();
		string DataVenda();

		/// <summary>
		/// The company is passed in through this setter method, not through a property.
		/// </summary>
		void SetEmpresa_VB6(IEmpresa empresa);
    }
}
