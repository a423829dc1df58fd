/*
 * Remote contract for the items of a stock balance: seed a balance with its products, query items
 * using search metadata, save one or many items, post a count to an item, and save barcode
 * imports.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque
{
    using System.Collections.Generic;
    using DominioProblema.Estoque;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;
    using Uteis.Utilitários;


    [ObjetoRemoto]
    public interface IFachadaItemBalanco : IObjetoRemoto
    {
        void IniciaProdutosBalanco(IBalancoEstoque balanco);
        IList<IItemBalanco> ObtemItensBalanco(MetaDadosPesquisa dadosPesquisa, IBalancoEstoque balanco);
        void SalvarItemBalanco(IList<IItemBalanco> listaitembalanco);
        void SalvarItemBalanco(IItemBalanco itemBalanco);
        void LancarContagem(IItemBalanco itemBalanco, IContagemItemBalanco contagemItemBalanco);
        void SalvarImportacaoCodigoBarras(IList<IItemBalanco> itemBalancos);
        /// <summary>
        /// Generic over the filter element type T, with no constraint placed on T.
        /// </summary>
        IList<IItemBalanco> ObtensItensPorCodigoProduto<T>(IList<T> filtros, IBalancoEstoque balanco);
    }
}
