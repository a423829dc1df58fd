/*
 * Holds a postal address as plain strings for payee and payer; every field is null until set.
 */
namespace BoletoConector.Adapters
{
    public class EnderecoAdapter
    {
        public string Cep { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string Uf { get; set; }
        public string Complemento { get; set; }
    }
}
