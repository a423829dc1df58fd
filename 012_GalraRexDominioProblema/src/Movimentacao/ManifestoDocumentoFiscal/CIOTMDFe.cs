/*
 * Holds a CIOT number with a CPF field and a CNPJ field.
 */
namespace GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal
{
    public class CIOTMDFe
    {
        public long Codigo { get; set; }
        public long CIOT { get; set; }
        public string CPF { get; set; }
        public string CNPJ { get; set; }
    }
}
