/*
 * Puts several logistics persistence operations (product categories, CNAE services, product groups
 * and barcodes) behind the one IFachadaLogistica contract. Each public method gets the matching
 * mapper from CriadorMapeadoresLogistica through a private helper and passes its arguments and
 * result through unchanged. No mapper is stored in a field, so each call gets its mapper at that
 * moment and the facade carries no state between calls.
 */
using JalteTia.DominioProblema;
using JalteTia.Anotadores.DominioProblema;
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System.Collections.Generic;
using JalteTia.Anotadores.Criacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Distribuicao;
using System.Data.SqlClient;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Logisitica;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Fachadas.Logistica
{
    public class FachadaLogistica : ObjetoRemotoAbstrato, IFachadaLogistica
    {

        #region IFachadaCategoria Membros

        /// <summary>
        /// Saving and updating a category carry the Validar attribute, while deleting, reading and
        /// listing do not. The save returns whatever category object the mapper's Salvar gives
        /// back.
        /// </summary>
        [Validar]
        public ICategoriaProduto SalvarcategoriaProduto(ICategoriaProduto categoria)
        {
            return this.ObtenhaMapeadorcategoriaProduto().Salvar(categoria);
        }

        [Validar]
        public ICategoriaProduto AtualizarcategoriaProduto(ICategoriaProduto categoria)
        {
            return this.ObtenhaMapeadorcategoriaProduto().Alterar(categoria);
        }

        /// <summary>
        /// The whole category object is passed for deletion, not only its code, and the mapper's
        /// boolean result is returned as it is.
        /// </summary>
        public bool ExcluircategoriaProduto(ICategoriaProduto categoria)
        {
            return this.ObtenhaMapeadorcategoriaProduto().Excluir(categoria);
        }

        public ICategoriaProduto Obtenhacategoria(long codigo)
        {
            return this.ObtenhaMapeadorcategoriaProduto().Consultar(codigo);
        }

        public IList<ICategoriaProduto> Obtenhacategorias()
        {
            return this.ObtenhaMapeadorcategoriaProduto().ObtenhaTodoscategorias();
        }

        public IList<IProduto> ObtenhaProdutosCategoria(ICategoriaProduto categoria)
        {
            return this.ObtenhaMapeadorcategoriaProduto().ObtenhaProdutos(categoria);
        }

        /// <summary>
        /// The full list goes to the mapper in one call. The facade does not loop over it or check
        /// it for null or duplicates.
        /// </summary>
        public void AtualizarAssociacoescategoriasProdutos(IList<ICategoriaProduto> categorias)
        {
            this.ObtenhaMapeadorcategoriaProduto().AtualizarAssociacoescategoriaProdutos(categorias);
        }


        /// <summary>
        /// Every category member shares this instance helper and calls it again each time instead
        /// of reusing an earlier mapper.
        /// </summary>
        private GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica.IMapeadorCategoriaProduto ObtenhaMapeadorcategoriaProduto()
        {
            return CriadorMapeadoresLogistica.CrieMapeadorCategoriaProduto();
        }

        #endregion

        #region IFachadaCnaeServico Membros
        /// <summary>
        /// Obtem um cnaeServico
        /// </summary>
        public ICnaeServico ObtenhaCnaeServico(long codigo)
        {
            return GetMapeadorCnaeServico().Obtenha(codigo);
        }

        /// <summary>
        /// Obtem uma lista de cnaeServicos
        /// </summary>
        public IList<ICnaeServico> ObtenhaTodosCnaeServico()
        {
            return GetMapeadorCnaeServico().ObtenhaTodos();
        }

        /// <summary>
        /// Insere um cnaeServico
        /// </summary>
        public long InsiraCnaeServico(ICnaeServico cnaeServico)
        {
            // Returns the long produced by the mapper's Insira, unlike the update and delete
            // members, which return nothing.
            return GetMapeadorCnaeServico().Insira(cnaeServico);
        }

        /// <summary>
        /// Elimina um cnaeServico
        /// </summary>
        public void ElimineCnaeServico(long codigo)
        {
            // Deletion here takes only the code, whereas category deletion takes the whole object.
            GetMapeadorCnaeServico().Elimine(codigo);
        }

        /// <summary>
        /// Atualiza um cnaeServico
        /// </summary>
        public void AtualizeCnaeServico(ICnaeServico cnaeServico)
        {
            GetMapeadorCnaeServico().Atualize(cnaeServico);
        }

        /// <summary>
        /// Obtem o mapeador do CnaeServico
        /// </summary>
        private IMapeadorCnaeServico GetMapeadorCnaeServico()
        {
            return CriadorMapeadoresLogistica.CrieMapeadorCnaeServico();
        }

        #endregion

        #region IFachadaLogistica Membros

        public IGrupoProduto ConsultarGrupoProduto(IGrupoProduto grupo)
        {
            return ObtenhaMapeadorGrupoProduto().Consultar(grupo);
        }

        /// <summary>
        /// This helper is static because it uses no instance data, and the barcode helper below is
        /// static for the same reason.
        /// </summary>
        private static IMapeadorGrupoProduto ObtenhaMapeadorGrupoProduto()
        {
            return CriadorMapeadoresLogistica.CrieMapeadorGrupoProdutos();
        }

        #endregion

        #region IFachadaLogistica Membros

        /// <summary>
        /// Both barcode queries take a barcode object as their search input and pass it to the
        /// mapper untouched. One returns a list and the other a single match.
        /// </summary>
        public IList<ICodigoBarras> RetornaListaCodigoBarras(ICodigoBarras codigoBarras)
        {
            return MapeadorCodigoBarras().RetornaListaCodigoBarras(codigoBarras);
        }

        public ICodigoBarras RetornaCodigoBarrasBalanco(ICodigoBarras codigoBarras)
        {
            return MapeadorCodigoBarras().RetornaCodigoBarrasBalanco(codigoBarras);
        }

        private static IMapeadorCodigoBarras MapeadorCodigoBarras()
        {
            return CriadorMapeadoresLogistica.CrieMapeadorCodigoBarras();
        }
        #endregion
    }
}
