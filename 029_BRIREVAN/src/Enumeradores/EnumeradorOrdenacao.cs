/*
 * Gives the three block ordering choices, none, ascending and descending, as JalteTia enumerator
 * values coded N, A and D; CabecalhoBloco stores one as a block's order.
 */
using JalteTia.Enumeradores;

namespace BRIREVAN.Enumeradores
{
    public class EnumeradorOrdenacao : EnumeradorAbstrato<EnumeradorOrdenacao>
    {
        public EnumeradorOrdenacao(object Id, string Descricao)
            : base(Id, Descricao)
        {

        }

        public EnumeradorOrdenacao(object Id)
            : base(Id)
        {

        }

        /// <summary>
        /// Returned as a fresh object on every read.
        /// </summary>
        public static EnumeradorOrdenacao NENHUMA
        {
            get { return new EnumeradorOrdenacao("N", "Nenhuma"); }
        }

        public static EnumeradorOrdenacao ASCENDENTE
        {
            get { return new EnumeradorOrdenacao("A", "Ascendente"); }
        }

        public static EnumeradorOrdenacao DESCENDENTE
        {
            get { return new EnumeradorOrdenacao("D", "Descendente"); }
        }
    }
}
