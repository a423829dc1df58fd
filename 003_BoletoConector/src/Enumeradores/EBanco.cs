/*
 * Maps bank names to integer codes. BrasilExpress shares BancoDoBrasil's value, so the two compare
 * equal and Enum.ToString on that value may return either name.
 */
namespace BoletoConector.Enumeradores
{
    public enum EBanco
    {
        Banestes = 21,
        BankBoston = 479,
        Banrisul = 480,
        Basa = 481,
        Bradesco = 237,
        BancoDoBrasil = 1,
        // The name MivoZa's ProcessosBoleto gives Banco do Brasil (its online registration).
        BrasilExpress = BancoDoBrasil,
        BRB = 70,
        CaixaEconomica = 104,
        Cecred = 105,
        HSBC = 399,
        Itau = 341,
        Nordeste = 4,
        Real = 356,
        Safra = 422,
        Santander = 33,
        Sicoob = 756,
        Sicredi = 748,
        Sudameris = 215,
        BNP = 752,
    }
}
