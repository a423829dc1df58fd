/*
 * Persists the customers created or edited on the mobile side and hands new ones back for
 * integration. ObtenhaClientesNovosMobile yields a data source of new customers; each item, once
 * handled, is passed to NotificarProcessamento, which marks it synchronised and saves it. The
 * other methods delegate to a new MapeadorClienteMbl per call.
 */
namespace ForcaDeVendas.FachadaPersistencia.Fachadas.Mobilidade
{
    using System.Collections.Generic;

    using ForcaDeVendas.DominioProblema.Entidades;
    using ForcaDeVendas.DominioProblema.Enumeradores;
    using ForcaDeVendas.DominioProblema.Interfaces;
    using ForcaDeVendas.DominioProblema.Mobilidade;
    using ForcaDeVendas.FachadaPersistencia.Mapeadores.Mobilidade;

    using JalteTia.DominioProblema;

    public class FachadaClienteMbl
    {
        #region ClienteMbl

        public Retorno CriarClienteMbl(ClienteMbl objeto)
        {
            return new MapeadorClienteMbl().Criar(objeto);
        }

        public Retorno EditarClienteMbl(ClienteMbl objeto)
        {
            return new MapeadorClienteMbl().Editar(objeto);
        }

        public Retorno DestruirClienteMbl(long codigo)
        {
            return new MapeadorClienteMbl().Destruir(codigo);
        }

        /// <summary>
        /// The tipoCodigo value tells the mapper which kind of code codigo holds; the seller code
        /// is passed alongside it.
        /// </summary>
        public ClienteMbl Localize(long codigo, long codigoVendedor, ETipoCodigo tipoCodigo)
        {
            return new MapeadorClienteMbl().Localize(codigo, codigoVendedor, tipoCodigo);
        }

        /// <summary>
        /// Looks up by a string code rather than the long used in Localize.
        /// </summary>
        public ClienteMbl LocalizeObjetoLazy(string codigo)
        {
            return new MapeadorClienteMbl().LocalizeObjetoLazy(codigo);
        }

        public IList<ClienteMbl> ObtenhaTodos(Vendedor objeto)
        {
            return new MapeadorClienteMbl().ObtenhaTodos(objeto);
        }

        public bool Insira(IList<ClienteMbl> objeto)
        {
            return new MapeadorClienteMbl().Insira(objeto);
        }

        public List<ClienteMbl> PesquiseClientePorNome(string nome)
        {
            return new MapeadorClienteMbl().PesquiseClientePorNome(nome);
        }

        /// <summary>
        /// Overload of Insira that takes a data source instead of a list and returns nothing,
        /// unlike the bool of the list version.
        /// </summary>
        public void Insira(IFonteDados<ClienteMbl> fonteDados)
        {
            new MapeadorClienteMbl().Insira(fonteDados);
        }

        /// <summary>
        /// The status must be set before Editar so the saved record carries Sincronizado; a null
        /// objeto or Item throws NullReferenceException, and the Retorno from Editar is discarded.
        /// </summary>
        public void NotificarProcessamento(IItemFonteDados<ClienteMbl> objeto)
        {
            objeto.Item.SituacaoIntegracao = ESituacaoIntegracao.Sincronizado;
            new MapeadorClienteMbl().Editar(objeto.Item);
        }

        public IFonteDados<ClienteMbl> ObtenhaClientesNovosMobile()
        {
            return new MapeadorClienteMbl().ObtenhaClientesNovosMobile();
        }

        public void LimparDados()
        {
        }

        #endregion
    }
}
