/*
 * Serves the per-supplier and per-brand grid order reports. Each method creates an order facade
 * and passes the list of orders straight to the facade's matching report query. It returns that
 * data without changing it. The class keeps no state, so calls can be made in any order.
 */
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao.Relatorios
{
    public class ControladorRelatorioPedidosPorFornecedorPorGrade: IControladorRelatorioPedidosPorFornecedorPorGrade
    {
        public IList<IFornecedorRelatorio> ObtemFornecedoresDePedidos(IList<IPedido> listaPedidos)
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            return fachada.ObtenhaDadosRelatorioPedidosPorFornecedorPorGrade(listaPedidos);
        }

        public IList<IMarcaRelatorio> ObtemMarcasDePedidos(IList<IPedido> listaPedidos)
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            return fachada.ObtenhaDadosRelatorioPedidosPorMarcaPorGrade(listaPedidos);
        }
    }
}
