// Stand-in part of BoletoNet (internal): the rules that differ from bank to bank, i.e. the
// nosso número's check digit and the barcode's 25-digit free field, one class per bank.
namespace BoletoNet
{
    internal abstract class LeiauteBanco
    {
        public abstract string Nome { get; }

        /// <summary>The nosso número with its check digit, digits only (as printed and sent).</summary>
        public abstract string NossoNumeroComDigito(Boleto boleto);

        /// <summary>Positions 20 to 44 of the barcode.</summary>
        public abstract string CampoLivre(Boleto boleto);

        public static LeiauteBanco Obter(int codigoBanco)
        {
            switch (codigoBanco)
            {
                case 1: return new LeiauteBancoBrasil();
                case 33: return new LeiauteSantander();
                case 104: return new LeiauteCaixa();
                case 237: return new LeiauteBradesco();
                case 341: return new LeiauteItau();
                case 756: return new LeiauteSicoob();
                default: return null;
            }
        }

        protected static string Agencia(Boleto boleto, int tamanho)
        {
            return Modulos.Num(boleto.Cedente.ContaBancaria.Agencia, tamanho);
        }

        protected static string Conta(Boleto boleto, int tamanho)
        {
            return Modulos.Num(boleto.Cedente.ContaBancaria.Conta, tamanho);
        }
    }
}
