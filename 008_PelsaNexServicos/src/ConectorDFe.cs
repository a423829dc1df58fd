using System;
using System.IO;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using PelsaNex.Servicos;

namespace PelsaNex
{
    /// <summary>
    /// Connector of the fiscal documents (NF-e, NFC-e, NFS-e) to the document service: it builds
    /// their messages, sends them through the company's Dorravia connection and names their model.
    /// </summary>
    public class ConectorDFe
    {
        /// <summary>
        /// Name of the document model in the messages: 55 is "NFe" and 65 is "NFCe".
        /// </summary>
        public static string ModeloDocumento(int modelo)
        {
            return modelo == 65 ? "NFCe" : "NFe";
        }

        /// <summary>
        /// Sends the RPS of the service invoice; the answer carries the service's situation.
        /// </summary>
        public IRetornoDocumentoFiscal GeraNfse(IDadosEmissaoDFe dadosEmissao)
        {
            string xml = new UtilitarioNfSe().GerarXml(dadosEmissao.NFSe);
            return new ConectorDorravia(dadosEmissao.CodigoEmpresa, "NFSe").EnviaDocumento(xml);
        }

        public IRetornoConsultaDocumentoFiscal NfseConsulta(IDadosConsultaDfe dadosConsulta)
        {
            string xml = new UtilitarioNfSe().ConsultaNFSe(dadosConsulta);
            return new ConectorDorravia(dadosConsulta.CodigoEmpresa, "NFSe").ConsultaDocumentoFiscal(xml);
        }

        /// <summary>
        /// Writes the decoded content (a PDF or XML the service returned) to the file.
        /// </summary>
        public void GeraArquivoBase64(string base64, string arquivoDestino)
        {
            File.WriteAllBytes(arquivoDestino, Convert.FromBase64String(base64));
        }
    }
}
