/*
 * Read-only lookups for the sales-force back office, grouped by entity: configuration, devices,
 * teams, no-sale reasons, visit schedules, seller definitions, price lists, customers, products,
 * sellers, payment terms and the seller's user credential. Each method builds a fresh mapper and
 * returns its result unchanged, so no state carries from one call to the next. Most entity groups
 * share three entry points on the same mapper type: a fetch of one record by code, a generic query
 * driven by a ConsultaGenerica, and the list of DicionarioConsulta entries for that query.
 */
namespace ForcaDeVendas.FachadaPersistencia.Fachadas
{
    using System.Collections.Generic;

    using ForcaDeVendas.DominioProblema.Consultas;
    using ForcaDeVendas.DominioProblema.Entidades;
    using ForcaDeVendas.DominioProblema.Enumeradores;
    using ForcaDeVendas.DominioProblema.Mobilidade;
    using ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros;
    using ForcaDeVendas.FachadaPersistencia.Mapeadores.Recursos;

    using JalteTia.Seguranca.Interfaces;

    /// <summary>
    /// The class has no fields, so an instance carries nothing between calls and any instance
    /// behaves the same as another.
    /// </summary>
    public class FachadaConsultaGenerica
    {
        #region Configuracao

        /// <summary>
        /// The argument goes to ObterConfiguracaoPorEmpresa, so despite its name codigo is matched
        /// as a company code, not as a configuration code.
        /// </summary>
        public Configuracao ObterConfiguracao(long codigo)
        {
            return new MapeadorConfiguracao().ObterConfiguracaoPorEmpresa(codigo);
        }

        /// <summary>
        /// Narrows the configuration lookup with a seller code as well as the company code; both go
        /// to the mapper unchanged and in this order.
        /// </summary>
        public Configuracao ObterConfiguracaoPorEmpresaEDefinicaoVendedor(long codigoEmpresa, long codigoVendedor)
        {
            return new MapeadorConfiguracao().ObterConfiguracaoPorEmpresaEDefinicaoVendedor(
                codigoEmpresa,
                codigoVendedor);
        }

        /// <summary>
        /// The whole Empresa object is handed to the mapper, which decides what counts as a change
        /// in configuration data.
        /// </summary>
        public bool HouveAlteracoesDadosConfiguracao(Empresa objeto)
        {
            return new MapeadorConfiguracao().HouveAlteracoesDadosConfiguracao(objeto);
        }

        #endregion

        #region CadAparelho

        public Aparelho ObterCadAparelho(long codigo)
        {
            return new MapeadorAparelho().ObterRegistro(codigo);
        }

