/*
 * Maps a bookkeeping date to a version string and a code string for the document type in the
 * static TipoDocumento, which defaults to ICMS. A lazily built two-level table, keyed by document
 * type and then by start date, holds the pairs. ObtenhaCodigo and ObtenhaVersao both ask
 * BuscarChave for the start date in effect and read one field of the pair stored there. Setting
 * TipoDocumento changes the result of every later call, and only ICMS and PISCOFINS have tables.
 */
using System ;
using System . Collections . Generic ;
using System . Linq ;

namespace SPED . PrototipoCriador . Uteis
{
    public static  class LayoutEFD
    {
        #region Tipos Privados

        /// <summary>
        /// The setters are private, so both values are fixed once the constructor has run.
        /// </summary>
        private class VersaoCodigo
        {
            #region Construtor

            public VersaoCodigo ( string versao , string codigo )
            {
                Versao = versao ;
                Codigo = codigo ;
            }

            #endregion

            #region Atributos

            private string _versao ;
            private string _codigo ;

            public string Versao { get { return _versao ; } private set { _versao = value ; } }
            public string Codigo { get { return _codigo ; } private set { _codigo = value ; } }

            #endregion
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Builds both tables in one pass and assigns them to _tabela. Each table's dates are added
        /// in ascending order, and the search loop relies on that order when it keeps the last
        /// match it sees.
        /// </summary>
        private static void IniciaDicionario ( )
        {
            _tabela = new Dictionary < Uteis . Enumeradores . ETipoDocumento , IDictionary < DateTime , VersaoCodigo > > ( ) ;
            var versoesICMS = new Dictionary < DateTime , VersaoCodigo > ( ) ;
            _tabela . Add ( Uteis . Enumeradores . ETipoDocumento . ICMS , versoesICMS ) ;

            versoesICMS . Add ( new DateTime ( 2008 , 1 , 1 ) , new VersaoCodigo ( "100" , "001" ) ) ;
            versoesICMS . Add ( new DateTime ( 2009 , 1 , 1 ) , new VersaoCodigo ( "101" , "002" ) ) ;
            versoesICMS . Add ( new DateTime ( 2010 , 1 , 1 ) , new VersaoCodigo ( "102" , "003" ) ) ;
            versoesICMS . Add ( new DateTime ( 2011 , 1 , 1 ) , new VersaoCodigo ( "103" , "004" ) ) ;
            versoesICMS . Add ( new DateTime ( 2012 , 1 , 1 ) , new VersaoCodigo ( "104" , "005" ) ) ;
            versoesICMS . Add ( new DateTime ( 2012 , 7 , 1 ) , new VersaoCodigo ( "105" , "006" ) ) ;
            versoesICMS . Add ( new DateTime ( 2013 , 1 , 1 ) , new VersaoCodigo ( "106" , "007" ) ) ;
            versoesICMS . Add ( new DateTime ( 2014 , 1 , 1 ) , new VersaoCodigo ( "107" , "008" ) ) ;
            versoesICMS . Add ( new DateTime ( 2015 , 1 , 1 ) , new VersaoCodigo ( "108" , "009" ) ) ;
            versoesICMS . Add ( new DateTime ( 2016 , 1 , 1 ) , new VersaoCodigo ( "109" , "010" ) ) ;
            versoesICMS . Add ( new DateTime ( 2017 , 1 , 1 ) , new VersaoCodigo ( "110" , "011" ) ) ;
            versoesICMS . Add ( new DateTime ( 2018 , 1 , 1 ) , new VersaoCodigo ( "120" , "012" ) ) ;
            versoesICMS . Add ( new DateTime ( 2019 , 1 , 1 ) , new VersaoCodigo ( "130" , "013" ) ) ;
            versoesICMS . Add ( new DateTime ( 2020 , 1 , 1 ) , new VersaoCodigo ( "140" , "014" ) ) ;
            versoesICMS . Add ( new DateTime ( 2021 , 1 , 1 ) , new VersaoCodigo ( "150" , "015" ) ) ;
            var versoesPISCOFINS = new Dictionary < DateTime , VersaoCodigo > ( ) ;
            _tabela . Add ( Uteis . Enumeradores . ETipoDocumento . PISCOFINS , versoesPISCOFINS ) ;
            // PIS/COFINS starts at 2011-03, so any earlier date falls into the no-match case.
            versoesPISCOFINS . Add ( new DateTime ( 2011 , 3 , 1 ) , new VersaoCodigo ( "100" , "001" ) ) ;
            versoesPISCOFINS . Add ( new DateTime ( 2011 , 4 , 1 ) , new VersaoCodigo ( "101" , "002" ) ) ;
            versoesPISCOFINS . Add ( new DateTime ( 2012 , 7 , 1 ) , new VersaoCodigo ( "102" , "003" ) ) ;
            versoesPISCOFINS . Add ( new DateTime ( 2018 , 7 , 1 ) , new VersaoCodigo ( "103" , "004" ) ) ;
            versoesPISCOFINS . Add ( new DateTime ( 2019 , 1 , 1 ) , new VersaoCodigo ( "104" , "005" ) ) ;
            versoesPISCOFINS . Add ( new DateTime ( 2020 , 1 , 1 ) , new VersaoCodigo ( "105" , "006" ) ) ;
        }

