/*
 * Records a stock movement at one storage address: company and address codes, product code as
 * text, movement type, item code and two quantities.
 */
namespace GalraRex.DominioProblema.Movimentacao {
    using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;

    public class EnderecoEstoqueMovimentacao : IEnderecoEstoqueMovimentacao {
        public long Codigo { get; set; }
        public long Empresa { get; set; }
        public string Produto { get; set; }
        public long EnderecoEstoque { get; set; }
        public string DescricaoEndereco { get; set; }
        public string TipoMovimento { get; set; }
        public long CodigoItem { get; set; }
        public double Quantidade { get; set; }
        /// <summary>
        /// Stored beside Quantidade; the class never derives one from the other.
        /// </summary>
        public double QuantidadeAlterada { get; set; }
    }
}
