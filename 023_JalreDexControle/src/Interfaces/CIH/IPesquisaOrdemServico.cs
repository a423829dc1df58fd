/*
 * Describes a service order search screen. Besides the filter text and type and the grid, it
 * exposes the company in use and an optional emission date range.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Windows.Forms;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IPesquisaOrdemServico : IPesquisa, ITela
    {
        IOrdemServico ObtemResultado();

        string ValorFiltro();

		EFiltrosPesquisa TipoFiltro();
		
		IEmpresa Empresa { get; }

		// Data de Emissão
		bool FiltroDataEmissao { get; set; }
		string DataEmissaoInicial { get; set; }
		string DataEmissaoFinal { get; set; }

		BindingSource ObtenhaGrade();
    }
}
