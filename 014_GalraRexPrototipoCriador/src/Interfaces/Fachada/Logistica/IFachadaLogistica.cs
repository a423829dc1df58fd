/*
 * Remote contract covering product categories (save, update, delete, fetch, list, products of a
 * category, bulk association update), CNAE service codes (fetch, list, insert, remove by code,
 * update), and lookups of product groups and barcodes.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica
{
    using System.Collections.Generic;
    using DominioProblema.Logistica;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;

    [ObjetoRemoto]
    public interface IFachadaLogistica : IObjetoRemoto
    {
        ICategoriaProduto SalvarcategoriaProduto(ICategoriaProduto categoria);
        ICategoriaProduto AtualizarcategoriaProduto(ICategoriaProduto categoria);
        bool ExcluircategoriaProduto(ICategoriaProduto categoria);
        ICategoriaProduto Obtenhacategoria(long codigo);
        IList<ICategoriaProduto> Obtenhacategorias();
        IList<DominioProblema.IProduto> ObtenhaProdutosCategoria(ICategoriaProduto categoria);
        /// <summary>
        /// Takes the whole category list in one call and returns nothing.
        /// </summary>
        void AtualizarAssociacoescategoriasProdutos(IList<ICategoriaProduto> categorias);      

        ICnaeServico ObtenhaCnaeServico(long codigo);
        IList<ICnaeServico> ObtenhaTodosCnaeServico();
        long InsiraCnaeServico(ICnaeServico cnaeServico);
        void ElimineCnaeServico(long codigo);
        void AtualizeCnaeServico(ICnaeServico cnaeServico);
        IGrupoProduto ConsultarGrupoProduto(IGrupoProduto grupo);
        /// <summary>
        /// Both barcode lookups take a barcode object as the query; this one returns a list, the
        /// next returns a single barcode for balance use.
        /// </summary>
        IList<DominioProblema.ICodigoBarras> RetornaListaCodigoBarras(DominioProblema.ICodigoBarras codigoBarras);
        DominioProblema.ICodigoBarras RetornaCodigoBarrasBalanco(DominioProblema.ICodigoBarras codigoBarras);
    }
}
