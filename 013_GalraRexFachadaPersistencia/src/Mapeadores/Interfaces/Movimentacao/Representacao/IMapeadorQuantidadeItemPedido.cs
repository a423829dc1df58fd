/*
 * Declares save, read and delete of per-item order quantities. Deletion works by item, by whole
 * order id, or for eliminated quantities of an order, optionally given the removed items.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao
{
    public interface IMapeadorQuantidadeItemPedido
    {
        bool SalvarQuantidades(IItemPedido item);

        void ExcluirQuantidades(IItemPedido item);

        void ExcluirQuantidades(long idPedido);

        IList<IQuantidadeItemPedido> ObterQuantidades(long codigoItem);

        /// <summary>
        /// This overload takes the codes packed into one string rather than a single numeric item
        /// code.
        /// </summary>
        IList<IQuantidadeItemPedido> ObterQuantidades(string codigos);

        void ExcluirQuantidadesEliminadas(IPedido pedido);

        IList<IQuantidadeItemPedido> ObtenhaQuantidadesPadrao(IProdutoGrade produto, bool b);

        void ExcluirQuantidadesEliminadas(IPedido pedido, IList<IItemPedido> itensExcluidos);
    }
}
