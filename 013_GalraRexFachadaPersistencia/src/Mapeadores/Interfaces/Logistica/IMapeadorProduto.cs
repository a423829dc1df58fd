using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.DominioProblema.Logistica;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    /// <summary>
    /// Descrição:  Interface de mapeador do produto que disponibiliza os métodos para interação com a base de dados
    /// </summary>
    public interface IMapeadorProduto
    {
        /// <summary>
        /// Buscar Produto.
        /// </summary>
        /// <param name="codigo">Código do produto que devera ser localizado</param>
        /// <returns>Produto com todos os dados</returns>
        IProduto Consultar(string codigo);
        /// <summary>
        /// Descrição: Obtém Todos os produtos da base de dados.
        /// </summary>
        /// <returns>Lista com os Produtos</returns>
        IList<IProduto> ObtenhaTodos();
        /// <summary>
        /// Salvar os produtos em uma lista informada, nesta rotina e realizado o incremento caso os produtos não estajam cadastrados 
        /// ou realiza o UPDATE caso eles estajam cadastrados
        /// </summary>
        /// <param name="salvar">Lista de produtos que serão salvos no banco de dados</param>
        void Salve(IList<IProduto> salvar);
        /// <summary>
        /// Descrição: Cria uma lista de produtos com determinado parametro informado.
        /// </summary>
        /// <param name="valor">Valor referente a descrição ou código de pedido de produto</param>
        /// <param name="filtro">O filtro de busca informado pelo usuário</param>
        /// <returns>Retorna uma lista com os produtos</returns>
        IList<IProduto> ObtenhaProdutos(string valor, EFiltrosPesquisa filtro);

        /// <summary>
        /// Descrição: Método responsável por obter produtos por tipo da base de dados.
        /// </summary>
        /// <param name="ETipoProduto">Valor contendo o tipo de produto</param>
        /// <returns>Lista dos produtos pelo tipo informado</returns>
        IList<IProduto> ObtenhaProdutosPeloTipo(ETipoProduto ETipoProduto);


        /// <summary>
        /// Loads the kit for the product code, returning a concrete ProdutoKit rather than an
        /// interface.
        /// </summary>
        ProdutoKit ObterProdutoKit(string CodigoProduto);
    }
}
