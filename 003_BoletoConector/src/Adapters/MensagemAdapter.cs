/*
 * One slip message line with a reference text and an amount.
 */
namespace BoletoConector.Adapters
{
    public class MensagemAdapter
    {
        public string Mensagem { get; set; }
        public string Referencia { get; set; }
        public double Valor { get; set; }
    }
}
