// Stand-in part of BoletoNet (internal): Bradesco (237) slips. Nosso número of 11 digits; its
// digit is module 11 (weights 2 to 7) of wallet and number, rest 1 giving "P" and rest 0 giving
// 0; free field: agency, wallet, number, account (7), 0.
namespace BoletoNet
{
    internal class LeiauteBradesco : LeiauteBanco
    {
        public override string Nome { get { return "Banco Bradesco S.A."; } }

        public override string NossoNumeroComDigito(Boleto boleto)
        {
            string numero = Modulos.Num(boleto.NossoNumero, 11);
            int resto = Modulos.Soma11(Modulos.Num(boleto.Carteira, 2) + numero, 7) % 11;
            return numero + (resto == 0 ? "0" : resto == 1 ? "P" : (11 - resto).ToString());
        }

        public override string CampoLivre(Boleto boleto)
        {
            return Agencia(boleto, 4) + Modulos.Num(boleto.Carteira, 2) + Modulos.Num(boleto.NossoNumero, 11) + Conta(boleto, 7) + "0";
        }
    }
}
