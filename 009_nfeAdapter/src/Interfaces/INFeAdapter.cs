/*
 * Contract that FabricaNFe's products fulfil for NF-e work: emission, cancellation, queries,
 * status, inutilização, distribution, e-mail, certificate lookups, events, manifestation and DANFE
 * output. Emission and query return the library's result interfaces; most other operations return
 * plain strings.
 */
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;

namespace nfe.Adapter.Interfaces
{
    public interface INFeAdapter
    {
        IRetornoDocumentoFiscal GeraNFe(IDadosEmissaoNFe dadosEmissaoNFe);

        string NfeCancelamentoEvento(IDadosEnvioEventoNFe dadosCancelamentoNFe);

        IRetornoConsultaDocumentoFiscal NfeConsulta(IDadosConsultaNFe dadosConsultaNFe);

        string NfeRetAutorizacao(string nRec);

        string NfeStatusServico(IDadosEnvioEventoNFe dadosStatusServico);

        string NfeInutilizacao(IDadosInutilizacaoNFe dadosInutilizacaoNFe);

        string DistribuicaoNFe(IDadosConsultaNFe dadosConsultaNFe);

        string[] ObterNFeEmitidasContraCNPJ(IDadosConsultaNFe dadosConsultaNFe);

        bool EnviaEmail(IDadosEnvioEmail dadosEnvioEmail);

        string BuscaNumeroSerieCertificado();

        string ObterVencimentoCertificado(string numeroCertificado);

        string GeraCCe(IDadosEnvioEventoNFe dadosCartaCorrecao);

        string GeraEventoEntrega(IDadosEnvioEventoNFe dadosEvento, int tipoEvento);

        string GeraManifestacao(IDadosEnvioEventoNFe dadosManifestacao);

        void GeraArquivoBase64(string base64, string arquivoDestino);

        /// <summary>
        /// bolCancelada tells the implementation that the DANFE belongs to a cancelled note.
        /// </summary>
        void GeraDanfe(IDadosDanfe dadosDanfe, bool bolCancelada);

        void GeraDANFCeContingencia(IDadosDanfe dadosDanfe);
    }
}
