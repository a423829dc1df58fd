/*
 * Pairs a numeric Codigo with the text Conta. Both are plain properties with no checks.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Financeiro
{
    public class PlanoConta : IPlanoConta
    {
        #region IPlanoConta Members

        public string Conta { get; set; }
        public long Codigo { get; set; }

        #endregion
    }
}
