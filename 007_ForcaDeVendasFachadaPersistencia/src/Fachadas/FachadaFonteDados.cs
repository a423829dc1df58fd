/*
 * Supplies the data sets sent out to the sales force's mobile side, most of them filtered by
 * seller code: customers, price lists and prices, products and barcodes, units, users, sellers,
 * cities, movements, payment terms, receivables, lots and stock locations. It also answers counts
 * and company-wide settings such as licence totals and whether negative stock is allowed. Every
 * method creates a new MapeadorFonteDados and passes its arguments through unchanged, so the
 * filtering rules live in that mapper.
 */
namespace ForcaDeVendas.FachadaPersistencia.Fachadas
{
    using System.Collections.Generic;

    using ForcaDeVendas.DominioProblema.DTO;
    using ForcaDeVendas.DominioProblema.Entidades;
    using ForcaDeVendas.DominioProblema.Mobilidade;
    using ForcaDeVendas.FachadaPersistencia.Mapeadores;
    using JalteTia.Seguranca.Interfaces;

    using SabreMiddlewareMbl.PrototipoCriador.DominioProblema;

    /// <summary>
    /// The class has no fields; any instance can serve any call.
    /// </summary>
    public class FachadaFonteDados
    {
        #region ForcaVendasCliente
        /// <summary>
        /// dataSincronismo stays a string all the way to the mapper, which alone decides its format
        /// and how it limits the customers returned.
        /// </summary>
        public List<ClienteMbl> ObtenhaTodosClientesPorVendedor(long codigoVendedor, string dataSincronismo)
        {
            return new MapeadorFonteDados().ObtenhaTodosClientesPorVendedor(codigoVendedor, dataSincronismo);
        }

        #endregion
        #region ForcaVendasListaPreco
        public List<ListaPreco> ObtenhaListasPrecoPorVendedor(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaListasPrecoPorVendedor(codigoVendedor);
        }

        /// <summary>
        /// Returns the prices inside the lists, a separate query from
        /// ObtenhaListasPrecoPorVendedor, which returns the lists themselves.
        /// </summary>
        public List<PrecoLista> ObtenhaPrecoDasListasPorVendedor(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaPrecoDasListasPorVendedor(codigoVendedor);
        }
        #endregion
        #region ForcaVendasProduto
        public List<Produto> ObtenhaProdutosPorVendedor(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaProdutosPorVendedor(codigoVendedor);
        }

        public List<CodigoBarrasProduto> ObtenhaCodigoBarrasProdutoPorVendedor(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaCodigoBarrasProdutoPorVendedor(codigoVendedor);
        }
        #endregion
        #region ForcaVendasUnidade
        /// <summary>
        /// Takes no seller, unlike ObtenhaUnidadeSecundaria below, so every caller gets the same
        /// set of units.
        /// </summary>
        public List<Unidade> ObtenhaUnidades()
        {
            return new MapeadorFonteDados().ObtenhaUnidades();
        }

        public List<UnidadeSecundaria> ObtenhaUnidadeSecundaria(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaUnidadeSecundaria(codigoVendedor);
        }
        #endregion

        #region ForcaVendasUsuario
        /// <summary>
        /// Both a company code and a seller code select the users; the result is typed as
        /// ICredencial.
        /// </summary>
        public List<ICredencial> ObtenhaUsuarios(long codigoEmpresa, long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaUsuarios(codigoEmpresa, codigoVendedor);
        }
        #endregion
        #region ForcaVendasVendedor
        public List<Vendedor> ObtenhaVendedores(long codigoEmpresa, long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaVendedores(codigoEmpresa, codigoVendedor);
        }
        #endregion
        #region ForcaVendasCidade
        public List<Cidade> ObtenhaCidades()
        {
            return new MapeadorFonteDados().ObtenhaCidades();
        }

        /// <summary>
        /// Sits under the city region but returns movement history, filtered by seller and by the
        /// same string sync date as the customer query.
        /// </summary>
        public List<MovimentacaoMbl> ObtenhaHistoricoMovimentacoes(long codigoVendedor, string dataSincronismo)
        {
            return new MapeadorFonteDados().ObtenhaHistoricoMovimentacoes(codigoVendedor, dataSincronismo);
        }

