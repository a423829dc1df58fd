using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao
{
    /// <summary>
    /// Groups of order items split by billing state.
    /// </summary>
    public interface IMapeadorGrupoItensPedido
    {
        /// <summary>
        /// Retorna todos os grupos faturáveis do pedido passado por parâmetro
        /// </summary>
        /// <param name="pedido">O pedido em que irá obter os grupos faturáveis</param>
        /// <returns>Retorna uma lista de grupos faturáveis</returns>
        IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturaveis(IPedido pedido);

        /// <summary>
        /// Retorna todos os grupos faturados do pedido passado por parâmetro
        /// </summary>
        /// <param name="pedido">O pedido em que irá obter os grupos faturados</param>
        IList<IGrupoItensPedido> ObtenhaGruposItensPedidoFaturados(IPedido pedido);
    }
}
