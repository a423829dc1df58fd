/*
 * Declares data for stock-by-seller reports. Both methods filter by an IFuncionario seller, an
 * IFabricante brand and an IFornecedor supplier. The first returns
 * IVendedorRelatorioEstoquePorVendedor rows from those three alone. The second also takes a list
 * of IPedido and returns IDadosVendedorRelatorioEstoque rows. It declares neither the ObjetoRemoto
 * attribute nor the IObjetoRemoto base.
 */
using System.Collections.Generic;
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Papel
{
    public interface IFachadaRelVendedorRepresentacao
    {
        IList<IVendedorRelatorioEstoquePorVendedor> ObterDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor);
        IList<IDadosVendedorRelatorioEstoque> ObtenhaDadosRelatorioEstoquePorVendedor(IFuncionario vendedor, IFabricante marca, IFornecedor fornecedor, IList<IPedido> listaPedidos);
    }
}
