// Stand-in part of BoletoNet (internal): Sicoob (756) slips. Nosso número of 7 digits and a digit
// from cooperative (4), client code (10) and number weighted 3,1,9,7 (rest 0 or 1 giving 0);
// free field: wallet (1), cooperative, modality (2), client code (7), number with digit (8),
// installment (3).
namespace BoletoNet
{
    internal class LeiauteSicoob : LeiauteBanco
    {
        public override string Nome { get { return "Sicoob"; } }

        public override string NossoNumeroComDigito(Boleto boleto)
        {
            string numero = Modulos.Num(boleto.NossoNumero, 7);
            string sequencia = Agencia(boleto, 4) + Modulos.Num(boleto.Cedente.Codigo, 10) + numero;
            int[] pesos = { 3, 1, 9, 7 };
            int soma = 0;
            for (int i = 0; i < sequencia.Length; i++)
                soma += (sequencia[i] - '0') * pesos[i % 4];
            int resto = soma % 11;
            return numero + (resto <= 1 ? 0 : 11 - resto);
        }

        public override string CampoLivre(Boleto boleto)
        {
            return Modulos.Num(boleto.Carteira, 1) + Agencia(boleto, 4) + Modulos.Num(boleto.TipoModalidade, 2)
                   + Modulos.Num(boleto.Cedente.Codigo, 7) + NossoNumeroComDigito(boleto) + Modulos.Num(boleto.NumeroParcela, 3);
        }
    }
}
