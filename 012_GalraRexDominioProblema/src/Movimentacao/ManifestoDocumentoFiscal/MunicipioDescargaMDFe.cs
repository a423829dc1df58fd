/*
 * Holds an unloading city for the manifest with an NFe id, an access key and a movement type code.
 */
using GalraRex.DominioProblema.Cadastros;

namespace GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal
{
    public class MunicipioDescargaMDFe
    {
        public long Codigo { get; set; }
        public long IDNFe { get; set; }
        public string ChaveAcesso { get; set; }
        public Cidade Cidade { get; set; }
        public int TipoMovimento { get; set; }

        public MunicipioDescargaMDFe()
        {
            // Created here so Cidade starts non-null.
            Cidade = new Cidade();
        }
    }
}
