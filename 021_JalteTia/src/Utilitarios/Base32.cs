/*
 * Converts between long values and base-32 strings written with digits 0-9 and uppercase A-V, most
 * significant digit first.
 */
#region USING_DIRECTIVES


 

#endregion USING_DIRECTIVES


namespace JalteTia.Utilitarios
    {
    namespace BaseExtendida
        {
        public class Base32
            {
            private static string _base = "0123456789ABCDEFGHIJKLMNOPQRSTUV";

            /// <summary>
            /// Zero is special-cased because ConvertRec returns an empty string for it.
            /// </summary>
            public static string Convert ( long valor )
                {
                if ( valor == 0 )
                    return "0";

                return ConvertRec ( valor );
                }

            private static string ConvertRec ( long valor )
                {
                if ( valor == 0 )
                    return "";

                int resto = (int) ( valor % 32 );
                // Recursion emits higher digits first. For 100, the remainder is 4 and the
                // quotient 3; then 3 gives remainder 3 and quotient 0; so the result is "34".
                return ConvertRec ( valor / 32 ) + _base.Substring ( resto, 1 );
                }

            public static long Convert ( string valor )
                {
                long acumulado = 0;

                // Reads digits from the right, weighting each by 32 raised to its distance from
                // the end: "34" gives 4 + 3*32 = 100, and an empty string gives 0.
                for ( int contador = valor.Length; contador > 0; contador-- )
                    {
                    acumulado = acumulado + ( (long) System.Math.Pow ( 32, valor.Length - contador ) * _base.IndexOf ( valor [contador - 1] ) );
                    }

                return acumulado;
                }
            }
        }
    }
