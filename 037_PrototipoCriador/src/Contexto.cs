/*
 * Process-wide key-value store shared by every caller through static methods: Add stores or
 * overwrites an object under an EIdentificadoresContexto key, Get reads it back, and Limpar
 * empties it.
 */
using System . Collections . Generic ;
using SPED . PrototipoCriador . Uteis . Enumeradores ;
namespace BRIREVAN . Uteis
{
    public static  class Contexto
    {
        private static IDictionary < EIdentificadoresContexto , object > Informacoes { get { return _dic ; } }

        #region Métodos públicos

        public static void Limpar ( ) { _dic . Clear ( ) ; }
        public static void Add ( EIdentificadoresContexto chave , object objeto ) { Informacoes [ chave ] = objeto ; }
        public static object Get ( EIdentificadoresContexto chave )
        {
            // A missing key gives null, which looks the same as a stored null.
            return Informacoes . ContainsKey ( chave ) ? Informacoes [ chave ] : null ;
        }

        #endregion

        #region Variáveis Privadas

        private static IDictionary < EIdentificadoresContexto , object > _dic = new Dictionary < EIdentificadoresContexto , object > ( ) ;

        #endregion
    }
}
