// Stand-in for MDFe.Servicos of the Zeus MDFe library. Sending a manifest first gives it its
// access key, QR code and signature and saves it, as the library does; the tax authority's web
// services can't be reached from here, so every call then fails as an unreachable server does,
// with a WebException.
using System.IO;
using System.Net;
using DFe.Utils;
using DFe.Utils.Assinatura;
using MDFe.Classes.Informacoes;
using MDFe.Classes.Retorno.MDFeConsultaProtocolo;
using MDFe.Classes.Retorno.MDFeEvento;
using MDFe.Classes.Retorno.MDFeRecepcao;
using MDFe.Classes.Retorno.MDFeRetRecepcao;
using MDFe.Utils.Configuracoes;

namespace MDFe.Servicos
{
    internal static class Sefaz
    {
        public static WebException Inacessivel(string servico)
        {
            return new WebException("Não foi possível conectar ao serviço " + servico + " do MDF-e ("
                                    + MDFeConfiguracao.VersaoWebService.UfEmitente + ", " + MDFeConfiguracao.VersaoWebService.TipoAmbiente
                                    + "): o servidor não respondeu.", WebExceptionStatus.ConnectFailure);
        }
    }
}

namespace MDFe.Servicos.RecepcaoMDFe
{
    public class ServicoMDFeRecepcao
    {
        public MDFeRetEnviMDFe MDFeRecepcao(long lote, Classes.Informacoes.MDFe mdfe)
        {
            var ide = mdfe.InfMDFe.Ide;
            var chave = ChaveFiscal.ObterChave(ide.CUF, ide.DhEmi, mdfe.InfMDFe.Emit.CNPJ, (int)ide.Mod, ide.Serie, ide.NMDF,
                (int)ide.TpEmis, ide.ProxyCMDF);
            ide.CDV = chave[43] - '0';
            mdfe.InfMDFe.Id = "MDFe" + chave;
            if (MDFeConfiguracao.IsAdicionaQrCode)
                mdfe.infMDFeSupl = new infMDFeSupl
                {
                    qrCodMDFe = "https://dfe-portal.svrs.rs.gov.br/mdfe/qrCode?chMDFe=" + chave + "&tpAmb=" + (int)ide.TpAmb
                };

            mdfe.Signature = null;
            var certificado = CertificadoDigital.ObterCertificado(MDFeConfiguracao.ConfiguracaoCertificado);
            mdfe.Signature = Assinador.ObterAssinatura(FuncoesXml.ClasseParaXmlString(mdfe), mdfe.InfMDFe.Id, certificado);

            if (MDFeConfiguracao.IsSalvarXml)
                FuncoesXml.SalvarStringXmlParaArquivoXml(FuncoesXml.ClasseParaXmlString(mdfe),
                    Path.Combine(MDFeConfiguracao.CaminhoSalvarXml, chave + "-mdfe.xml"));

            // The throw comes after the mdfe argument was changed in place, so a caller that
            // catches it still holds the manifest with its Id, cDV, QR code and Signature set.
            throw Sefaz.Inacessivel("MDFeRecepcao");
        }
    }
}

namespace MDFe.Servicos.RetRecepcaoMDFe
{
    public class ServicoMDFeRetRecepcao
    {
        public MDFeRetConsReciMDFe MDFeRetRecepcao(string numeroRecibo)
        {
            throw Sefaz.Inacessivel("MDFeRetRecepcao");
        }
    }
}

namespace MDFe.Servicos.ConsultaProtocoloMDFe
{
    public class ServicoMDFeConsultaProtocolo
    {
        public MDFeRetConsSitMDFe MDFeConsultaProtocolo(string chave)
        {
            throw Sefaz.Inacessivel("MDFeConsulta");
        }
    }
}

namespace MDFe.Servicos.EventosMDFe
{
    public class ServicoMDFeEvento
    {
        /// <summary>
        /// In this stub the arguments are ignored and no event XML is built or signed. The library
        /// builds and signs the event before it sends it.
        /// </summary>
        public MDFeRetEventoMDFe MDFeEventoEncerramentoMDFeEventoEncerramento(Classes.Informacoes.MDFe mdfe, byte sequenciaEvento, string protocolo)
        {
            throw Sefaz.Inacessivel("MDFeRecepcaoEvento");
        }

        public MDFeRetEventoMDFe MDFeEventoCancelar(Classes.Informacoes.MDFe mdfe, byte sequenciaEvento, string protocolo, string justificativa)
        {
            throw Sefaz.Inacessivel("MDFeRecepcaoEvento");
        }
    }
}
