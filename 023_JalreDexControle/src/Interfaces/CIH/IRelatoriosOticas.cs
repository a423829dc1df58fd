/*
 * Contract for a store report screen: it reads an emission date filter, a sale filter type, and a
 * number and series.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.Controle.Interfaces.CIH
{
	public interface IRelatoriosOticas
	{
		/// <summary>
		/// excluirMascara chooses whether the date is returned with or without its mask characters.
		/// </summary>
		string ValorFiltroDataEmissao(bool excluirMascara);
		EFiltrosPesquisa TipoFiltroVenda();

		string Numero { get; set; }
		string Serie { get; set; }

        /// <summary>
        /// Receives the company through a method, then the report screen is shown by
        /// ApresentarTelaRelatorio.
        /// </summary>
        void SetDTOEmpresa_VB6(IEmpresa empresa);
		void ApresentarTelaRelatorio();
	}
}
