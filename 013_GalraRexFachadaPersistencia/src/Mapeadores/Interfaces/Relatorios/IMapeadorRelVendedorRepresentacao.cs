/*
 * Declares the data sources for the stock-by-vendor report, each one taking a vendor
 * (IFuncionario), a brand (IFabricante) and a supplier (IFornecedor) as criteria.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Relatorios
{
    public interface IMapeadorRelVendedorRepresentacao
    {
        IList<IVendedorRelatorioEstoquePorVendedor> ObterDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor);
        /// <summary>
        /// Takes the same three criteria as ObterDadosRelatorioEstoquePorVendedor plus a list of
        /// orders, and returns IDadosVendedorRelatorioEstoque rows instead.
        /// </summary>
        IList<IDadosVendedorRelatorioEstoque> ObtenhaDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor, IList<IPedido> listaPedidos);
    }
}
