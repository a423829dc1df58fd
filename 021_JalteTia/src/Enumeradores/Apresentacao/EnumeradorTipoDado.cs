/*
 * Enumerates two data types, String (1) and Numerico (2), building a new instance on each property
 * read.
 */
using System;

namespace JalteTia.Enumeradores.Apresentacao
{
    /// <summary>
    /// Descreve os possíveis formatos de um dado
    /// </summary>
    public class EnumeradorTipoDado : EnumeradorAbstrato<EnumeradorTipoDado>
    {
        public EnumeradorTipoDado(object id, string descricao)
            : base(id, descricao)
        {
        }


        public EnumeradorTipoDado(object id)
            : base(id)
        {
        }

        public static EnumeradorTipoDado String
        {
            get { return new EnumeradorTipoDado(1, "String"); }
        }

        public static EnumeradorTipoDado Numerico
        {
            get { return new EnumeradorTipoDado(2, "Numérico"); }
        }
    }
}
