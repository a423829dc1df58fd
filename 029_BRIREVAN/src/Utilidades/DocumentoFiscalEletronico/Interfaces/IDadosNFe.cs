using System;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Enumeradores;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;

namespace BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces
{
    /// <summary>
    /// Query of NF-e: by access key, or by number range and series, within an issue period.
    /// </summary>
    public interface IDadosConsultaNFe
    {
        int Modelo { get; set; }
        int Ambiente { get; set; }
        string CnpjEmpresa { get; set; }
        string CnpjEmissor { get; set; }
        string ChaveNFe { get; set; }
        int NumeroInicial { get; set; }
        int NumeroFinal { get; set; }
        string Serie { get; set; }
        DateTime DataEmissaoInicial { get; set; }
        DateTime DataEmissaoFinal { get; set; }
        string dhUF { get; set; }
        IConfiguracaoDFe ConfiguracaoDFe { get; set; }
    }

    /// <summary>
    /// An event on an NF-e (correction letter, cancellation, recipient's manifestation).
    /// </summary>
    public interface IDadosEnvioEventoNFe
    {
        int Modelo { get; set; }
        string IdLote { get; set; }
        string NtfCnpjEmissor { get; set; }
        string NtfNumero { get; set; }
        string NtfSerie { get; set; }
        string ChaAcesso { get; set; }
        int tpAmb { get; set; }
        string EveDh { get; set; }
        string EveFusoHorario { get; set; }
        TipoEventoNFe EveTp { get; set; }
        int EvenSeq { get; set; }
        string EveCorrecao { get; set; }
        string EveCondUso { get; set; }
        string EvexJust { get; set; }
        string EvenProt { get; set; }
        IConfiguracaoDFe ConfiguracaoDFe { get; set; }
    }

    /// <summary>
    /// Voiding of a range of unused NF-e numbers.
    /// </summary>
    public interface IDadosInutilizacaoNFe
    {
        int Modelo { get; set; }
        string NtfCnpjEmissor { get; set; }
        int tpAmb { get; set; }
        int NumeroInicial { get; set; }
        int NumeroFinal { get; set; }
        string NtfSerie { get; set; }
        string Justificativa { get; set; }
        int Ano { get; set; }
        IConfiguracaoDFe ConfiguracaoDFe { get; set; }
    }

    /// <summary>
    /// Query of a service invoice (NFS-e).
    /// </summary>
    public interface IDadosConsultaDfe
    {
        string CodigoEmpresa { get; set; }
        string CnpjEmpresa { get; set; }
        string CnpjEmissor { get; set; }
        int NumeroInicial { get; set; }
        int NumeroFinal { get; set; }
        string Serie { get; set; }
        string ChaveAcesso { get; set; }
        DateTime DataEmissaoInicial { get; set; }
        DateTime DataEmissaoFinal { get; set; }
    }

    /// <summary>
    /// Issue of a service invoice (NFS-e) by the company whose document settings are used.
    /// </summary>
    public interface IDadosEmissaoDFe
    {
        INFSe NFSe { get; set; }
        string CodigoEmpresa { get; set; }
    }
}
