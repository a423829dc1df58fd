// Stand-in for NFe.Utils.NFe.ExtNFe and ExtNfeProc of the Zeus NFe library: the document written to
// and read from the NF-e 4.00 layout's XML (numbers with the layout's decimals), its access key
// and its enveloped digital signature.
using System;
using System.Globalization;
using System.Linq;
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
            var chave = ChaveAcesso.Gerar(nfe);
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

    /// <summary>The 44-digit access key of the layout, with its modulo 11 check digit.</summary>
    public static class ChaveAcesso
    {
        public static string Gerar(Classes.NFe nfe)
        {
            var ide = nfe.infNFe.ide;
            var emissao = ide.dEmi.HasValue ? new DateTimeOffset(ide.dEmi.Value) : ide.dhEmi;
            var documento = string.IsNullOrEmpty(nfe.infNFe.emit.CNPJ) ? nfe.infNFe.emit.CPF : nfe.infNFe.emit.CNPJ;
            var chave = ((int)ide.cUF).ToString("00") + emissao.ToString("yyMM") + (documento ?? "").PadLeft(14, '0')
                        + ((int)ide.mod).ToString("00") + ide.serie.ToString("000") + ide.nNF.ToString("000000000")
                        + ((int)ide.tpEmis).ToString("0") + ide.ProxycNF;
            if (chave.Length != 43 || !chave.All(char.IsDigit))
                throw new Exception("Não foi possível montar a chave de acesso a partir dos dados do documento: " + chave);
            return chave + DigitoVerificador(chave);
        }

        /// <summary>Weights 2 to 9 from the right; a remainder of 0 or 1 gives 0, else 11 minus it.</summary>
        public static int DigitoVerificador(string chave)
        {
            var soma = 0;
            var peso = 2;
            for (var i = chave.Length - 1; i >= 0; i--)
            {
                soma += (chave[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            var resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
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
