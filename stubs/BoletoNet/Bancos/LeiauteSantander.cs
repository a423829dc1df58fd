// Stand-in part of BoletoNet (internal): Santander (033) slips. Nosso número of 12 digits and a
// module 11 digit (rest 0 or 1 giving 0, rest 10 giving 1); free field: 9, beneficiary code (7),
// number with digit (13), IOF 0, wallet (3).
namespace BoletoNet
{
    internal class LeiauteSantander : LeiauteBanco
    {
        public override string Nome { get { return "Banco Santander S.A."; } }

        public override string NossoNumeroComDigito(Boleto boleto)
        {
            string numero = Modulos.Num(boleto.NossoNumero, 12);
            int resto = Modulos.Soma11(numero) % 11;
            return numero + (resto <= 1 ? 0 : resto == 10 ? 1 : 11 - resto);
        }

        public override string CampoLivre(Boleto boleto)
        {
            return "9" + Modulos.Num(boleto.Cedente.Codigo, 7) + NossoNumeroComDigito(boleto) + "0" + Modulos.Num(boleto.Carteira, 3);
        }
    }
}
