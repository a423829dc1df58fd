// Stand-in for NFe.Utils.NFe.ExtNFe and ExtNfeProc of the Zeus NFe library: the document written to
// and read from the NF-e 4.00 layout's XML (numbers with the layout's decimals), its access key
// and its enveloped digital signature.
using System;
using System.Globalization;
using System.Text;
using System.Xml;
using DFe.Utils;
using DFe.Utils.Assinatura;
using NFe.Classes;

namespace NFe.Utils.NFe
{
    public static class ExtNFe
    {
        /// <summary>
        /// Sets the access key (Id and cDV) from the document's data and signs infNFe with the
        /// configured certificate. The same object is returned, now carrying its Signature.
        /// </summary>
        public static Classes.NFe Assina(this Classes.NFe nfe, ConfiguracaoServico cfgServico = null)
        {
            var configuracao = cfgServico ?? ConfiguracaoServico.Instancia;
            var ide = nfe.infNFe.ide;
            var chave = ChaveFiscal.ObterChave(ide.cUF, ide.dEmi.HasValue ? new DateTimeOffset(ide.dEmi.Value) : ide.dhEmi,
                string.IsNullOrEmpty(nfe.infNFe.emit.CNPJ) ? nfe.infNFe.emit.CPF : nfe.infNFe.emit.CNPJ,
                (int)ide.mod, ide.serie, ide.nNF, (int)ide.tpEmis, ide.cNF);
            nfe.infNFe.ide.cDV = chave[43] - '0';
            nfe.infNFe.Id = "NFe" + chave;
            nfe.Signature = null;

            var certificado = CertificadoDigital.ObterCertificado(configuracao.Certificado);
            nfe.Signature = Assinador.ObterAssinatura(nfe.ObterXmlString(), nfe.infNFe.Id, certificado);
            return nfe;
        }

        public static string ObterXmlString(this Classes.NFe nfe)
        {
            return FormatoLayout.Aplicar(FuncoesXml.ClasseParaXmlString(nfe));
        }

        public static void SalvarArquivoXml(this Classes.NFe nfe, string arquivo)
        {
            FuncoesXml.SalvarStringXmlParaArquivoXml(nfe.ObterXmlString(), arquivo);
        }

        public static Classes.NFe CarregarDeArquivoXml(this Classes.NFe nfe, string arquivo)
        {
            return FuncoesXml.ArquivoXmlParaClasse<Classes.NFe>(arquivo);
        }
    }

    public static class ExtNfeProc
    {
        public static string ObterXmlString(this nfeProc nfeProc)
        {
            return FormatoLayout.Aplicar(FuncoesXml.ClasseParaXmlString(nfeProc));
        }

        public static void SalvarArquivoXml(this nfeProc nfeProc, string arquivo)
        {
            FuncoesXml.SalvarStringXmlParaArquivoXml(nfeProc.ObterXmlString(), arquivo);
        }

        public static nfeProc CarregarDeArquivoXml(this nfeProc nfeProc, string arquivo)
        {
            return FuncoesXml.ArquivoXmlParaClasse<nfeProc>(arquivo);
        }
    }

    /// <summary>
    /// Writes the layout's numbers: values (v...) with 2 decimals, rates (p...) with 2 to 4,
    /// quantities with 4, unit prices with up to 10, weights and batch quantities with 3.
    /// </summary>
    internal static class FormatoLayout
    {
        public static string Aplicar(string xml)
        {
            var documento = new XmlDocument();
            documento.LoadXml(xml);
            foreach (XmlElement elemento in documento.GetElementsByTagName("*"))
            {
                if (elemento.ChildNodes.Count != 1 || !(elemento.FirstChild is XmlText))
                    continue;
                int minimo, maximo;
                decimal valor;
                if (Decimais(elemento.LocalName, out minimo, out maximo)
                    && decimal.TryParse(elemento.InnerText, NumberStyles.Number, CultureInfo.InvariantCulture, out valor))
                    elemento.InnerText = Formatar(valor, minimo, maximo);
            }
            return documento.OuterXml;
        }

        private static bool Decimais(string tag, out int minimo, out int maximo)
        {
            minimo = maximo = 2;
            if (tag == "vUnCom" || tag == "vUnTrib")
                maximo = 10;
            else if (tag == "vUnid" || tag == "vAliqProd" || tag == "vAliq")
                maximo = 4;
            else if (tag == "pesoL" || tag == "pesoB" || tag == "qLote")
                minimo = maximo = 3;
            else if (tag == "qCom" || tag == "qTrib" || tag == "qBCProd" || tag == "qUnid" || tag == "qTemp")
                minimo = maximo = 4;
            else if (tag.Length > 1 && tag[0] == 'p' && char.IsUpper(tag[1]))
                maximo = 4;
            else if (!(tag.Length > 1 && tag[0] == 'v' && char.IsUpper(tag[1])))
                return false;
            return true;
        }

        private static string Formatar(decimal valor, int minimo, int maximo)
        {
            var texto = Math.Round(valor, maximo, MidpointRounding.AwayFromZero).ToString("0." + new string('0', minimo) + new string('#', maximo - minimo), CultureInfo.InvariantCulture);
            return texto;
        }
    }
}
