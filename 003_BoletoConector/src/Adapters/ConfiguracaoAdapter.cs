/*
 * Groups one account's slip settings: bank code, payee, nosso número range and next value,
 * remittance sequence, carteira, layouts, directories and print options. The return-file reader
 * reads only CodigoBanco, which builds the parsing Banco and chooses the Banco do Brasil species
 * mapping.
 */
namespace BoletoConector.Adapters
{
    public class ConfiguracaoAdapter
    {
        public int CodigoBanco { get; set; }
        /// <summary>
        /// No constructor creates it, so it is null until assigned.
        /// </summary>
        public BeneficiarioAdapter Beneficiario { get; set; }
        public long ProximoNossoNumero { get; set; }
        public long InicioNossoNumero { get; set; }
        public long FimNossoNumero { get; set; }
        public long SequenciaArquivoRemessa { get; set; }
        public int Carteira { get; set; }
        public string VariacaoCarteira { get; set; }
        public string Especie { get; set; }
        public string Aceite { get; set; }
        public string LeiauteRemessa { get; set; }
        public string LeiauteRetorno { get; set; }
        public string DiretorioArquivoRemessa { get; set; }
        public string DiretorioArquivoRetorno { get; set; }
        public string DiretorioArquivoBoleto { get; set; }
        public string LocalPagamento { get; set; }
        public bool ComprovanteEntregaVenda { get; set; }
        public bool ComprovanteEntregaComum { get; set; }
        public bool ReciboPagadorVenda { get; set; }
        public bool ReciboPagadorComum { get; set; }
        public bool FormatoCarneVenda { get; set; }
        public bool FormatoCarneComum { get; set; }
        public string VersaoLayoutArquivoRemessa { get; set; }
    }
}
