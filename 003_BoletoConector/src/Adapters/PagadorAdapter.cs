/*
 * Holds the payer's name, tax number, e-mail, person type and address; the constructor creates
 * Endereco so that it starts non-null.
 */
namespace BoletoConector.Adapters
{
    public class PagadorAdapter
    {
        public string Nome { get; set; }
        public string CpfCnpj { get; set; }
        public string Email { get; set; }
        public int TipoPessoa { get; set; }
        public EnderecoAdapter Endereco { get; set; }

        public PagadorAdapter()
        {
            Endereco = new EnderecoAdapter();
        }
    }
}