        public List<Transportadora> ObtenhaTransportadoras()
        {
            return new MapeadorFonteDados().ObtenhaTransportadoras();
        }
        #endregion
        #region ForcaVendasCondicaoPagamento
        public List<CondicaoPagamento> ObtenhaCondicaoPagamentoPorVendedor(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaCondicaoPagamentoPorVendedor(codigoVendedor);
        }
        #endregion

        /// <summary>
        /// Filtered by sync date only; no seller code takes part.
        /// </summary>
        public List<GrupoCliente> ObtenhaGruposCliente(string dataSincronismo)
        {
            return new MapeadorFonteDados().ObtenhaGruposCliente(dataSincronismo);
        }

        public List<TituloReceber> ObtenhaTitulosReceber(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaTitulosReceber(codigoVendedor);
        }

        public List<PrecoCliente> ObtenhaPrecosCliente(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaPrecosCliente(codigoVendedor);
        }

        public List<Lote> ObtenhaLotes(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaLotes(codigoVendedor);
        }

        /// <summary>
        /// Takes a DTOProdutoEstoque instead of a seller code and still returns a list of products.
        /// </summary>
        public List<Produto> ObtenhaProdutoComEstoqueAtualizado(DTOProdutoEstoque dtoProduto)
        {
            return new MapeadorFonteDados().ObtenhaProdutoComEstoqueAtualizado(dtoProduto);
        }

        public List<EnderecoEstoque> ObtenhaEnderecosEstoque(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaEnderecosEstoque(codigoVendedor);
        }

        public List<EnderecoEstoqueSaldo> ObtenhaSaldoEnderecosEstoque(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaSaldoEnderecosEstoque(codigoVendedor);
        }

        public List<LigacaoListaPrecos> ObtenhaLigacaoListaPreco(long codigoVendedor)
        {
            return new MapeadorFonteDados().ObtenhaLigacaoListaPreco(codigoVendedor);
        }

        /// <summary>
        /// Returned as a count of type long; ObtenhaQuantidadeAparelhosAtivos gives the matching
        /// count of active devices.
        /// </summary>
        public long ObtenhaQuantidadeLicencasForcaDeVendas()
        {
            return new MapeadorFonteDados().ObtenhaQuantidadeLicencasForcaDeVendas();
        }

        public long ObtenhaQuantidadeAparelhosAtivos()
        {
            return new MapeadorFonteDados().ObtenhaQuantidadeAparelhosAtivos();
        }

        public DTODadosUltimaCompra ObtenhaDadosUltimaCompra(DTOConsultaDadosUltimaCompra dtoConsultaDadosUltimaCompra)
        {
            return new MapeadorFonteDados().ObtenhaDadosUltimaCompra(dtoConsultaDadosUltimaCompra);
        }

        /// <summary>
        /// A per-company setting, read through the same mapper as the data sets.
        /// </summary>
        public bool TrabalhaComEstoqueNegativo(long codigoEmpresa)
        {
            return new MapeadorFonteDados().TrabalhaComEstoqueNegativo(codigoEmpresa);
        }

        /// <summary>
        /// Products are keyed by a string code here, and the quantity comes back as double.
        /// </summary>
        public double ObtenhaQuantidadeNoEstoque(string codigoProduto)
        {
            return new MapeadorFonteDados().ObtenhaQuantidadeNoEstoque(codigoProduto);
        }

        /// <summary>
        /// Takes no argument, so the answer does not depend on company or seller at this level.
        /// </summary>
        public bool ImportarVendaDiretoParaFaturamento()
        {
            return new MapeadorFonteDados().ImportarVendaDiretoParaFaturamento();
        }

        public bool TrabalhaComSeparacaoMercadoria()
        {
            return new MapeadorFonteDados().TrabalhaComSeparacaoMercadoria();
        }
    }
}
