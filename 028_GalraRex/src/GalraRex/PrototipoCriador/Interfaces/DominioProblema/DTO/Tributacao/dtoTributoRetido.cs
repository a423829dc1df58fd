/*
 * Pairs an ETipoTributo with the amount withheld, held as a double rather than a decimal.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao
{
    public class dtoTributoRetido
    {
        public ETipoTributo TipoTributo { get; set; }

        public double ValorRetido { get; set; }
    }
}
