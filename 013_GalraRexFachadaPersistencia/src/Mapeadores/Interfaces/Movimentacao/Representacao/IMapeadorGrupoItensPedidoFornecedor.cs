using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao
{
    /// <summary>
    /// Extends the order-item groups with grouping by supplier and invoice.
    /// </summary>
    public interface IMapeadorGrupoItensPedidoFornecedor : IMapeadorGrupoItensPedido
    {
        /// <summary>
        /// Retorna todos os grupos por fornecedor em um pedido
        /// </summary>
        /// <param name="pedido">O pedido que irá obter os grupos</param>
        /// <returns>Lista dos grupos do pedido</returns>
        IList<IGrupoItensPedidoFornecedor> ObtenhaGruposItensPedidoPorFornecedorNotaFiscal(IPedido pedido);

        /// <summary>
        /// Retorna todos os grupos por fornecedor em um pedido
        /// </summary>
        /// <param name="pedido">O pedido que irá obter os grupos</param>
        /// <param name="fornecedor">O fornecedor que irá filtrar os grupos</param>
        /// <returns>Lista dos grupos do pedido</returns>
        IList<IGrupoItensPedidoFornecedor> ObtenhaGruposItensPedidoPorFornecedorNotaFiscal(IPedido pedido, IFornecedor fornecedor);
    }
}
