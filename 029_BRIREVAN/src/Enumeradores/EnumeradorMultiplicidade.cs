/*
 * Lists the multiplicities a record can have, each a JalteTia enumerator value with a short
 * symbolic code and a name; Registro and its header store one of these.
 */
using JalteTia.Enumeradores;

namespace BRIREVAN.Enumeradores
{
    public class EnumeradorMultiplicidade : EnumeradorAbstrato<EnumeradorMultiplicidade>
    {
        public EnumeradorMultiplicidade(object Id, string Descricao)
            : base(Id, Descricao)
        {

        }

        public EnumeradorMultiplicidade(object Id)
            : base(Id)
        {

        }

        public static EnumeradorMultiplicidade Unico
        {
            get { return new EnumeradorMultiplicidade("1","Unico"); }
        }

        /// <summary>
        /// The relational codes "1:N" and "1:1" differ from Unico's plain "1", so code lookups must
        /// match the full text.
        /// </summary>
        public static EnumeradorMultiplicidade UmParaN
        {
            get { return new EnumeradorMultiplicidade("1:N", "UmParaN"); }
        }

        public static EnumeradorMultiplicidade Varios
        {
            get { return new EnumeradorMultiplicidade("*","Varios"); }
        }

        public static EnumeradorMultiplicidade Indefinido
        {
            get { return new EnumeradorMultiplicidade("-", "Indefinido"); }
        }

        public static EnumeradorMultiplicidade UmParaUm
        {
            get { return new EnumeradorMultiplicidade("1:1", "UmParaUm"); }
        }
    }
}
