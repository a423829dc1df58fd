namespace GalraRex.DominioProblema.DTO {
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

    /// <summary>
    /// Representa um título de um parcelamento de pedido.
    /// </summary>
    public partial class DTOParcelamentoPedido : IDTOParcelamentoPedido {
        public string Titulo { get; set; }
        public string Vencimento { get; set; }
        /// <summary>
        /// Titulo and Vencimento are kept as text. Only Valor is numeric.
        /// </summary>
        public double Valor { get; set; }
    }
}
