/*
 * Holds one state on the manifest route; Ordem gives its place in the sequence.
 */
namespace GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal
{
    public class PercursoMDFe
    {
        public long Codigo { get; set; }
        public int Ordem { get; set; }
        public string Estado { get; set; }
    }
}
