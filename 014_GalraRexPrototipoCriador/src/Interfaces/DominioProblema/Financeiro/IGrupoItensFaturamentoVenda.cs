using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro {

    /// <summary>
    /// Define as ações comuns utilizadas em grupo de itens para pedido de venda
    /// </summary>
    public interface IGrupoItensFaturamentoVenda : IGrupoItensFaturamento {
        /// <summary>
        /// Sales groups are grouped by customer; read-only.
        /// </summary>
        IClienteLegado Cliente { get; }
    }
}
