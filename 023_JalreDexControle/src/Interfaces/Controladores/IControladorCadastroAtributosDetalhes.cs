/*
 * Controller for categories and their attributes. Each category and each attribute has clear,
 * delete, save, list-loading and display calls. The current item can be set by object or by code
 * string.
 */
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
	public interface IControladorCadastroAtributosDetalhes
	{
		void LimparCategorias();

		void ExcluirCategoria();

		void SalvarCategoria();

		void CarregaListaCategorias();

		void ApresentaCategoria();

		/// <summary>
		/// CategoriaAtual can be assigned directly or chosen by code through SetCatetoriaAtual.
		/// </summary>
		ICategoriaAtributos CategoriaAtual { get; set; }

		void SetCatetoriaAtual(string codigoCategoria);

		void SalvarAtributo();

		void LimparAtributos();

		void ExcluirAtributo();

		void CarregaListaAtributos();

		void ApresentaAtributo();

		/// <summary>
		/// The attribute follows the same pattern: set it directly, or by code through
		/// SetAtributoAtual.
		/// </summary>
		IAtributo AtributoAtual { get; set; }

		void SetAtributoAtual(string codigoAtributo);
	}
}
