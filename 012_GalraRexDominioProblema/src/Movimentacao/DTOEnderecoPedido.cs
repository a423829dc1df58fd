using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    /// <summary>
    /// The customer's address printed on an order; city and state are plain text.
    /// </summary>
    public class DTOEnderecoPedido : IDTOEnderecoPedido
    {
        public Int64 Codigo { get; set; }
        public string Cep { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string CidadeNome { get; set; }
        public string CidadeUf { get; set; }
        public string Complemento { get; set; }
    }
}
