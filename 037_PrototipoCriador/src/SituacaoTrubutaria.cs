namespace SPED . PrototipoCriador . Uteis
{
    public class SituacaoTrubutaria
    {
        /// <summary>
        /// Concatenates the numeric value of the origin with the two-digit numeric value of the
        /// taxation.
        /// </summary>
        public static string ObtenhaCodigo ( OrigemMercadoria origem , TributacaoICMS tributacao )
        {
            return ( ( int ) origem ).ToString() + ( ( int ) tributacao ).ToString( "00" ) ;
        }

    }
}
