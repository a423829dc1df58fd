/*
 * Holds one tax type's part of a service withholding, with retained and non-retained amounts as
 * doubles.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao
{
    public interface IItemRetencaoServico
    {
        long Codigo { get; set; }
        ETipoTributo TipoTributo { get; set; }
        double ValorRetido { get; set; }
        double ValorNaoRetido { get; set; }
    }
}
