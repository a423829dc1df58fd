/*
 * Enumeration class for the tax kinds used by dtoTributoRetido. Pis, Cofins, Csll and Irrf each
 * return a new instance per read, with short codes 1 to 4 and an upper-case description. Both
 * constructors are protected, so code outside the class hierarchy gets values only through these
 * properties.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class ETipoTributo : EnumeradorAbstrato<ETipoTributo>
    {
        protected ETipoTributo(object id, string descricao)
            : base(id, descricao)
        {
        }

        protected ETipoTributo(object id)
            : base(id)
        {
        }

        public static ETipoTributo Pis
        {
            get { return new ETipoTributo((short)1, "PIS"); }
        }

        public static ETipoTributo Cofins
        {
            get { return new ETipoTributo((short)2, "COFINS"); }
        }

        public static ETipoTributo Csll
        {
            get { return new ETipoTributo((short)3, "CSLL"); }
        }

        public static ETipoTributo Irrf
        {
            get { return new ETipoTributo((short)4, "IRRF"); }
        }
    }
}
