/*
 * Forwards stock-by-seller report queries to a relatorio facade that is created anew on each call.
 * The seller, brand and supplier filters are passed unchanged, and the facade's result is returned
 * as it is.
 */
using GalraRex.Controle.Interfaces.Controladores.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using System.Collections.Generic;

namespace GalraRex.Controle.Controladores.Estoque
{
    public class ControladorEstoquePorVendedor : IControladorEstoquePorVendedor
    {
        public IList<IVendedorRelatorioEstoquePorVendedor> ObterDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor)
        {
            IFachadaRelVendedorRepresentacao fachadaRelEstoque = CriadorFachadaEstoque.CriadorMapeadorRelVendedorRepresentacao();
            return fachadaRelEstoque.ObterDadosRelatorioEstoquePorVendedor(vendedor, marca, fornecedor);
        }

        /// <summary>
        /// This overload also passes a list of orders; it returns a different row type and calls
        /// the facade's ObtenhaDados method rather than ObterDados.
        /// </summary>
        public IList<IDadosVendedorRelatorioEstoque> ObterDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor, IList<IPedido> listaPedidos)
        {
            IFachadaRelVendedorRepresentacao fachadaRelEstoque = CriadorFachadaEstoque.CriadorMapeadorRelVendedorRepresentacao();

            return fachadaRelEstoque.ObtenhaDadosRelatorioEstoquePorVendedor(vendedor, marca, fornecedor, listaPedidos);
        }
    }
}
