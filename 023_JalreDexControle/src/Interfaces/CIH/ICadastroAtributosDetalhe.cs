using System.Collections.Generic;
using JalteTia.Apresentacao.Interfaces;
using System.Windows.Forms;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.Controle.Interfaces.CIH
{
    /// <summary>
    /// Screen contract for detail attributes, grouped by category, with a list for each level.
    /// </summary>
    public interface ICadastroAtributosDetalhe : ITela
    {
        #region Métodos para listas de categorias

        /// <summary>
        /// Retorna uma referência da ListBox que apresenta as categorias listadas
        /// </summary>
        /// <returns>Referência da ListBox que apresenta as categorias listados</returns>
        ListBox ListaCategorias();

        /// <summary>
        /// Preenche a lista ListaCategorias com itens do parâmetro fornecido
        /// </summary>
        /// <param name="lista">Lista de categorias a ser listada</param>
        void CarregueListaCategorias(IList<ICategoriaAtributos> lista);

        /// <summary>
        /// Pega ou define o código da categoria pesquisada
        /// </summary>
        long CodigoCategoria
        {
            // Code of the category currently searched, kept as a number rather than as field text.
            get; set;
        }

        /// <summary>
        /// Pega ou define a descrição da categoria pesquisada
        /// </summary>
        string DescricaoCategoria
        {
            get; set;
        }
        #endregion

        #region Métodos para lista de atributos

        /// <summary>
        /// Retorna uma referência da ListBox que apresenta os atributos listados
        /// </summary>
        /// <returns>Referência da ListBox que apresenta os atributos listados</returns>
        ListBox ListaAtributos();

        /// <summary>
        /// Preenche a lista ListaAtributos com itens do parâmetro fornecido
        /// </summary>
        /// <param name="lista">Lista de atributos a ser listada</param>
        void CarregueListaAtributos(IList<IAtributo> lista);

        /// <summary>
        /// Pega ou define o código do atributo pesquisado
        /// </summary>
        long CodigoAtributo
        {
            // Code of the attribute currently searched, separate from the category code above.
            get; set;
        }

        /// <summary>
        /// Pega ou define a descrição do atributo pesquisado
        /// </summary>
        string DescricaoAtributo
        {
            get; set;
        }

        /// <summary>
        /// Pega ou define o tipo do atributo pesquisado
        /// </summary>
        ETipoAtributo TipoAtributo
        {
            // Type of the attribute, held as an ETipoAtributo value.
            get; set;
        }
        #endregion

        #region Métodos Específicos da Tela

        /// <summary>
        /// Exibe os erros encontrados em relação ao preenchimento dos campos na tela
        /// </summary>
        /// <param name="inconsistencias"></param>
        void ExibaInconsistencias(IList<string> inconsistencias);

        #endregion
    }
}
