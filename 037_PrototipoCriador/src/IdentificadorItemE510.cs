/*
 * Key pairing the CFOP and CSTIPI strings with value equality, so matching pairs share one
 * dictionary or set entry.
 */
namespace SPED . PrototipoCriador . Uteis
{
    public class IdentificadorItemE510
    {
        private string _cfop ;
        private string _cstipi ;

        public IdentificadorItemE510( string cfop , string cstipi )
        {
            CFOP = cfop ;
            CSTIPI = cstipi ;
        }

        public string CFOP { get { return _cfop ; } set { _cfop = value ; } }
        public string CSTIPI { get { return _cstipi ; } set { _cstipi = value ; } }

        public override int GetHashCode()
        {
            // Both fields must be non-null here, or GetHashCode throws NullReferenceException.
            return CFOP.GetHashCode() + CSTIPI.GetHashCode() ;
        }

        public override bool Equals(object obj)
        {
            if ( ! ( obj is IdentificadorItemE510 ) ) return false ;
            IdentificadorItemE510 entrada = obj as IdentificadorItemE510 ;
            return entrada.CFOP.Equals(CFOP) && entrada.CSTIPI.Equals(CSTIPI);
        }
        public override string ToString()
        {
            // No separator is added, so "5102" and "50" give "510250".
            return CFOP + CSTIPI ;
        }

    }
}
