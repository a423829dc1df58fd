using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.DTO
{
    /// <summary>
    /// Esta classe é responsável por trafegar as informalções do titulo que são utilizadas para impressão do pedido
    /// </summary>
    public partial class DTOParcelamentoPedido : IDTOParcelamentoPedido
    {
        /// <summary>
        /// Identificador da parcela atualmente lançada
        /// </summary>
        /// <value>The codigo.</value>
        public string Codigo { get; set; }

        /// <summary>
        /// Data estimada do vencimento
        /// </summary>
        /// <value>The data vencimento.</value>
        public string DataVencimento { get; set; }

        /// <summary>
        /// Valor a cobrar
        /// </summary>
        /// <value>The valor cobrado.</value>
        public double ValorCobrado { get; set; }
    }
}
