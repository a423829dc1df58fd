// Stand-in part of BoletoNet (internal): Itaú (341) slips. Nosso número of 8 digits; its DAC is
// module 10 of agency, account, wallet and number; free field: wallet, number, DAC, agency,
// account, agency/account DAC, 000.
namespace BoletoNet
{
    internal class LeiauteItau : LeiauteBanco
    {
        public override string Nome { get { return "Banco Itaú S.A."; } }

        private static string Numero(Boleto boleto) { return Modulos.Num(boleto.NossoNumero, 8); }

        private static int Dac(Boleto boleto)
        {
            return Modulos.Modulo10(Agencia(boleto, 4) + Conta(boleto, 5) + Modulos.Num(boleto.Carteira, 3) + Numero(boleto));
        }

        public override string NossoNumeroComDigito(Boleto boleto)
        {
            return Numero(boleto) + Dac(boleto);
        }

        public override string CampoLivre(Boleto boleto)
        {
            return Modulos.Num(boleto.Carteira, 3) + Numero(boleto) + Dac(boleto) + Agencia(boleto, 4) + Conta(boleto, 5)
                   + Modulos.Modulo10(Agencia(boleto, 4) + Conta(boleto, 5)) + "000";
        }
    }
}
