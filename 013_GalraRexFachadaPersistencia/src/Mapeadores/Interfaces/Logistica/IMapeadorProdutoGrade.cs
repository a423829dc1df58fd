using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;


namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    /// <summary>
    /// Query contract for grid products. The overloads with a flag control whether inactive
    /// products are included.
    /// </summary>
    public interface IMapeadorProdutoGrade
    {
        /// <summary>
        /// Obtém todos os produtos que possuem grade.
        /// </summary>
        /// <param name="valor">Valor que será aplicado ao filtro.</param>
        /// <param name="filtro">Filtro de pesquisa.</param>
        /// <param name="buscarInativos">Indica se deve buscar inativos ou não.</param>
        /// <returns>Produtos de grade filtrados por valor e filtro.</returns>
        IList<IProdutoGrade> ObtenhaProdutos(string valor, EFiltrosPesquisa filtro, bool buscarInativos);

        /// <summary>
        /// Obtém um produto de grade de acordo com seu codigo.
        /// </summary>
        /// <param name="codigo">Código do produto de grade a ser obtido.</param>
        /// <param name="trazerSeInativo">Indica se deve buscar produto de grade inativo.</param>
        /// <returns>Produto de grade obtido caso encontrado, caso contrário retorna null.</returns>
        IProdutoGrade ObtenhaProduto(string codigo,bool trazerSeInativo);

        /// <summary>
        /// Retorna uma lista de produtos com dados básicos para carregar tela de pesquisa de Grade.
        /// </summary>
        /// <returns>Lista de produtos.</returns>
        IList<IProdutoGradeSimples> ObtenhaDadosBasicosDosProdutos();

        /// <summary>
        /// Obtém um produto de grade de acordo com seu codigo.
        /// </summary>
        /// <param name="codigo">Código do produto de grade a ser obtido.</param>
        /// <returns>Produto de grade obtido caso encontrado, caso contrário retorna null.</returns>
        IProdutoGrade ObtenhaProduto(string codigo);
    }
}
