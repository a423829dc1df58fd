/*
 * Remote contract extending IFachadaProduto for grid products: fetch one by string code or many by
 * filter, optionally including inactive ones, plus colors and boxes by code or as full lists, and
 * basic product data.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica
{
    using System.Collections.Generic;
    using DominioProblema.Logistica;
    using DominioProblema.Tributacao;
    using DradaRix.PrototipoCriador.Uteis.Enumeradores;
    using JalteTia.Anotadores.Distribuicao;

    [ObjetoRemoto]
    public interface IFachadaProdutoGrade : IFachadaProduto
    {
        IProdutoGrade ObtenhaProdutoGrade(string codigo);
        IList<IProdutoGrade> ObtenhaProdutosGrade(string valor, EFiltrosPesquisa filtro, bool buscarInativos);
        ICor ObtenhaCor(long codigoCor);
        IList<ICor> ObtenhaCores(string codigoProduto);
        IList<ICaixa> ObtenhaTodasAsCaixas();
        IList<IProdutoGradeSimples> ObtenhaDadosBasicosDosProdutos();
        ICaixa ObtenhaCaixa(long codigo);
    }
}
