/*
 * Declares two lookups that take the same string code: one returns an IDistribuicaoDFe domain
 * object, and the other returns a string.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao
{
    public interface IAdaptadorDistribuicaoDFe
    {
        IDistribuicaoDFe ObterDistribuicaoDFePeloCodigo(string Codigo);
        string ObterXmlDistribuicaoDFePeloCodigo(string Codigo);
    }
}