        /// <summary>
        /// The ConsultaGenerica is passed through untouched; the entries from
        /// ObtenhaCamposConsultaGenericaAparelho come from the same mapper type.
        /// </summary>
        public List<Aparelho> EfetuaConsultaGenericaAparelho(ConsultaGenerica parametros)
        {
            return new MapeadorAparelho().EfetuaConsultaGenerica(parametros);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaAparelho()
        {
            return new MapeadorAparelho().ObtenhaCamposConsultaGenerica();
        }

        /// <summary>
        /// The lookup is by authentication key string rather than by numeric code; the parameter
        /// keeps its spelling as declared.
        /// </summary>
        public Aparelho LocalizePorChaveAutenticacao(string chaveAutenticao)
        {
            return new MapeadorAparelho().LocalizePorChaveAutenticacao(chaveAutenticao);

        }

        #endregion

        #region CadEquipe

        public Equipe ObterCadEquipe(long codigo)
        {
            return new MapeadorEquipe().ObterRegistro(codigo);
        }

        public List<Equipe> EfetuaConsultaGenericaEquipe(ConsultaGenerica parametros)
        {
            return new MapeadorEquipe().EfetuaConsultaGenerica(parametros);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaEquipe()
        {
            return new MapeadorEquipe().ObtenhaCamposConsultaGenerica();
        }

        /// <summary>
        /// The argument is a seller code, not a team code, so this returns the team found for that
        /// seller.
        /// </summary>
        public Equipe ObtenhaEquipeVendedor(long codigoVendedor)
        {
            return new MapeadorEquipe().ObtenhaEquipeVendedor(codigoVendedor);
        }

        #endregion

        #region CadMotivoNaoVenda

        public MotivoNaoVenda ObterCadMotivoNaoVenda(long codigo)
        {
            return new MapeadorMotivoNaoVenda().ObterRegistro(codigo);
        }

        public List<MotivoNaoVenda> EfetuaConsultaGenericaMotivoNaoVenda(ConsultaGenerica parametros)
        {
            return new MapeadorMotivoNaoVenda().EfetuaConsultaGenerica(parametros);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaMotivoNaoVenda()
        {
            return new MapeadorMotivoNaoVenda().ObtenhaCamposConsultaGenerica();
        }

        /// <summary>
        /// Unlike the generic query, this takes no filter and returns whatever list the mapper
        /// builds for all no-sale reasons.
        /// </summary>
        public List<MotivoNaoVenda> ObterTodosMotivosNaoVenda()
        {
            return new MapeadorMotivoNaoVenda().ObterTodosMotivosNaoVenda();
        }

        #endregion

        #region AgendaVisitas

        public AgendaVisita ObterAgenda(long codigo)
        {
            return new MapeadorAgendaVisita().ObterRegistro(codigo);
        }

        public List<AgendaVisita> EfetuaConsultaGenericaAgendaVisita(ConsultaGenerica parametros)
        {
            return new MapeadorAgendaVisita().EfetuaConsultaGenerica(parametros);
        }

        /// <summary>
        /// Filters visit schedules by seller code only; ObterAgenda above fetches one schedule by
        /// its own code.
        /// </summary>
        public List<AgendaVisita> ObtenhaAgendaVisitasPorVendedor(long codigoVendedor)
        {
            return new MapeadorAgendaVisita().ObtenhaAgendaVisitasPorVendedor(codigoVendedor);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaAgendaVisita()
        {
            return new MapeadorAgendaVisita().ObtenhaCamposConsultaGenerica();
        }

        #endregion

        #region DefinicaoVendedor

        public DefinicaoVendedor ObterDefinicaoVendedor(long codigo)
        {
            return new MapeadorDefinicaoVendedor().ObterRegistro(codigo);
        }

        public List<DefinicaoVendedor> EfetuaConsultaGenericaDefinicaoVendedor(ConsultaGenerica parametros)
        {
            return new MapeadorDefinicaoVendedor().EfetuaConsultaGenerica(parametros);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaDefinicaoVendedor()
        {
            return new MapeadorDefinicaoVendedor().ObtenhaCamposConsultaGenerica();
        }

        #endregion

        #region ListaPreco
        /// <summary>
        /// MapeadorListaPreco also serves ObterObterListasDePreco further down, in a separate
        /// region.
        /// </summary>
        public ListaPreco ObterListaPreco(long codigo)
        {
            return new MapeadorListaPreco().ObterRegistro(codigo);
        }

        public List<ListaPreco> EfetuaConsultaGenericaListaPreco(ConsultaGenerica parametros)
        {
            return new MapeadorListaPreco().EfetuaConsultaGenerica(parametros);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaListaPreco()
        {
            return new MapeadorListaPreco().ObtenhaCamposConsultaGenerica();
        }

        #endregion
        #region Cliente
        public Cliente ObterCadCliente(long codigo)
        {
            return new MapeadorCliente().ObterRegistro(codigo);
        }

        /// <summary>
        /// Returns the mobility type ClienteMbl, though it goes through the back-office
        /// MapeadorCliente; ObterCadCliente returns the Cliente entity by numeric code instead.
        /// </summary>
        public ClienteMbl LocalizeClienteMobilidadePorCpfOuCnpj(string cpfOuCnpj)
        {
            return new MapeadorCliente().LocalizeClienteMobilidadePorCpfOuCnpj(cpfOuCnpj);
        }

        public List<Cliente> EfetuaConsultaGenericaCliente(ConsultaGenerica parametros)
        {
            return new MapeadorCliente().EfetuaConsultaGenerica(parametros);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaCliente()
        {
            return new MapeadorCliente().ObtenhaCamposConsultaGenerica();
        }

        #endregion

        #region Produto
        /// <summary>
        /// Products are keyed by a string code, and the mapper is called through ObterProduto
        /// rather than ObterRegistro as for the long-keyed entities.
        /// </summary>
        public Produto ObterProduto(string codigo)
        {
            return new MapeadorProduto().ObterProduto(codigo);
        }

        public List<Produto> EfetuaConsultaGenericaProduto(ConsultaGenerica parametros)
        {
            return new MapeadorProduto().EfetuaConsultaGenerica(parametros);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaProduto()
        {
            return new MapeadorProduto().ObtenhaCamposConsultaGenerica();
        }
        #endregion
        #region Vendedor
        public Vendedor ObterVendedor(long codigo)
        {
            return new MapeadorVendedor().ObterRegistro(codigo);
        }

        /// <summary>
        /// Fetches the seller through a separate mapper query from ObterVendedor, keyed by the same
        /// kind of seller code.
        /// </summary>
        public Vendedor LocalizeVendedorComDadosDeAutenticacao(long codigoVendedor)
        {
            return new MapeadorVendedor().LocalizeVendedorComDadosDeAutenticacao(codigoVendedor);
        }
        /// <summary>
        /// The flag is forwarded as is to ObtenhaVendedores; how true and false filter the sellers
        /// is decided by the mapper.
        /// </summary>
        public List<Vendedor> ObterVendedores(bool Lider)
        {
            return new MapeadorVendedor().ObtenhaVendedores(Lider);
        }

        /// <summary>
        /// The flag goes straight to the mapper query of the same name.
        /// </summary>
        public List<Vendedor> ObterVendedoresAssociadosComAparelho(bool somenteSemDefinicao)
        {
            return new MapeadorVendedor().ObterVendedoresAssociadosComAparelho(somenteSemDefinicao);
        }
        #endregion

        #region CondicaoPagamento
        public List<CondicaoPagamento> ObterCondicoesDePagamento()
        {
            return new MapeadorCondicaoPagamento().ObterCondicoesDePagamento();
        }
        #endregion

        #region Listas de preco

        /// <summary>
        /// Takes no filter, unlike ObterListaPreco and the generic price-list query, which use the
        /// same mapper type.
        /// </summary>
        public List<ListaPreco> ObterObterListasDePreco()
        {
            return new MapeadorListaPreco().ObterObterListasDePreco();
        }

        #endregion

        #region Usuario
        /// <summary>
        /// The credential comes from the seller-definition mapper as an ICredencial from the
        /// JalteTia security interfaces, not from the seller mapper.
        /// </summary>
        public ICredencial ObtenhaUsuarioVendedor(Vendedor vendedor)
        {
            return new MapeadorDefinicaoVendedor().ObtenhaUsuarioVendedor(vendedor);
        }

        #endregion

        /// <summary>
        /// Also served by MapeadorDefinicaoVendedor, with no key argument, so which definition is
        /// the default is decided there.
        /// </summary>
        public DefinicaoVendedor ObtenhaDefinicaoPadrao()
        {
            return new MapeadorDefinicaoVendedor().ObtenhaDefinicaoPadrao();
        }
    }
}
