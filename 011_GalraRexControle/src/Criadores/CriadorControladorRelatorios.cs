/*
 * Collects factories for report controllers and report adapters, and each static method constructs
 * a new object per call. Several methods build the same concrete types, with the same arguments,
 * as CriadorControladorRelatorioPedidos and
 * CriadorControladorRelatorioPedidosPorFornecedorPorGrade, so either factory yields equivalent
 * objects.
 */
using GalraRex.Controle.Controladores.Estoque;
using GalraRex.Controle.Controladores.Movimentacao.Representacao.Relatorios;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Estoque.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System.Collections.Generic;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorRelatorios
    {
        public static IControladorEstoquePorVendedor CrieControladorEstoquePorVendedor()
        {
            return new ControladorEstoquePorVendedor();
        }

        public static IControladorRelatorioPedidosPorFornecedorPorGrade CrieControladorRelatorioPedidosPorFornecedorPorGrade()
        {
            return new ControladorRelatorioPedidosPorFornecedorPorGrade();
        }

        /// <summary>
        /// Passes relatorio, pedidos and fornecedor unchanged to the ControladorRelatorioPedidos
        /// constructor.
        /// </summary>
        public static IControladorRelatorioPedidos CriadorControladorRelatorioPedidos(IRelatorioPedidos relatorio, IList<IPedido> pedidos, IFornecedor fornecedor)
        {
            return new ControladorRelatorioPedidos(relatorio, pedidos, fornecedor);
        }

        public static AdaptadorGrupoItensPedidoParaRelatorioPedido CrieAdaptadorGrupoItensFornecedor(IGrupoItensPedidoFornecedor grupoItens)
        {
            return new AdaptadorGrupoItensPedidoParaRelatorioPedido(grupoItens);
        }

        public static AdaptadorItemPedidoParaRelatorioPedido CrieAdaptadorItemPedido(IItemPedido item)
        {
            return new AdaptadorItemPedidoParaRelatorioPedido(item);
        }

        public static IControladorRelatorioEstoque CriarControladorRelatorioEstoque(ITelaControladorRelatorioEstoque tela)
        {
            // The partially qualified name resolves from the enclosing GalraRex.Controle namespace
            // to GalraRex.Controle.Controladores.Estoque.Estoque. The using directive for
            // Controladores.Estoque does not bring the types of that nested namespace into scope.
            return new  Controladores.Estoque.Estoque.ControladorRelatorioEstoque(tela);
        }
    }
}
