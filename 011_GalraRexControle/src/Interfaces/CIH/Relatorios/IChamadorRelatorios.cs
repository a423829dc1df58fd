/*
 * Declares one entry point per report, each returning void. Every method except
 * ExecuteRelatorioPedidosPorVendedor receives rows already loaded by the caller; most take an
 * IList<IPedido>, and eight of the eleven also take a dictionary of search criteria keyed by
 * EFiltrosPesquisa with ValoresPesquisa values. The parameter name for that dictionary varies
 * between criteriosDaConsulta, CriteriosDaConsulta and valoresPesquisas, but the type is the same
 * throughout.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.CIH.Relatorios
{
    public interface IChamadorRelatorios
    {
        /// <summary>
        /// The only report entry with no parameters at all.
        /// </summary>
        void ExecuteRelatorioPedidosPorVendedor();
        /// <summary>
        /// Receives supplier summary rows, a bool named exibirValMonetarios and the criteria
        /// dictionary.
        /// </summary>
        void ExecuteRelatorioResumoFornecedor(IList<IColetaResumoFornecedor> fornecedores, bool exibirValMonetarios,
           IDictionary<EFiltrosPesquisa, ValoresPesquisa> CriteriosDaConsulta);
        /// <summary>
        /// Receives rows grouped by marca plus the criteria dictionary, with no flag.
        /// </summary>
        void ExecuteRelatorioResumoPorMarca(IList<IMarcaResumoPorMarca> grupoMarcas, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta);
        /// <summary>
        /// Takes a mostrarPreco flag and a single IFornecedor in place of a criteria dictionary.
        /// </summary>
        void ExecuteRelatorioPedidos(IList<IPedido> pedidos, bool mostrarPreco, IFornecedor fornecedor);
        /// <summary>
        /// Takes only IOrdemColeta rows, with no flag or criteria.
        /// </summary>
        void ExecuteRelatorioOrdemColeta(IList<IOrdemColeta> ordemColetas);
        void ExecuteRelatorioPedidosFornecedorPorGrade(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta);
        void ExecuteRelatorioPedidosPorCliente(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta);
        /// <summary>
        /// Despite the ordem coleta name, this analytic variant is fed IPedido rows and criteria,
        /// not IOrdemColeta.
        /// </summary>
        void ExecuteRelatorioOrdemColetaAnalitico(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> valoresPesquisas);
        void ExecuteRelatorioPedidosClienteAnalitico(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> valoresPesquisas);
        void ExecuteRelatorioPedidosPorClienteSemCompra(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> valoresPesquisas);
        void ExecuteRelatorioTransferenciaDeItens(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> valoresPesquisas);
    }
}
