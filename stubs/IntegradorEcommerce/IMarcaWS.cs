// Stand-in for IntegradorEcommerce.Interfaces.IMarcaWS and IntegradorEcommerce.Implementacao.MarcaWS
// of the e-commerce integration client: a brand as sent to the store, with its product codes.
namespace IntegradorEcommerce.Interfaces
{
    public interface IMarcaWS
    {
        string Codigo { get; set; }
        string Nome { get; set; }
        string Logomarca { get; set; }
        bool Status { get; set; }
        long?[] Produtos { get; set; }
    }
}

namespace IntegradorEcommerce.Implementacao
{
    using IntegradorEcommerce.Interfaces;

    public class MarcaWS : IMarcaWS
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string Logomarca { get; set; }
        public bool Status { get; set; }
        public long?[] Produtos { get; set; }
    }
}
