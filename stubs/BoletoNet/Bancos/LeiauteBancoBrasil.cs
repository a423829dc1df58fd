// Stand-in part of BoletoNet (internal): Banco do Brasil (001) slips. With a 7-digit agreement
// the nosso número is agreement + 10-digit sequence (17 digits, no check digit) and the free field
// is 000000, number, wallet; with a shorter agreement the number has 11 digits plus a module 11
// digit (weights 9 to 2, rest 10 giving X) and the free field is number, agency, account (8),
// wallet.
namespace BoletoNet
{
    internal class LeiauteBancoBrasil : LeiauteBanco
    {
        public override string Nome { get { return "Banco do Brasil S.A."; } }

        private static string Convenio(Boleto boleto) { return boleto.Cedente.Convenio.ToString(); }

        private static string Numero(Boleto boleto)
        {
            string convenio = Convenio(boleto);
            return convenio.Length >= 7
                ? Modulos.Num(convenio, 7) + Modulos.Num(boleto.NossoNumero, 10)
                : convenio + Modulos.Num(boleto.NossoNumero, 11 - convenio.Length);
        }

        public override string NossoNumeroComDigito(Boleto boleto)
        {
            string numero = Numero(boleto);
            if (numero.Length == 17)
                return numero;
            int soma = 0, peso = 9;
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                soma += (numero[i] - '0') * peso;
                peso = peso == 2 ? 9 : peso - 1;
            }
            int resto = soma % 11;
            return numero + (resto == 10 ? "X" : resto.ToString());
        }

        public override string CampoLivre(Boleto boleto)
        {
            string numero = Numero(boleto);
            if (numero.Length == 17)
                return "000000" + numero + Modulos.Num(boleto.Carteira, 2);
            return numero + Agencia(boleto, 4) + Conta(boleto, 8) + Modulos.Num(boleto.Carteira, 2);
        }
    }
}
