/*
 * Remote product facade that reads products by string code, by search value and filter, by
 * ETipoProduto or all at once, and saves a whole list in one call.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaProduto
    {
        IList<IProduto> ObtenhaTodosProdutos();
        IProduto Consultar(string codigo);
        void Salve(IList<IProduto> listaProdutos);
        IList<IProduto> ObtenhaProdutos(string valor, EFiltrosPesquisa filtro);
        IList<IProduto> ObtenhaProdutosPeloTipo(ETipoProduto ETipoProduto);
    }
}
