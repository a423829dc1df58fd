// Stand-in part of BoletoNet (internal): Caixa (104) SIGCB slips. The nosso número has 17 digits
// (modality and issuer digits, then 15 of sequence) and a module 11 digit; the free field is the
// beneficiary code (6) and its digit, the number spread around the two leading digits, and a
// module 11 digit.
namespace BoletoNet
{
    internal class LeiauteCaixa : LeiauteBanco
    {
        public override string Nome { get { return "Caixa Econômica Federal"; } }

        public override string NossoNumeroComDigito(Boleto boleto)
        {
            string numero = Modulos.Num(boleto.NossoNumero, 17);
            return numero + Modulos.Modulo11(numero);
        }

        public override string CampoLivre(Boleto boleto)
        {
            string n = Modulos.Num(boleto.NossoNumero, 17);
            string campo = Modulos.Num(boleto.Cedente.Codigo, 6) + boleto.Cedente.DigitoCedente % 10
                           + n.Substring(2, 3) + n[0] + n.Substring(5, 3) + n[1] + n.Substring(8, 9);
            return campo + Modulos.Modulo11(campo);
        }
    }
}
