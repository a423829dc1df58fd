using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Movimentacao;

namespace GalraRex.DominioProblema.DTO
{
    /// <summary>
    /// Esta classe é responsável por trafegar as informalções do item que são utilizadas para impressão do pedido
    /// </summary>
    public class DTOItemPedido : IDTOItemPedido
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Unidade { get; set; }
        public double Quantidade { get; set; }
        public double ValorUnitario { get; set; }
        public double ValorTotal { get; set; }
        public string Marca { get; set; }
        public EnderecoEstoque EnderecoEstoque { get; set; }
        /// <summary>
        /// The stock address is created empty, so printing code can read its fields without a null
        /// check.
        /// </summary>
        public DTOItemPedido()
        {
            EnderecoEstoque = new EnderecoEstoque();

        }


    }
}
