// Stand-in for the DorraviaHomolog web reference: the SOAP proxy of the Dorravia fiscal document service
// (homologação endpoint). The service can't be reached from here, so Execute answers as an unreachable
// server does, with a WebException.
using System.Net;

namespace DorraviaHomolog
{
    public class DorraViaRecepcaoCabecalho
    {
        public string EmpPK { get; set; }
        public string EmpCO { get; set; }
        public string EmpCK { get; set; }
    }

    public class DorraViaRecepcaoDadosItem
    {
        public string Documento { get; set; }
        public string Parametros { get; set; }
    }

    public class DorraViaRecepcaoInformacoes
    {
        public string Texto { get; set; }
    }

    public class DorraVia
    {
        public DorraViaRecepcaoCabecalho Cabecalho { get; set; }
        public DorraViaRecepcaoDadosItem[] Dados { get; set; }
        public DorraViaRecepcaoInformacoes Informacoes { get; set; }
    }

    public class DorraViaRetornoMensagemItemDocumentosItem
    {
        public string Documento { get; set; }
    }

    public class DorraViaRetornoMensagemItem
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
        public DorraViaRetornoMensagemItemDocumentosItem[] Documentos { get; set; }
    }

    public class Dorraviaretorno
    {
        public DorraViaRetornoMensagemItem[] Mensagem { get; set; }
    }

    public class recepcao
    {
        public IWebProxy Proxy { get; set; }

        public Dorraviaretorno Execute(DorraVia dorravia)
        {
            throw new WebException("Não foi possível conectar ao serviço Dorravia (homologação).", WebExceptionStatus.ConnectFailure);
        }
    }
}
