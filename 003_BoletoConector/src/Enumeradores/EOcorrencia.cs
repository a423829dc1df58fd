/*
 * Six return-event categories with fixed values from 0 to 5.
 */
namespace BoletoConector.Enumeradores
{
    public enum EOcorrencia
    {
        EntradaConfirmada = 0,
        EntradaRejeitada = 1,
        Liquidacao = 2,
        LiquidacaoEmCartorio = 3,
        Baixa = 4,
        Outros = 5
    }
}
