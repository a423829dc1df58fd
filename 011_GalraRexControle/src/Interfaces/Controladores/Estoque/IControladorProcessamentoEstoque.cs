/*
 * Declares a stock processing controller: it marks and removes grid rows of any type, fetches
 * products or product groups by string code, sets their data, returns the company and runs
 * processing from a DtoProcessamentoEstoque.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Interfaces.Controladores.Estoque
{
    public interface IControladorProcessamentoEstoque
    {
        /// <summary>
        /// Generic in T with no constraint, so any row type compiles here; which types are accepted
        /// is decided only by the implementation.
        /// </summary>
        void ItemSelecionadoParaRemocao<T>(T itemselecionado);
        void RemoveItemGrid<T>(T item);
        IEmpresa ObtemEmpresa();
        void Processar(DtoProcessamentoEstoque dtoProcesEstoque);
        void ObtenhaItemGrid(string codigo);
        void ObtenhaItemGrupoGrid(string codigo);
        void SetDadosProdutos(IProduto item);
        void SetDadosGrupo(IGrupoProduto item);
    }
}
