/*
 * Pairs an electronic invoice number with its XML file on disk.
 */
using System.IO;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IArquivoNFE
    {
        long Id { get; set; }
        long num_nfe { get; set; }
        FileInfo ArquivoXml { get; set; }
    }
}
