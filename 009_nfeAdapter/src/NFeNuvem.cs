/*
 * Implements the NF-e adapter contract over a ConectorDFe kept in a field. It forwards emission,
 * cancellation events, queries, inutilization, e-mail, correction letters, manifestation and
 * delivery events to that connector. Emission first replaces the NF-e with the result of
 * UtilitarioNFe.ValidaConsistenciaNFe. AlterarTipoEmissao works locally, editing the emission type
 * inside an NF-e XML file on disk. The remaining members return an empty string, false or an empty
 * array, or do nothing, without calling the connector; GeraArquivoBase64 instead uses its own new
 * ConectorDFe.
 */
using PelsaNex;
using nfe.Adapter.Interfaces;
using nfe.Adapter.Servicos;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using System.Xml;

namespace nfe.Adapter
{
    public class NFeNuvem : INFeAdapter
    {
        /// <summary>
        /// Created with the adapter and shared by every forwarding method.
        /// </summary>
        ConectorDFe emissorNuvem = new ConectorDFe();
        public string AssinarArquivoXML(string pathArquivo, string tagURI)
        {
            return "";
        }

        public IRetornoDocumentoFiscal GeraNFe(IDadosEmissaoNFe dadosEmissaoNFe)
        {
            // The NFe on dadosEmissaoNFe is overwritten with the checked one before it reaches
            // emissorNuvem, so the caller sees the change.
            dadosEmissaoNFe.NFe = UtilitarioNFe.ValidaConsistenciaNFe(dadosEmissaoNFe.NFe);

            return emissorNuvem.GeraNFe(dadosEmissaoNFe);
        }

        public string GeraDPEC(string pathLoteXML)
        {
            return "";
        }

        /// <summary>
        /// Edits the file in place: it loads the file, finds the infNFe whose Id matches strChave,
        /// writes tipoEmis into ide/tpEmis and saves over pathArquivo. It returns true whenever it
        /// finishes, and errors in loading, lookup or saving surface as exceptions rather than as
        /// false.
        /// </summary>
        public bool AlterarTipoEmissao(int tipoEmis, string pathArquivo, string strChave)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(pathArquivo);

            // The key is matched against the Id attribute of infNFe, with or without the NFe
            // prefix.
            XmlNode xnode = doc.SelectSingleNode(string.Format("//*[local-name()='infNFe'][@Id='{0}' or @Id='NFe{0}']", strChave));
            // local-name() ignores the XML namespace, and the number is written as plain decimal
            // text, so tipoEmis 9 gives "9".
            xnode.SelectSingleNode("./*[local-name()='ide']/*[local-name()='tpEmis']").InnerText = tipoEmis.ToString();

            // Saving to the same path replaces the original file's contents.
            doc.Save(pathArquivo);

            return true;
        }

        public string GerarLote(string pathNFe, int idLote)
        {
            return "";
        }

        public string NfeCancelamento(string chNFe, string nProt, string xJust)
        {
            return "";
        }

        public string NfeCancelamentoEvento(IDadosEnvioEventoNFe dadosCancelamentoNFe)
        {
            return emissorNuvem.NfeCancelamentoEvento(dadosCancelamentoNFe);
        }

        public IRetornoConsultaDocumentoFiscal NfeConsulta(IDadosConsultaNFe dadosConsultaNFe)
        {
            return emissorNuvem.NfeConsulta(dadosConsultaNFe);
        }

        public string DPECConsulta(string chaveRegDPEC)
        {
            return "";
        }

        public string NfeAutorizacao(string pathLoteXML)
        {
            return "";
        }

        public string RecepcaoDPEC(string pathDPECXml)
        {
            return "";
        }

        public string NfeRetAutorizacao(string nRec)
        {
            return "";
        }

        public string NfeStatusServico(IDadosEnvioEventoNFe dadosStatusServico)
        {
            return "";
        }

        public string NfeInutilizacao(IDadosInutilizacaoNFe dadosInutilizacaoNFe)
        {
            return emissorNuvem.NfeInutilizacao(dadosInutilizacaoNFe);
        }

        public bool ValidarArquivoXML(string pathArquivo, string schema, bool exbForm)
        {
            return false;
        }

        public bool EnviaEmail(IDadosEnvioEmail dadosEnvioEmail)
        {
            return emissorNuvem.EnviaEmail(dadosEnvioEmail);
        }

        public string DistribuicaoNFe(IDadosConsultaNFe dadosConsultaNFe)
        {
            return "";
        }

        public string NfeConsultaCadastro(string UF, string CNPJ)
        {
            return "";
        }

        public string DataCertificado()
        {
            return "";
        }

        public bool ValidaAssinaturaDigital(string path)
        {
            return false;
        }

        public string GeraCCe(IDadosEnvioEventoNFe dadosCartaCorrecao)
        {
            return emissorNuvem.GeraCCe(dadosCartaCorrecao);
        }

        public string GeraManifestacao(IDadosEnvioEventoNFe dadosManifestacao)
        {
            return emissorNuvem.GeraManifestacao(dadosManifestacao);
        }

        public void GeraArquivoBase64(string base64, string arquivoDestino)
        {
            // Builds a new ConectorDFe for this call instead of reusing emissorNuvem.
            ConectorDFe conectorDFe = new ConectorDFe();
            conectorDFe.GeraArquivoBase64(base64, arquivoDestino);
        }

        public void GeraDanfe(IDadosDanfe dadosDanfe, bool bolCancelada)
        {

        }

        public string BuscaNumeroSerieCertificado()
        {
            return "";
        }

        public string ObterVencimentoCertificado(string numeroCertificado)
        {
            return "";
        }

        public void GeraDANFCeContingencia(IDadosDanfe dadosDanfe)
        {

        }

        public string[] ObterNFeEmitidasContraCNPJ(IDadosConsultaNFe dadosConsultaNFe)
        {
            // Returns an empty array rather than null, so callers can iterate the result without a
            // null check.
            return new string[0];
        }

        public string GeraEventoEntrega(IDadosEnvioEventoNFe dadosEvento, int tipoEvento)
        {
            // Delegates to the connector's geraEventoEngrega, passing tipoEvento through
            // unchanged.
            return emissorNuvem.geraEventoEngrega(dadosEvento, tipoEvento);
        }
    }
}
