/*
 * Exposes to interop callers a string lookup of an application-context parameter, by parameter and
 * value names, through the GerenteContexto singleton.
 */
namespace JalteTia.Integracao.Contexto
{
    public class GerenteContextoInterop : IGerenteContextoInterop
    {
        public string ObtenhaParametroInstanciaString(string nomeParametro, string nomeValor)
        {
            return GerenteContexto.Instancia.ObtenhaContextoAplicacao().ObtenhaValorParametro<string>(nomeParametro,nomeValor);
        }
    }
}
