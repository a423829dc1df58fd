using System.Xml;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    /// <summary>
    /// Percistir as infomações geradas pela Nfe-Sefaz Sp
    /// </summary>
    public interface INotaFiscalEletronica
    {
        /// <summary>
        /// Empresa de emissão da NFe
        /// </summary>
        IEmpresa Empresa { get; set; }
        /// <summary>
        /// Key of the stored invoice record.
        /// </summary>
        long Identificador { get; set; }
        /// <summary>
        /// Número da Nota Fiscal
        /// </summary>
        string NumNFe { get; set; }
        /// <summary>
        /// Número do Lote de recebimento da NFe
        /// </summary>
        long NumLote { get; set; }
        /// <summary>
        /// Número de recepcão de processamento da Nota Fiscal
        /// </summary>
        long NumRecepcao { get; set; }
        /// <summary>
        /// Número de processamento da Nota Fiscal
        /// </summary>
        long NumProtocolo { get; set; }
        /// <summary>
        /// Arquivo Xml da NFe
        /// </summary>
        XmlDocument ArquivoXml { get; set; }
        /// <summary>
        /// Caminho do arquivo da NFe
        /// </summary>
        string CaminhoXml { get; set; }
        /// <summary>
        /// XML da Nota Fiscal no formato Base64
        /// </summary>
        string XMLbase64 { get; set; }
        /// <summary>
        /// PDF no formato Base64
        /// </summary>
        string PDFbase64 { get; set; }
    }
}
