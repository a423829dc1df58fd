// Stand-in for BoletoNet.Banco: builds a slip's nosso número, its 44-digit barcode and its
// 47-digit typeable line. The common part follows FEBRABAN's layout (bank, currency, general
// check digit, due-date factor, amount); the 25-digit free field and the nosso número's check
// digit come from the bank's rules in Bancos/.
using System;

namespace BoletoNet
{
    public class Banco
    {
        private static readonly DateTime DataBaseFator = new DateTime(1997, 10, 7);
        private readonly LeiauteBanco leiaute;

        public Banco(int codigo)
        {
            Codigo = codigo;
            leiaute = LeiauteBanco.Obter(codigo);
            Nome = leiaute == null ? "" : leiaute.Nome;
        }

        public int Codigo { get; private set; }
        public string Nome { get; private set; }

        internal LeiauteBanco Leiaute
        {
            get
            {
                if (leiaute == null)
                    throw new NotSupportedException("Banco " + Codigo + " não implementado.");
                return leiaute;
            }
        }

        public void FormataNossoNumero(Boleto boleto)
        {
            boleto.NossoNumero = Leiaute.NossoNumeroComDigito(boleto);
        }

        public void FormataCodigoBarra(Boleto boleto)
        {
            boleto.CodigoBarra.Codigo = MontarCodigoBarra(boleto);
        }

        public void FormataLinhaDigitavel(Boleto boleto)
        {
            boleto.CodigoBarra.LinhaDigitavel = MontarLinhaDigitavel(MontarCodigoBarra(boleto));
        }

        /// <summary>
        /// Days from 1997-10-07; past 9999 (2025-02-21) the factor starts again at 1000. A slip with
        /// no due date gets 0000.
        /// </summary>
        internal static string FatorVencimento(DateTime vencimento)
        {
            int dias = (vencimento.Date - DataBaseFator).Days;
            if (dias <= 0)
                return "0000";
            if (dias > 9999)
                dias = (dias - 10000) % 9000 + 1000;
            return dias.ToString("0000");
        }

        internal string MontarCodigoBarra(Boleto boleto)
        {
            string campoLivre = Leiaute.CampoLivre(boleto);
            if (campoLivre.Length != 25)
                throw new InvalidOperationException("Campo livre do banco " + Codigo + " com " + campoLivre.Length + " posições.");
            string semDigito = Codigo.ToString("000") + boleto.Moeda + FatorVencimento(boleto.DataVencimento)
                               + Modulos.Valor(boleto.ValorBoleto, 10) + campoLivre;
            int dv = 11 - Modulos.Soma11(semDigito) % 11;
            if (dv == 0 || dv > 9)
                dv = 1;
            return semDigito.Substring(0, 4) + dv + semDigito.Substring(4);
        }

        /// <summary>
        /// Five groups: bank+currency+free field 1-5, free field 6-15 and 16-25 (each with a
        /// module 10 digit), the general check digit, then due-date factor and amount.
        /// </summary>
        internal static string MontarLinhaDigitavel(string codigoBarra)
        {
            string campo1 = codigoBarra.Substring(0, 4) + codigoBarra.Substring(19, 5);
            string campo2 = codigoBarra.Substring(24, 10);
            string campo3 = codigoBarra.Substring(34, 10);
            campo1 += Modulos.Modulo10(campo1);
            campo2 += Modulos.Modulo10(campo2);
            campo3 += Modulos.Modulo10(campo3);
            return campo1.Substring(0, 5) + "." + campo1.Substring(5) + " "
                   + campo2.Substring(0, 5) + "." + campo2.Substring(5) + " "
                   + campo3.Substring(0, 5) + "." + campo3.Substring(5) + " "
                   + codigoBarra[4] + " " + codigoBarra.Substring(5, 14);
        }
    }
}
