// Stand-in for the DANFE printing of the Zeus NFe library (NFe.Danfe.Base, NFe.Danfe.Fast: report
// layouts drawn by a report engine). A renderer is not rebuilt here: the plain one of the DFe
// stand-in (DocumentoTexto) lists the document's main data as text, and shows it in a window,
// prints it or exports it as a simple PDF.
using System.Globalization;
using NFe.Classes;
using NFe.Danfe.Base;
using NFe.Danfe.Base.NFCe;
using NFe.Danfe.Base.NFe;

namespace NFe.Danfe.Base
{
    public enum NfceLayoutQrCode { Abaixo, Lateral }
}

namespace NFe.Danfe.Base.NFCe
{
    public enum NfceDetalheVendaNormal { UmaLinha, DuasLinhas }

    public enum NfceDetalheVendaContigencia { UmaLinha, DuasLinhas }

    public enum NfceModoImpressao { Unica, Dupla }

    public class ConfiguracaoDanfeNfce
    {
        /// <summary>
        /// This stub's NFC-e text reads only DocumentoCancelado. The logo, margins, print mode,
        /// item-line options and QR layout are stored but ignored, while the library's report
        /// applies them.
        /// </summary>
        public ConfiguracaoDanfeNfce(NfceDetalheVendaNormal detalheVendaNormal, NfceDetalheVendaContigencia detalheVendaContigencia,
            byte[] logomarca, bool imprimeDescontoItem, float margemEsquerda, float margemDireita,
            NfceModoImpressao modoImpressao, bool documentoCancelado, NfceLayoutQrCode nfceLayoutQrCode)
        {
            DetalheVendaNormal = detalheVendaNormal;
            DetalheVendaContigencia = detalheVendaContigencia;
            Logomarca = logomarca;
            ImprimeDescontoItem = imprimeDescontoItem;
            MargemEsquerda = margemEsquerda;
            MargemDireita = margemDireita;
            ModoImpressao = modoImpressao;
            DocumentoCancelado = documentoCancelado;
            NfceLayoutQrCode = nfceLayoutQrCode;
        }

        public NfceDetalheVendaNormal DetalheVendaNormal { get; set; }
        public NfceDetalheVendaContigencia DetalheVendaContigencia { get; set; }
        public byte[] Logomarca { get; set; }
        public bool ImprimeDescontoItem { get; set; }
        public float MargemEsquerda { get; set; }
        public float MargemDireita { get; set; }
        public NfceModoImpressao ModoImpressao { get; set; }
        public bool DocumentoCancelado { get; set; }
        public NfceLayoutQrCode NfceLayoutQrCode { get; set; }
    }
}

namespace NFe.Danfe.Base.NFe
{
    public class ConfiguracaoDanfeNfe
    {
        public ConfiguracaoDanfeNfe(byte[] logomarca, bool duasLinhas, bool documentoCancelado, bool quebrarLinhasObservacao,
            bool exibirNomeFantasia, bool exibirTotalLiquidoItem)
        {
            Logomarca = logomarca;
            DuasLinhas = duasLinhas;
            DocumentoCancelado = documentoCancelado;
            QuebrarLinhasObservacao = quebrarLinhasObservacao;
            ExibirNomeFantasia = exibirNomeFantasia;
            ExibirTotalLiquidoItem = exibirTotalLiquidoItem;
        }

        public byte[] Logomarca { get; set; }
        public bool DuasLinhas { get; set; }
        public bool DocumentoCancelado { get; set; }
        public bool QuebrarLinhasObservacao { get; set; }
        public bool ExibirNomeFantasia { get; set; }
        public bool ExibirTotalLiquidoItem { get; set; }
    }
}

namespace NFe.Danfe.Fast
{
    /// <summary>The DANFE's lines: issuer, number, key, protocol, recipient, items and total.</summary>
    public abstract class DanfeTexto : DFe.Utils.DocumentoTexto
    {

