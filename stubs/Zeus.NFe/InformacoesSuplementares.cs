// Stand-in for NFe.Utils.InformacoesSuplementares of the Zeus NFe library: the NFC-e's extra group,
// its QR code (version 2 of the NFC-e QR code: key, version, environment and CSC id, with the SHA-1
// of those and the CSC; offline documents add the day, the total and the digest value) and the
// address of the state's NFC-e portal.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DFe.Classes.Entidades;
using NFe.Classes;
using NFe.Classes.Informacoes.Identificacao.Tipos;
using NFe.Classes.Servicos.Tipos;

namespace NFe.Utils.InformacoesSuplementares
{
    public enum TipoUrlConsultaPublica
    {
        UrlQrCode,
        UrlConsulta
    }

    public static class ExtinfNFeSupl
    {
        /// <summary>NFC-e portal of each state: QR code page and key lookup, homologation and production.</summary>
        private static readonly Dictionary<Estado, string[]> Enderecos = new Dictionary<Estado, string[]>
        {
            { Estado.SP, new[] { "https://www.homologacao.nfce.fazenda.sp.gov.br/qrcode", "https://www.homologacao.nfce.fazenda.sp.gov.br/consulta",
                                 "https://www.nfce.fazenda.sp.gov.br/qrcode", "https://www.nfce.fazenda.sp.gov.br/consulta" } },
        };

        public static string ObterUrl(this infNFeSupl infNFeSupl, TipoAmbiente tipoAmbiente, Estado estado,
            TipoUrlConsultaPublica tipoUrl, VersaoServico versao)
        {
            string[] enderecos;
            if (!Enderecos.TryGetValue(estado, out enderecos))
                throw new Exception("O endereço do portal da NFC-e de " + estado + " não é conhecido.");
            return enderecos[(tipoAmbiente == TipoAmbiente.Producao ? 2 : 0) + (tipoUrl == TipoUrlConsultaPublica.UrlConsulta ? 1 : 0)];
        }

        /// <summary>The QR code text of a signed NFC-e.</summary>
        public static string ObterUrlQrCode(this infNFeSupl infNFeSupl, Classes.NFe nfe, string cIdToken, string csc, VersaoServico versao)
        {
            var ide = nfe.infNFe.ide;
            var parametros = new List<string> { nfe.infNFe.Id.Substring(3), "2", ((int)ide.tpAmb).ToString() };
            if (ide.tpEmis == TipoEmissao.teOffLine)
            {
                var digestValue = nfe.Signature.GetElementsByTagName("DigestValue", "http://www.w3.org/2000/09/xmldsig#")[0].InnerText;
                parametros.Add(ide.dhEmi.ToString("dd"));
                parametros.Add(nfe.infNFe.total.ICMSTot.vNF.ToString("0.00", CultureInfo.InvariantCulture));
                parametros.Add(string.Concat(Encoding.UTF8.GetBytes(digestValue).Select(b => b.ToString("x2"))));
            }
            parametros.Add(int.Parse(cIdToken).ToString());
            var texto = string.Join("|", parametros);
            string hash;
            using (var sha1 = SHA1.Create())
                hash = string.Concat(sha1.ComputeHash(Encoding.UTF8.GetBytes(texto + csc)).Select(b => b.ToString("X2")));
            return ObterUrl(infNFeSupl, ide.tpAmb, ide.cUF, TipoUrlConsultaPublica.UrlQrCode, versao) + "?p=" + texto + "|" + hash;
        }
    }
}
