/*
 * Describes one company's setup for electronic fiscal documents: the owning IEmpresa, emission
 * platform, state code, partner and communication keys, time zone, the RT contact fields and the
 * CSRT pair, plus nested NFe, NFCe, NFSe, MDFe and email settings.
 */
using System;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes
{
    public interface IConfiguracaoDocumentoFiscalEletronico
    {
        Int64 Codigo { get; set; }
        IEmpresa Empresa { get; set; }
        Int32 PlataformaEmissao { get; set; }
        Int32 CodigoUF { get; set; }
        String ChaveParceiro { get; set; }
        String ChaveComunicacao { get; set; }
        String FusoHorario { get; set; }
        String RTCNPJ { get; set; }
        String RTContato { get; set; }
	    String RTEmail { get; set; }
        String RTTelefone { get; set; }
        Int32 idCSRT { get; set; }
        String CSRT { get; set; }
        /// <summary>
        /// These five nested settings are references, so each may be null unless an implementation
        /// fills it.
        /// </summary>
        IConfiguracaoNFe ConfiguracaoNFe { get; set; }
        IConfiguracaoNFCe ConfiguracaoNFCe { get; set; }
        IConfiguracaoNFSe ConfiguracaoNFSe { get; set; }
        IConfiguracaoMDFe ConfiguracaoMDFe { get; set; }
        IConfigEmail ConfiguracaoEmail { get; set; }
    }
}
