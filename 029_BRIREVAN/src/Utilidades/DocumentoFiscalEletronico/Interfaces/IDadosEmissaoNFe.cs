using System.Collections.Generic;
using BRIREVAN.Utilidades.LeitorNFe.Intefaces;

namespace BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces
{
    /// <summary>
    /// Issue of an NF-e or NFC-e: the invoice, the company's fiscal settings and how this send is
    /// made (batch, resend, key lookup first, contingency NFC-e sent or kept).
    /// </summary>
    public interface IDadosEmissaoNFe
    {
        INFe NFe { get; set; }
        IConfiguracaoDFe ConfiguracaoDFe { get; set; }
        int IdLote { get; set; }
        bool Reenvio { get; set; }
        bool ConsultarChave { get; set; }
        bool EnviarNFCeContingenciaParaSEFAZ { get; set; }
    }

    /// <summary>
    /// The company's settings for its electronic invoices: state, technical responsible (and its
    /// CSRT), and the NF-e and NFC-e groups.
    /// </summary>
    public interface IConfiguracaoDFe
    {
        int CodigoUF { get; set; }
        string RTCNPJ { get; set; }
        string RTContato { get; set; }
        string RTEmail { get; set; }
        string RTTelefone { get; set; }
        int idCSRT { get; set; }
        string CSRT { get; set; }
        bool ImprimirNomeFantasiaEmitente { get; set; }
        IConfiguracaoNFe ConfiguracaoNFe { get; set; }
        IConfiguracaoNFCe ConfiguracaoNFCe { get; set; }
    }

    /// <summary>
    /// NF-e settings: certificate ("A1" or "A3") and its serial number, secure protocol ("TLS" or
    /// "SSL"), service timeout in milliseconds, logo file and DANFE options.
    /// </summary>
    public interface IConfiguracaoNFe
    {
        string TipoCertificado { get; set; }
        string NumeroSerieCertificado { get; set; }
        string ProtocoloSeguranca { get; set; }
        int TimeOut { get; set; }
        string Logo { get; set; }
        bool ImprimirValorTotalProdutoLiquido { get; set; }
    }

    /// <summary>
    /// NFC-e settings: the CSC and its id, the offline contingency (since when and why) and the
    /// short printing.
    /// </summary>
    public interface IConfiguracaoNFCe
    {
        string IdToken { get; set; }
        string CSC { get; set; }
        bool ContingenciaOffLine { get; set; }
        string DataHoraAtivacaoContigencia { get; set; }
        string Justificativa { get; set; }
        bool ImpressaoResumida { get; set; }
    }

    /// <summary>DANFE of a stored XML, exported to a PDF; an NFC-e may go straight to a printer.</summary>
    public interface IDadosDanfe
    {
        IConfiguracaoDFe ConfiguracaoDFe { get; set; }
        string arquivoXML { get; set; }
        string arquivoPDF { get; set; }
        bool ImprimirDiretoNFCe { get; set; }
        string ImpressoraNFCe { get; set; }
    }

    /// <summary>Mail of an invoice's XML (and PDF) to its recipients.</summary>
    public interface IDadosEnvioEmail
    {
        IDadosRemetenteEmail DadosRemetenteEmail { get; set; }
        List<string> Destinatarios { get; set; }
        string Assunto { get; set; }
        string Mensagem { get; set; }
        string PathXML { get; set; }
        string PathPDF { get; set; }
    }

    /// <summary>The sender's account; SSL is "1" when the server uses it.</summary>
    public interface IDadosRemetenteEmail
    {
        string ServidorSMTP { get; set; }
        string Porta { get; set; }
        string SSL { get; set; }
        string Email { get; set; }
        string Senha { get; set; }
        string NomeExibicao { get; set; }
    }
}