        /// <summary>
        /// Only the year and month of the date are compared. If no key is on or before the date's
        /// month, the last key in the table is returned.
        /// </summary>
        private static DateTime BuscarChave ( DateTime dataReferencia )
        {
            // The first call from either public method builds the table here, and both methods
            // index _tabela right after this returns.
            if ( _tabela == null ) IniciaDicionario ( ) ;
            // A TipoDocumento value with no table makes this indexer throw KeyNotFoundException.
            DateTime chave = _tabela [ TipoDocumento ] . Keys . ElementAt ( 0 ) ;
            DateTime ultimaChave = _tabela [ TipoDocumento ] . Keys . ElementAt ( _tabela [ TipoDocumento ] . Keys . Count - 1 ) ;
            // Picks the latest key whose year and month are not after the reference's.
            // Example with ICMS: 2012-09 gives 2012-07 ("105"), and 2012-03 gives 2012-01; with
            // PIS/COFINS 2014-03 gives 2012-07 ("102").
            foreach ( DateTime data in _tabela [ TipoDocumento ] . Keys )
            {
                if ( dataReferencia . Year >= data . Year )
                {
                    // The day is ignored, so 2012-07-31 and 2012-07-01 both match the 2012-07-01
                    // key.
                    if ( dataReferencia . Year > data . Year || dataReferencia . Month >= data . Month )
                    {
                        // Both variables move together, so after any match they hold the same key.
                        ultimaChave = data ;
                        chave = data ;
                    }
                }
            }
            // With no match, chave stays at the first key and ultimaChave at the last. For
            // example, ICMS 2007-05 yields 2021-01, which is version "150" and code "015".
            return chave > ultimaChave ? chave : ultimaChave ;
        }

        #endregion

        #region Variáveis Privadas

        private static IDictionary < Uteis . Enumeradores . ETipoDocumento , IDictionary < DateTime , VersaoCodigo > > _tabela ;
        private static Uteis . Enumeradores . ETipoDocumento _tipoDocumento = Uteis . Enumeradores . ETipoDocumento . ICMS ;

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Reads the Codigo of the pair found; for example, ICMS 2015-06 resolves to 2015-01 and
        /// gives "009".
        /// </summary>
        public static string ObtenhaCodigo ( DateTime dataEscrituracao )
        {
            DateTime chave = BuscarChave ( dataEscrituracao ) ;
            return _tabela [ TipoDocumento ] [ chave ] . Codigo ;
        }

        /// <summary>
        /// Runs the same search but reads Versao; for example, PIS/COFINS 2019-08 resolves to
        /// 2019-01 and gives "104".
        /// </summary>
        public static string ObtenhaVersao ( DateTime dataescrituracao )
        {
            DateTime chave = BuscarChave ( dataescrituracao ) ;
            return _tabela [ TipoDocumento ] [ chave ] . Versao ;
        }

        #endregion

        #region Propriedades Públicas

        public static Uteis . Enumeradores . ETipoDocumento TipoDocumento { get { return _tipoDocumento ; } set { _tipoDocumento = value ; } }

        #endregion
    }
}
