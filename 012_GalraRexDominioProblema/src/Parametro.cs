/*
 * Holds the protest days and the interest, fine and discount rates as plain values.
 */
namespace GalraRex.DominioProblema
{
    public class Parametro
    {
        public int DiasProtesto { get; set; }

        public double Juros { get; set; }

        public double Multa { get; set; }

        public double Desconto { get; set; }

    }
}
