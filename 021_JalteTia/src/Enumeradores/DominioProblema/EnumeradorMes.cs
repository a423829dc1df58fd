/*
 * Enumerates the twelve months with ids 1 to 12 and names taken from the current thread's culture.
 */
using System.Collections.Generic;
using System.Threading;

namespace JalteTia.Enumeradores.DominioProblema
{
    [System.Serializable]
    public class EnumeradorMes : EnumeradorAbstrato<EnumeradorMes>
    {
        /// <summary>
        /// Private, so only the twelve fields below exist. The description comes from GetMonthName
        /// of the culture in effect when the static fields are initialized, and a later culture
        /// change does not rename them.
        /// </summary>
        private EnumeradorMes(int ID) 

            : base(ID, Thread.CurrentThread.CurrentCulture.DateTimeFormat.GetMonthName(ID))
        {
        }

        public static EnumeradorMes Janeiro = new EnumeradorMes(1);
        public static EnumeradorMes Fevereiro = new EnumeradorMes(2);
        public static EnumeradorMes Marco = new EnumeradorMes(3);
        public static EnumeradorMes Abril = new EnumeradorMes(4);
        public static EnumeradorMes Maio = new EnumeradorMes(5);
        public static EnumeradorMes Junho = new EnumeradorMes(6);
        public static EnumeradorMes Julho = new EnumeradorMes(7);
        public static EnumeradorMes Agosto = new EnumeradorMes(8);
        public static EnumeradorMes Setembro = new EnumeradorMes(9);
        public static EnumeradorMes Outubro = new EnumeradorMes(10);
        public static EnumeradorMes Novembro = new EnumeradorMes(11);
        public static EnumeradorMes Dezembro = new EnumeradorMes(12);


        /// <summary>
        /// Hides the inherited ObtenhaTodos and passes this type explicitly to the base lookup.
        /// </summary>
        new public static IList<EnumeradorMes> ObtenhaTodos()
        {
            return EnumeradorAbstrato<EnumeradorMes>.ObtenhaTodos(typeof(EnumeradorMes));
        }

        public static EnumeradorMes ObtenhaItem(int Id)
        {
            // Looks up by the integer id the months were built with, 1 to 12.
            return EnumeradorAbstrato<EnumeradorMes>.ObtenhaItem(typeof(EnumeradorMes), Id);
        }
    }
}
