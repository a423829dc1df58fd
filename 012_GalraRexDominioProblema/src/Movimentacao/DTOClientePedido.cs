using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.DominioProblema.Movimentacao {
    /// <summary>
    /// Classe que representa um cliente que efetuou um pedido.
    /// </summary>
    public class DTOClientePedido : IDTOClientePedido {
        /// <summary>
        /// Propriedades da classe DTOClientePedido.
        /// </summary>
        public long Codigo { get; set; }
        public string CpfCnpj { get; set; }
        public string Nome { get; set; }
        public string InscricaoMunicipal { get; set; }
        public string Telefone { get; set; }
        public IDTOEnderecoPedido Endereco { get; set; }

        /// <summary>
        /// Construtor da classe DTOClientePedido.
        /// </summary>
        public DTOClientePedido() {
            // Endereco starts as an empty DTOEnderecoPedido, so it can be read without a null
            // check.
            Endereco = new DTOEnderecoPedido();
        }
    }
}
