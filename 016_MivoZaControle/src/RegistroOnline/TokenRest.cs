/*
 * Holds a REST token response (access token, type, lifetime) plus a Retorno that the constructor
 * creates.
 */
namespace MivoZa.Controle.RegistroOnline
{
    public class TokenRest
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public JalteTia.DominioProblema.Retorno retorno { get; set; }

        public TokenRest()
        {
            retorno = new JalteTia.DominioProblema.Retorno();
        }
    }
}
