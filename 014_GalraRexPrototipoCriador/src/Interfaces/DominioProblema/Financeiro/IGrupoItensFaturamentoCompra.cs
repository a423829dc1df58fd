using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro {

    /// <summary>
    /// Define as ações comuns utilizadas em grupo de itens para pedido de compra
    /// </summary>
    public interface IGrupoItensFaturamentoCompra : IGrupoItensFaturamento {
        /// <summary>
        /// Purchase groups are grouped by supplier; read-only.
        /// </summary>
        IFornecedor Fornecedor { get; }
    }
}
