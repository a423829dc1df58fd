/*
 * Mutable holder for the two doubles valorIPI and valorBCIPI, set by the constructor and later
 * replaceable through ValorIpi and ValorBcipi.
 */
namespace SPED . PrototipoCriador . Uteis
{
    public class ValorItemE510
    {
        public ValorItemE510 ( double valorIPI , double valorBCIPI )
        {
            _valorIPI = valorIPI;
            _valorBCIPI = valorBCIPI;
        }
        private double _valorIPI ;
        private double _valorBCIPI ;

        public double ValorIpi { get { return _valorIPI ; } set { _valorIPI = value ; } }
        public double ValorBcipi { get { return _valorBCIPI ; } set { _valorBCIPI = value ; } }
    }
}
