/*
 * Declares the order-report queries. Most take a list of IPedido and return per-supplier,
 * per-pickup or per-brand summary rows. The others select by vendor, brand and supplier, or add
 * search criteria keyed by filter type. Each method returns its own row interface, so callers
 * choose the query by the report shape they need.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Relatorios
{
    public interface IMapeadorRelatoriosPedido
    {
        IList<IResumoFornecedor> ObtenhaResumosPorFornecedor(IList<IPedido> pedidos);
        IList<IColetaResumoFornecedor> ObtenhaResumosPorFornecedorPorColeta(IList<IPedido> pedidos);
        /// <summary>
        /// Criteria come as a dictionary keyed by EFiltrosPesquisa, so each filter kind can carry
        /// at most one ValoresPesquisa entry alongside the order list.
        /// </summary>
        IList<IOrdemColeta> ObtenhaOrdensColeta(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta);
        IList<IMarcaRelatorio> ObtenhaResumoPorMarcas(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor);
        IList<IFornecedorRelatorio> ObtenhaDadosRelatorioPedidosPorFornecedorPorGrade(IList<IPedido> pedidos);
        IList<IMarcaRelatorio> ObtenhaDadosRelatorioPedidosPorMarcaPorGrade(IList<IPedido> pedidos);
        /// <summary>
        /// Overloads ObtenhaResumoPorMarcas. This form takes orders plus criteria and returns
        /// IMarcaResumoPorMarca rather than IMarcaRelatorio, and the argument types decide which
        /// form is called.
        /// </summary>
        IList<IMarcaResumoPorMarca> ObtenhaResumoPorMarcas(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta);
    }
}
