/*
 * Holds a slip's payee data as strings, plus a person-type number and an address. The return-file
 * reader fills it from each record or from the file header.
 */
using BoletoConector.Adapters;

namespace BoletoConector.Adapters
{
    public class BeneficiarioAdapter
    {
        public string CodigoBeneficiario { get; set; }
        public string DvBeneficiario { get; set; }
        public string Nome { get; set; }
        public string CpfCnpj { get; set; }
        public string CodigoTransmissao { get; set; }
        public string CodigoAgencia { get; set; }
        public string DvAgencia { get; set; }
        public string NumeroContaCorrente { get; set; }
        public string DvContaCorrente { get; set; }
        public int TipoPessoa { get; set; }
        public EnderecoAdapter Endereco { get; set; }
        public string OperacaoConta { get; set; }

        public BeneficiarioAdapter()
        {
            // Created here so that Endereco is never null on a new instance.
            Endereco = new EnderecoAdapter();
        }
    }
}
