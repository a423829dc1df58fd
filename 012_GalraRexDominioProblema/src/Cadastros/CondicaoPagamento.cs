/*
 * Holds a payment condition as a code and description behind ICondicaoPagamento.
 */
namespace GalraRex.DominioProblema.Cadastros
{
    public class CondicaoPagamento : ICondicaoPagamento
    {
        public long Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
