/*
 * Enumeration class built on EnumeradorAbstrato. Its protected constructors keep value creation
 * inside the class hierarchy, and each static property builds a new instance on every read, so any
 * equality between two reads comes from the base class, not from reference identity.
 */
using JalteTia.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    public class ETipoProduto : EnumeradorAbstrato<ETipoProduto>
    {
        protected ETipoProduto(object codigo, string nome)
            : base(codigo, nome)
        {
        }

        protected ETipoProduto(object codigo)
            : base(codigo)
        {
        }

        public static ETipoProduto RevendaMateriaPrima
        {
            get { return new ETipoProduto("R", "Revenda/Matéria Prima"); }
        }

        public static ETipoProduto PatrimonioImobilizado
        {
            get { return new ETipoProduto("P", "Patrimonio/Imobilizado"); }
        }
        /// <summary>
        /// Its code is the long 3, not a one-letter string like the other two values.
        /// </summary>
        public static ETipoProduto Fornecedor
        {
            get { return new ETipoProduto(3L, "FORNECEDOR"); }
        }
    }
}
