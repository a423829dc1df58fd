/*
 * Declares two extractors that take the same list of IPedido: one yields IFornecedorRelatorio
 * entries and the other IMarcaRelatorio entries, so a caller can pass one list to both.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao.Relatorios
{
    public interface IControladorRelatorioPedidosPorFornecedorPorGrade
    {
        IList<IFornecedorRelatorio> ObtemFornecedoresDePedidos(IList<IPedido> listaPedidos);

        IList<IMarcaRelatorio> ObtemMarcasDePedidos(IList<IPedido> listaPedidos);
    }
}
