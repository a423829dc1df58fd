/*
 * Pairs a collection-mode code and description set only by the constructor. Both are private, so
 * ToString, for example "1-X", is the only way to read them.
 */
namespace BoletoConector.Adapters
{
    public class ModalidadeCobrancaAdapter
    {
        private short Codigo { get; set; }
        private string Descricao { get; set; }

        public ModalidadeCobrancaAdapter(short _codigo, string _descricao)
        {
            Codigo = _codigo;
            Descricao = _descricao;
        }

        public override string ToString()
        {
            return Codigo + "-" + Descricao;
        }
    }
}
