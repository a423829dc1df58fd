/*
 * Describes a billing carteira by number, code and description; for example, 17 and "X" print as
 * "17-X".
 */
namespace BoletoConector.Adapters
{
    public class CarteiraAdapter
    {
        public int Numero { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }

        public override string ToString()
        {
            return Numero + "-" + Descricao;
        }
    }
}