        protected void Descrever(Classes.NFe nfe, Classes.Protocolo.protNFe protocolo, bool cancelado, bool nomeFantasia)
        {
            var inf = nfe.infNFe;
            var cultura = CultureInfo.GetCultureInfo("pt-BR");
            if (cancelado)
                Linhas.Add("*** DOCUMENTO CANCELADO ***");
            Linhas.Add(nomeFantasia && !string.IsNullOrEmpty(inf.emit.xFant) ? inf.emit.xFant : inf.emit.xNome);
            Linhas.Add("CNPJ/CPF: " + (inf.emit.CNPJ ?? inf.emit.CPF) + "  IE: " + inf.emit.IE);
            Linhas.Add("Nº " + inf.ide.nNF + "  Série " + inf.ide.serie + "  Emissão " + inf.ide.dhEmi.ToString("dd/MM/yyyy HH:mm:ss"));
            Linhas.Add("Chave de acesso: " + (inf.Id ?? "").Replace("NFe", ""));
            if (protocolo != null && protocolo.infProt != null)
                Linhas.Add("Protocolo de autorização: " + protocolo.infProt.nProt + " " + protocolo.infProt.dhRecbto.ToString("dd/MM/yyyy HH:mm:ss"));
            if (inf.dest != null)
                Linhas.Add("Destinatário: " + inf.dest.xNome + " " + (inf.dest.CNPJ ?? inf.dest.CPF ?? inf.dest.idEstrangeiro));
            foreach (var det in inf.det)
                Linhas.Add(det.nItem + " " + det.prod.cProd + " " + det.prod.xProd + "  " + det.prod.qCom.ToString("0.####", cultura) + " "
                           + det.prod.uCom + " x " + det.prod.vUnCom.ToString("N2", cultura) + " = " + det.prod.vProd.ToString("N2", cultura));
            if (inf.total != null && inf.total.ICMSTot != null)
                Linhas.Add("Valor total: " + inf.total.ICMSTot.vNF.ToString("N2", cultura));
            if (inf.infAdic != null && !string.IsNullOrEmpty(inf.infAdic.infCpl))
                Linhas.Add(inf.infAdic.infCpl);
        }
    }
}

namespace NFe.Danfe.Fast.NFe
{
    public class DanfeFrNfe : DanfeTexto
    {
        /// <summary>
        /// This stub ignores arquivoRelatorio and applies no logo, two-line, line-break or
        /// net-total option. The library loads a custom report file when one is given.
        /// </summary>
        public DanfeFrNfe(nfeProc proc, ConfiguracaoDanfeNfe configuracaoDanfeNfe, string desenvolvedor = "", string arquivoRelatorio = "")
        {
            Linhas.Add("DANFE - Documento Auxiliar da Nota Fiscal Eletrônica");
            Descrever(proc.NFe, proc.protNFe, configuracaoDanfeNfe.DocumentoCancelado, configuracaoDanfeNfe.ExibirNomeFantasia);
            if (!string.IsNullOrEmpty(desenvolvedor))
                Linhas.Add(desenvolvedor);
        }
    }
}

namespace NFe.Danfe.Fast.NFCe
{
    public class DanfeFrNfce : DanfeTexto
    {
        /// <summary>
        /// This stub ignores cIdToken, csc and arquivoRelatorio, so the QR code is printed only
        /// when infNFeSupl already holds it.
        /// </summary>
        public DanfeFrNfce(nfeProc proc, ConfiguracaoDanfeNfce configuracaoDanfeNfce, string cIdToken, string csc, string arquivoRelatorio = "")
            : this(proc.NFe, proc.protNFe, configuracaoDanfeNfce)
        {
        }

        public DanfeFrNfce(Classes.NFe nfe, ConfiguracaoDanfeNfce configuracaoDanfeNfce, string cIdToken, string csc, string arquivoRelatorio = "")
            : this(nfe, null, configuracaoDanfeNfce)
        {
        }

        private DanfeFrNfce(Classes.NFe nfe, Classes.Protocolo.protNFe protocolo, ConfiguracaoDanfeNfce configuracao)
        {
            Linhas.Add("DANFE NFC-e - Documento Auxiliar da Nota Fiscal de Consumidor Eletrônica");
            Descrever(nfe, protocolo, configuracao.DocumentoCancelado, false);
            // The QR code is printed as its text, where the library draws it as an image.
            if (nfe.infNFeSupl != null)
            {
                Linhas.Add("Consulte pela chave de acesso em " + nfe.infNFeSupl.urlChave);
                Linhas.Add("QR Code: " + nfe.infNFeSupl.qrCode);
            }
        }
    }
}
