/*
 * Holds an NF-e file record: an identifier, an invoice number and the XML file as a FileInfo.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System;
using System.IO;

namespace GalraRex.DominioProblema.Movimentacao
{
    public class ArquivoNFE : IArquivoNFE
    {
        public Int64 Id { get; set; }
        public Int64 num_nfe { get; set; }
        public FileInfo ArquivoXml { get; set; }

        public ArquivoNFE(string path)
        {

        }
    }
}
