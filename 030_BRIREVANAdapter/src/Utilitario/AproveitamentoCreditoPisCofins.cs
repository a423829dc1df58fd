/*
 * Holds PIS and COFINS credit bases and amounts split into four parts (bens, bens revenda,
 * transporte and energia), and its four methods add up each set. The totals are summed from the
 * properties on each call, so nothing is cached.
 */
namespace BRIREVAN.Adapter.Utilitario
{
    public class AproveitamentoCreditoPisCofins
    {
        #region Pis
        
        public double BCBensPis { get; set; }
        public double BCBensRevendaPis { get; set; }
        public double BCTransportePis { get; set; }
        public double BCEnergiaPis { get; set; }
        public double PisBens { get; set; }
        public double PisBensRevenda { get; set; }
        public double PisTransporte { get; set; }
        public double PisEnergia { get; set; }
        /// <summary>
        /// ObterTotalPis sums the four part amounts and never reads this property, so the two match
        /// only if the caller sets them to match.
        /// </summary>
        public double PisTotal { get; set; }

        #endregion

        #region Cofins
        public double BCBensCofins { get; set; }
        public double BCBensRevendaCofins { get; set; }
        public double BCTransporteCofins { get; set; }
        public double BCEnergiaCofins { get; set; }
        public double CofinsBens { get; set; }
        public double CofinsBensRevenda { get; set; }
        public double CofinsTransporte { get; set; }
        public double CofinsEnergia { get; set; }

        #endregion

        /// <summary>
        /// This value is not part of any of the four totals.
        /// </summary>
        public double ValorEnergia { get; set; }

        public double ObterTotalBCPis()
        {
            // For example, bases of 100, 50, 20 and 30 give 200.
            return BCBensPis + BCBensRevendaPis + BCTransportePis + BCEnergiaPis;
        }

        public double ObterTotalBCCofins()
        {
            return BCBensCofins + BCBensRevendaCofins + BCTransporteCofins + BCEnergiaCofins;
        }

        public double ObterTotalPis()
        {
            return PisBens + PisBensRevenda + PisTransporte + PisEnergia;
        }

        public double ObterTotalCofins()
        {
            return CofinsBens + CofinsBensRevenda + CofinsTransporte + CofinsEnergia;
        }
    }
}
