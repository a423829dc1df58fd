/*
 * Reads an instance parameter as a string, given the parameter name and the value name.
 */
namespace JalteTia.Integracao.Contexto
{
    public interface IGerenteContextoInterop
    {
        string ObtenhaParametroInstanciaString(string nomeParametro,string nomeValor);
    }
}
