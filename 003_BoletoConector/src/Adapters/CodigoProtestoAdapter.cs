/*
 * Pairs a protest code with its description; for example, "01" and "X" print as "01-X".
 */
namespace BoletoConector.Adapters
{
    public class CodigoProtestoAdapter
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }

        public override string ToString()
        {
            return Codigo + "-" + Descricao;
        }
    }
}
