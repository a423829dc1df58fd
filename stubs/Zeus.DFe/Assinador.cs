// Stand-in for DFe.Utils.Assinatura.Assinador of the Zeus DFe library: the enveloped XML digital
// signature the layouts ask for (C14N, RSA-SHA1, SHA-1 digest, the certificate in KeyInfo), made
// with the framework's SignedXml.
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace DFe.Utils.Assinatura
{
    public static class Assinador
    {
        /// <summary>
        /// Signs the element whose Id is id, inside xml, and returns the Signature element, which
        /// the document then carries after the signed element.
        /// </summary>
        public static XmlElement ObterAssinatura(string xml, string id, X509Certificate2 certificado)
        {
            if (!certificado.HasPrivateKey)
                throw new Exception("O certificado digital " + certificado.SerialNumber + " não tem a chave privada.");

            var documento = new XmlDocument { PreserveWhitespace = true };
            documento.LoadXml(xml);

            var assinatura = new SignedXml(documento) { SigningKey = certificado.PrivateKey };
            assinatura.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigCanonicalizationUrl;
            assinatura.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;

            var referencia = new Reference("#" + id) { DigestMethod = SignedXml.XmlDsigSHA1Url };
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            referencia.AddTransform(new XmlDsigC14NTransform());
            assinatura.AddReference(referencia);

            var chave = new KeyInfo();
            chave.AddClause(new KeyInfoX509Data(certificado));
            assinatura.KeyInfo = chave;

            assinatura.ComputeSignature();
            return assinatura.GetXml();
        }
    }
}
