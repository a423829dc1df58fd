// Stand-in for NFe.Servicos.ServicosNFe, NFe.Servicos.Retorno and the answer classes of the Zeus
// NFe library. The tax authority's web services can't be reached from here: every call fails as
// an unreachable server does, with the library's ComunicacaoException over a WebException.
using System;
using System.Collections.Generic;
using System.Net;
using DFe.Classes.Flags;
using NFe.Classes.Protocolo;
using NFe.Classes.Servicos.Evento;
using NFe.Classes.Servicos.Tipos;
using NFe.Servicos.Retorno;
using NFe.Utils;
using NFe.Utils.Excecoes;

namespace NFe.Servicos
{
    public class ServicosNFe : IDisposable
    {
        private readonly ConfiguracaoServico _cfgServico;

        public ServicosNFe(ConfiguracaoServico cfgServico)
        {
            _cfgServico = cfgServico ?? ConfiguracaoServico.Instancia;
        }

        /// <summary>
        /// Every service method throws the exception built here before any request is formed, so
        /// none of the Retorno classes below is ever handed back by this stub. The library's
        /// ServicosNFe instead posts the request to the authority's web service and returns the
        /// answer it reads back.
        /// </summary>
        private ComunicacaoException Inacessivel(string servico)
        {
            var mensagem = "Não foi possível conectar ao serviço " + servico + " da SEFAZ de " + _cfgServico.cUF
                           + " (" + _cfgServico.tpAmb + "): o servidor não respondeu.";
            return new ComunicacaoException(mensagem, new WebException(mensagem, WebExceptionStatus.ConnectFailure));
        }

        public RetornoNfeStatusServico NfeStatusServico()
        {
            throw Inacessivel("NfeStatusServico");
        }

        public RetornoNfeConsultaProtocolo NfeConsultaProtocolo(string chave)
        {
            throw Inacessivel("NfeConsultaProtocolo");
        }

        public RetornoNFeAutorizacao NFeAutorizacao(int idLote, IndicadorSincronizacao indSinc, List<Classes.NFe> nFes, bool compactarMensagem = false)
        {
            throw Inacessivel("NFeAutorizacao");
        }

        public RetornoNFeRetAutorizacao NFeRetAutorizacao(string recibo)
        {
            throw Inacessivel("NFeRetAutorizacao");
        }

        public RetornoRecepcaoEvento RecepcaoEventoCancelamento(int idlote, int sequenciaEvento, string protocoloAutorizacao,
            string chaveNFe, string justificativa, string cpfcnpj)
        {
            throw Inacessivel("RecepcaoEvento");
        }

        public RetornoRecepcaoEvento RecepcaoEventoCartaCorrecao(int idlote, int sequenciaEvento, string chaveNFe, string correcao, string cpfcnpj)
        {
            throw Inacessivel("RecepcaoEvento");
        }

        /// <summary>Any other event on a document: the recipient's manifestation, the proof of delivery.</summary>
        public RetornoRecepcaoEvento RecepcaoEvento(int idlote, int sequenciaEvento, string chaveNFe, NFeTipoEvento tipoEvento,
            string cpfcnpj, string justificativa = null)
        {
            throw Inacessivel("RecepcaoEvento");
        }

        public RetornoNfeInutilizacao NfeInutilizacao(string cnpj, int ano, ModeloDocumento modelo, int serie, int numeroInicial,
            int numeroFinal, string justificativa)
        {
            throw Inacessivel("NfeInutilizacao");
        }

        public RetornoNfeDownload NfeDownloadNf(string cnpj, List<string> chaves, string nomeSaida = "")
        {
            throw Inacessivel("NfeDownloadNF");
        }

        /// <summary>Documents addressed to the CNPJ after the last NSU received.</summary>
        public RetornoNfeDistDFeInt NfeDistDFeInteresse(string ufAutor, string documento, string ultNSU = "0")
        {
            throw Inacessivel("NFeDistribuicaoDFe");
        }

        public void Dispose()
        {
        }
    }
}

namespace NFe.Servicos.Retorno
{
    public abstract class RetornoBasico
    {
        public string RetornoStr { get; set; }
    }

    public class RetornoNfeStatusServico : RetornoBasico { public retConsStatServ Retorno { get; set; } }
    public class RetornoNfeConsultaProtocolo : RetornoBasico { public retConsSitNFe Retorno { get; set; } }
    public class RetornoNFeAutorizacao : RetornoBasico { public retEnviNFe Retorno { get; set; } }
    public class RetornoNFeRetAutorizacao : RetornoBasico { public retConsReciNFe Retorno { get; set; } }
    public class RetornoRecepcaoEvento : RetornoBasico { public retEnvEvento Retorno { get; set; } }
    public class RetornoNfeInutilizacao : RetornoBasico { public retInutNFe Retorno { get; set; } }
    public class RetornoNfeDownload : RetornoBasico { }
    public class RetornoNfeDistDFeInt : RetornoBasico { public retDistDFeInt Retorno { get; set; } }

    public class retConsStatServ { public int cStat { get; set; } public string xMotivo { get; set; } }

    public class retConsSitNFe
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public string chNFe { get; set; }
        public protNFe protNFe { get; set; }
    }

    public class retEnviNFe
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public infRec infRec { get; set; }
    }

    public class infRec { public string nRec { get; set; } }

    public class retConsReciNFe
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public List<protNFe> protNFe { get; set; }
    }

    public class retInutNFe { public infInutRet infInut { get; set; } }

    public class infInutRet { public int cStat { get; set; } public string xMotivo { get; set; } }

    public class retDistDFeInt
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public List<resNFe> loteDistDFeInt { get; set; }
    }

    /// <summary>Summary of a document addressed to the interested party.</summary>
    public class resNFe
    {
        public string chNFe { get; set; }
        public string CNPJ { get; set; }
        public string xNome { get; set; }
    }
}

namespace NFe.Classes.Servicos.Evento
{
    /// <summary>Event types, valued by the layout's event code.</summary>
    public enum NFeTipoEvento
    {
        TeNfeComprovanteDeEntrega = 110130,
        TeNfeCancelamentoComprovanteDeEntrega = 110131,
        TeNfeConfirmacaoDaOperacao = 210200,
        TeNfeCienciaDaOperacao = 210210,
        TeNfeDesconhecimentoDaOperacao = 210220,
        TeNfeOperacaoNaoRealizada = 210240
    }

    public class retEnvEvento
    {
        public int cStat { get; set; }
        public string xMotivo { get; set; }
        public List<retEvento> retEvento { get; set; }
    }

    public class retEvento { public infEventoRet infEvento { get; set; } }

    public class infEventoRet { public int cStat { get; set; } public string xMotivo { get; set; } }
}
