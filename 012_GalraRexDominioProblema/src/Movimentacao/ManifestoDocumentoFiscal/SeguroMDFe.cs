/*
 * Holds manifest insurance data: the responsible party type and CPF or CNPJ, the insurer's name
 * and CNPJ, and the policy and averbação numbers.
 */
using GalraRex.DominioProblema.Enumeradores;

namespace GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal
{
    public class SeguroMDFe
    {
        public long Codigo { get; set; }
        public ETipoResponsavelSeguro ResponsavelSeguro { get; set; }
        public string CpfCnpjReponsavel { get; set; }
        public string NomeSeguradora { get; set; }
        public string CNPJSeguradora { get; set; }
        public string NumeroApolice { get; set; }
        public string NumeroAverbacao { get; set; }
    }
}
