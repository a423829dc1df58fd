namespace SPED . PrototipoCriador . Uteis
{
    public class SituacaoTrubutaria
    {
        /// <summary>
        /// Concatenates the ToString text of both values, so the result depends on how each type
        /// formats itself.
        /// </summary>
        public static string ObtenhaCodigo ( OrigemMercadoria origem , TributacaoICMS tributacao )
        {
            return origem.ToString() + tributacao.ToString() ;
        }

    }
}
