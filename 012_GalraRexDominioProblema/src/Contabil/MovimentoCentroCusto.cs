/*
 * Holds one cost-centre share of a MovimentoContabilItem: a CentroCusto and its Valor.
 */
namespace GalraRex.DominioProblema.Contabil {
    using GalraRex.DominioProblema.Cadastros;

    public class MovimentoCentroCusto {
        public long Codigo { get; set; }
        public CentroCusto CentroCusto { get; set; }
        public double Valor { get; set; }

        public MovimentoCentroCusto() {
            // Starts non-null so its fields can be set directly.
            CentroCusto = new CentroCusto();
        }
    }
}
