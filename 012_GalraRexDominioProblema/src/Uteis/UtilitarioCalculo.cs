/*
 * Computes the EAN-13 check digit from the first twelve digits of a code.
 */
namespace GalraRex.DominioProblema.Uteis
{
    public class UtilitarioCalculo
    {

        public int CalcularDVEan13(string Identificador)
        {
            int[] digito = new int[12];
            int somapar = 0;
            int RestoDivisao;

            for (int i = 0; i < 12; i++)
            {
                // Needs twelve leading digits; characters past the twelfth are ignored.
                digito[i] = int.Parse(Identificador[i].ToString());
            }

            for (int j = 0; j < 12; j++)
            {
                if ((j % 2) == 0)
                {
                    somapar += digito[j];
                }
                else
                {
                    somapar += (digito[j] * 3);
                }
            }
            // Example: 400638133393 sums 20 + 3 x 23 = 89, giving (10 - 9) % 10 = 1; the outer %
            // 10 maps 10 to 0.
            RestoDivisao = ((10 - (somapar % 10)) % 10);
            return (RestoDivisao < 10 ? (RestoDivisao) : 0);
        }
    }
}
