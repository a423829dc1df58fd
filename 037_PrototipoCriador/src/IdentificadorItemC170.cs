/*
 * Key built from the three strings Cfop, Csticms and Alqicms, with value equality over all three,
 * so equal triples share one dictionary or set entry.
 */
namespace SPED . PrototipoCriador . Uteis
{
  public   class IdentificadorItemC170
    {
        private string _cfop ;
        private string _csticms ;
        private string _alqicms ;

        public IdentificadorItemC170( string cfop , string csticms , string alqicms )
        {
            Cfop = cfop ;
            Csticms = csticms ;
            Alqicms = alqicms ;
        }
        public string Cfop { get { return _cfop ; } set { _cfop = value ; } }
        public string Csticms { get { return _csticms ; } set { _csticms = value ; } }
        public string Alqicms { get { return _alqicms ; } set { _alqicms = value ; } }

        public override int  GetHashCode()
        {
            // Joins in the order Cfop, Alqicms, Csticms; different triples with the same joined
            // text share a hash, and Equals then separates them.
            return ( _cfop + _alqicms + _csticms ).GetHashCode() ;
        }

        public override bool Equals(object obj)
        {
            if ( ! ( obj is IdentificadorItemC170 ) ) return false ;
            IdentificadorItemC170 entrada = obj as IdentificadorItemC170 ;
            // Calls Equals on obj's own values, so a null field on obj throws
            // NullReferenceException.
            return entrada.Cfop.Equals(Cfop) && entrada.Alqicms.Equals(Alqicms) && entrada.Csticms.Equals(Csticms);
        }
    }
}
