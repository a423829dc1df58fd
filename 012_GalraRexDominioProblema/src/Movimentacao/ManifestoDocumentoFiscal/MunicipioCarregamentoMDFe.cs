/*
 * Wraps a loading city for the manifest.
 */
using GalraRex.DominioProblema.Cadastros;

namespace GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal
{
    public class MunicipioCarregamentoMDFe
    {
        public long Codigo { get; set; }
        public Cidade Cidade { get; set; }

        public MunicipioCarregamentoMDFe()
        {
            // Created here so Cidade starts non-null.
            Cidade = new Cidade();
        }
    }
}
