/*
 * Implements the NF-e adapter contract by delegating to a ConectorZeusDFe held in a field for the
 * adapter's lifetime. Emission first runs the NF-e through UtilitarioNFe.ValidaConsistenciaNFe and
 * only then hands it to the emitter. Cancellation, queries, status, inutilization, e-mail,
 * distribution, correction letters, events, manifestation and certificate lookups pass straight
 * through. The DANFE and DANFC-e contingency printers each use a fresh connector. DPEC, DPEC query
 * and NfeRetAutorizacao return an empty string, and GeraArquivoBase64 does nothing.
 */
using nfe.Adapter.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema;
using ZeusConector;
using nfe.Adapter.Servicos;
using System.Windows.Forms;

namespace nfe.Adapter
{
    public class NFeLocal : INFeAdapter
    {
        /// <summary>
        /// Created with the adapter and shared by every forwarding call below, so all of them use
        /// the same connector instance.
        /// </summary>
        ConectorZeusDFe emissorLocal = new ConectorZeusDFe();

        public IRetornoDocumentoFiscal GeraNFe(IDadosEmissaoNFe dadosEmissaoNFe)
        {
            // The checked NFe replaces the one in dadosEmissaoNFe before emission, so afterwards
            // the caller's object carries the result of ValidaConsistenciaNFe.
            dadosEmissaoNFe.NFe = UtilitarioNFe.ValidaConsistenciaNFe(dadosEmissaoNFe.NFe);

            return emissorLocal.GeraNFe(dadosEmissaoNFe);
        }

        public string GeraDPEC(string pathLoteXML)
        {
            // Returns "" without reaching the connector. DPECConsulta and NfeRetAutorizacao below
            // behave the same way.
            return "";
        }

        public string NfeCancelamentoEvento(IDadosEnvioEventoNFe dadosCancelamentoNFe)
        {
            return emissorLocal.NfeCancelamentoEvento(dadosCancelamentoNFe);
        }

        public IRetornoConsultaDocumentoFiscal NfeConsulta(IDadosConsultaNFe dadosConsultaNFe)
        {
            return emissorLocal.NfeConsulta(dadosConsultaNFe);
        }

        public string DPECConsulta(string chaveRegDPEC)
        {
            return "";
        }

        public string NfeRetAutorizacao(string nRec)
        {
            return "";
        }

        public string NfeStatusServico(IDadosEnvioEventoNFe dadosStatusServico)
        {
            return emissorLocal.NfeStatusServico(dadosStatusServico);
        }

        public string NfeInutilizacao(IDadosInutilizacaoNFe dadosInutilizacaoNFe)
        {
            return emissorLocal.NfeInutilizacao(dadosInutilizacaoNFe);
        }

        public bool EnviaEmail(IDadosEnvioEmail dadosEnvioEmail)
        {
            return emissorLocal.EnviaEmail(dadosEnvioEmail);
        }

        public string DistribuicaoNFe(IDadosConsultaNFe dadosConsultaNFe)
        {
            return emissorLocal.DistribuicaoNFe(dadosConsultaNFe);
        }

        public string[] ObterNFeEmitidasContraCNPJ(IDadosConsultaNFe dadosConsultaNFe)
        {
            return emissorLocal.ObterNFeEmitidasContraCNPJ(dadosConsultaNFe);
        }

        public string GeraCCe(IDadosEnvioEventoNFe dadosCartaCorrecao)
        {
            return emissorLocal.GeraCCe(dadosCartaCorrecao);
        }

        public string GeraEventoEntrega(IDadosEnvioEventoNFe dadosEvento, int tipoEvento)
        {
            return emissorLocal.GeraEventoEntrega(dadosEvento, tipoEvento);
        }

        public string GeraManifestacao(IDadosEnvioEventoNFe dadosManifestacao)
        {
            return emissorLocal.GeraManifestacao(dadosManifestacao);
        }

        public void GeraArquivoBase64(string base64, string arquivoDestino)
        {

        }

        public void GeraDanfe(IDadosDanfe dadosDanfe, bool bolCancelada)
        {
            // Builds a separate ConectorZeusDFe for this call instead of using emissorLocal, as
            // GeraDANFCeContingencia does too.
            new ConectorZeusDFe().GeraDanfe(dadosDanfe, bolCancelada);
        }

        public string BuscaNumeroSerieCertificado()
        {
            return emissorLocal.BuscaNumeroSerieCertificado();
        }

        public string ObterVencimentoCertificado(string numeroCertificado)
        {
            // Maps to the connector's ObterDataVencimentoCertificado and returns its string result
            // as is.
            return emissorLocal.ObterDataVencimentoCertificado(numeroCertificado);
        }

        public void GeraDANFCeContingencia(IDadosDanfe dadosDanfe)
        {
            new ConectorZeusDFe().GeraDANFCeContingencia(dadosDanfe);
        }
    }
}
