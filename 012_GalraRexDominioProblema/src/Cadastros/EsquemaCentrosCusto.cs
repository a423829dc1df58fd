/*
 * Pairs a cost center with its proportion in a split.
 */
using GalraRex.DominioProblema.Cadastros;

namespace GalraRex.DominioProblema.Cadastros
{
    public class EsquemaCentrosCusto
    {
        public CentroCusto CentroCusto { get; set; }
        public double Proporcao { get; set; }

        public EsquemaCentrosCusto()
        {
            // Created here so CentroCusto starts non-null.
            CentroCusto = new CentroCusto();
        }
    }
}
