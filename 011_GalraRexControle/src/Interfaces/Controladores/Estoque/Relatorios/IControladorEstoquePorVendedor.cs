/*
 * Declares two overloads of ObterDadosRelatorioEstoquePorVendedor sharing the vendedor, marca and
 * fornecedor filters, with marca typed as IFabricante. Passing an extra IList<IPedido> selects the
 * second overload, which returns IDadosVendedorRelatorioEstoque rows instead of
 * IVendedorRelatorioEstoquePorVendedor.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.Estoque.Relatorios 
{
    public interface IControladorEstoquePorVendedor 
    {
        IList<IVendedorRelatorioEstoquePorVendedor> ObterDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, 
            IFabricante marca, IFornecedor fornecedor);

        IList<IDadosVendedorRelatorioEstoque> ObterDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, 
            IFabricante marca, IFornecedor fornecedor, IList<IPedido> listaPedidos);
    }
}
