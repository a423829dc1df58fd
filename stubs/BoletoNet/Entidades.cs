// Stand-in for BoletoNet's plain data types of a slip: beneficiary (Cedente), payer (Sacado),
// address, bank account, barcode holder, remittance data and the values statement.
using System.Collections.Generic;

namespace BoletoNet
{
    public class Endereco
    {
        public string CEP { get; set; }
        public string End { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
        public string Email { get; set; }
    }

    public class ContaBancaria
    {
        public string Agencia { get; set; }
        public string DigitoAgencia { get; set; }
        public string Conta { get; set; }
        public string DigitoConta { get; set; }
        public string OperacaConta { get; set; }
    }

    public class Cedente
    {
        public Cedente()
        {
            ContaBancaria = new ContaBancaria();
            Endereco = new Endereco();
        }

        public string Codigo { get; set; }
        public int DigitoCedente { get; set; }
        public string CPFCNPJ { get; set; }
        public string Nome { get; set; }
        public long Convenio { get; set; }
        public string CodigoTransmissao { get; set; }
        public string Carteira { get; set; }
        public string VariacaoCarteira { get; set; }
        public ContaBancaria ContaBancaria { get; set; }
        public Endereco Endereco { get; set; }
    }

    public class Sacado
    {
        public Sacado()
        {
            Endereco = new Endereco();
            Instrucoes = new List<IInstrucao>();
        }

        public string Nome { get; set; }
        public string CPFCNPJ { get; set; }
        public Endereco Endereco { get; set; }
        public IList<IInstrucao> Instrucoes { get; set; }
    }

    public class CodigoBarra
    {
        /// <summary>The 44 digits of the barcode.</summary>
        public string Codigo { get; set; }
        /// <summary>The 47-digit typeable line, formatted in its five groups.</summary>
        public string LinhaDigitavel { get; set; }
    }

    /// <summary>Remittance data of one slip: document type and movement code (01 = entry).</summary>
    public class Remessa
    {
        public string TipoDocumento { get; set; }
        public string CodigoOcorrencia { get; set; }
    }

    public class Boletos : List<Boleto>
    {
    }

    public class DemonstrativoValoresBoleto
    {
        public class GrupoDemonstrativo
        {
            public GrupoDemonstrativo()
            {
                Itens = new List<RelatorioValoresBoleto.ItemDemonstrativo>();
            }

            public List<RelatorioValoresBoleto.ItemDemonstrativo> Itens { get; set; }
        }
    }

    public class RelatorioValoresBoleto
    {
        public class ItemDemonstrativo
        {
            public string Descricao { get; set; }
            public string Referencia { get; set; }
            public decimal Valor { get; set; }
        }
    }
}
