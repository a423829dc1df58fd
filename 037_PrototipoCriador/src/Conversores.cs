using JalteTia . Utilitarios . BaseExtendida ;
namespace SPED . PrototipoCriador . Uteis
{
    public class Conversores
    {
        /// <summary>Retorna o código do informaçãocomplementar.</summary>
        /// <param name="valor">O valor a partir do qual o código é obtido.</param>
        /// <returns>O código do informaçãocomplementar</returns>
        public static string ObtenhaCodigoInfoCplt ( string valor )
        {
            // Needs at least two characters: the first is kept as is and the rest must parse as a
            // long.
            string numero = valor . Substring ( 0 , 1 ) ;
            // Example: "7123" keeps "7" and converts 123 before uppercasing.
            long valorBase32 = long . Parse ( valor . Substring ( 1 , valor . Length - 1 ) ) ;
            return numero + Base32 . Convert ( valorBase32 ) . ToUpper ( ) ;
        }
    }
}
