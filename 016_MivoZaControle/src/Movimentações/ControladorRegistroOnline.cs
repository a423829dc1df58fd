/*
 * Registers boletos online with two bank services and then hands them to BoletoConector for
 * emission. One route adapts each generated boleto into a BoletoOnline, checks field lengths,
 * signs its JSON as a Base64 PKCS#7/CMS message and posts it, reading back a JSON result wrapped
 * in XML. The other route, named BB, adapts into a BoletoOnlineBB, fetches an OAuth
 * client-credentials token over a client-certificate TLS connection, and posts a SOAP envelope
 * that carries that token. Both routes register boletos one at a time, stop at the first failure,
 * and emit only after every registration has succeeded. The class keeps no fields, but several
 * methods change process-wide ServicePointManager settings (TLS version and server certificate
 * callback) that affect every later web request in the process.
 */
using Newtonsoft.Json;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;
using MivoZa.Controle.Processos;
using MivoZa.Controle.RegistroOnline;
using MivoZa.Controle.Utilitarios;
using MivoZa.DominioProblema.Entidades;
using MivoZa.DominioProblema.Movimentações;
using MivoZa.DominioProblema.RegistroOnline;
using MivoZa.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace MivoZa.Controle.Movimentações
{
    /// <summary>
    /// Its public methods are the entry points: three registration flows and two pass-through
    /// helpers. The private methods form the flows' steps: URL choice, adaptation, validation,
    /// signing and transport.
    /// </summary>
    public class ControladorRegistroOnline
    {
        /// <summary>
        /// Creates a new FachadaConsultaCadastrosCobranca on each call and returns its result
        /// unchanged. ConfiguracaoBoleto is the type the registration methods read through
        /// geracao.Configuracao for certificate, environment, carteira and credentials.
        /// </summary>
        public ConfiguracaoBoleto ObterConfiguracaoBoleto(Int64 codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterConfiguracaoBoleto(codigo);
        }

        /// <summary>
        /// Passes the generation straight to ProcessosBoleto.EnviarEmail and returns its Retorno.
        /// No registration or emission happens here.
        /// </summary>
        public Retorno EnviarEmail(GeracaoBoleto geracao)
        {
            return ProcessosBoleto.EnviarEmail(geracao);
        }

        /// <summary>
        /// Chooses the signed-message endpoint. Only ambiente 0 gives the homologation address; any
        /// other value, including unexpected ones such as 2 or -1, gives the production address.
        /// </summary>
        private string RetornaUrlEnvio(int ambiente)
        {
            if (ambiente == 0)
            {
                return "https://cobranca.bradesconetempresa.b.br/ibpjregistrotitulows/registrotitulohomologacao";
            }
            else
            {
                return "https://cobranca.bradesconetempresa.b.br/ibpjregistrotitulows/registrotitulo";
            }
        }

        /// <summary>
        /// Chooses one of four endpoints for the BB route. Only ambiente 1 selects the production
        /// pair, and every other value selects the homologation pair. This is the reverse default
        /// of RetornaUrlEnvio, so an ambiente of 2 means production there and homologation here.
        /// </summary>
        private string retornaUrlEnvioBB(string tipoUrl, int ambiente)
        {
            if (ambiente == 1)
            {
                // The comparison is exact and accent-sensitive. Only "Autenticação" returns the
                // token endpoint; any other text, such as the "RegistrarBoleto" that
                // RegistrarBoletosBB passes, returns the registration endpoint.
                if (tipoUrl == "Autenticação")
                {
                    return "https://oauth.bb.com.br/oauth/token";
                }
                else
                {
                    return "https://cobranca.bb.com.br:7101/registrarBoleto";
                }
                
            }
            else
            {
                if (tipoUrl == "Autenticação")
                {
                    return "https://oauth.hm.bb.com.br/oauth/token";
                }
                else
                {
                    return "https://cobranca.homologa.bb.com.br:7101/registrarBoleto";
                }
                
            }
        }

        /// <summary>
        /// Checks a BoletoOnline against the length limits of the signed-message route before
        /// anything is signed or sent. Fields are tested in a fixed order, and only the first
        /// failure is reported, as a Retorno with Status false and a Portuguese message; success is
        /// Retorno(true). Required fields are rejected when they equal the empty string, optional
        /// ones only when too long. The limits line up with AdaptarBoleto's output: nuNegociacao,
        /// for example, is built as exactly 18 characters.
        /// </summary>
        private Retorno ValidarBoleto(BoletoOnline boleto)
        {
            // AdaptarBoleto fills nuCPFCNPJ with an 8-character base, which passes the 9-character
            // limit checked here.
            if (boleto.nuCPFCNPJ == "" || boleto.nuCPFCNPJ.Length > 9)
                return new Retorno(false, "Campo CPF/CNPJ do Beneficiário não pode ser vazio e precisa ter tamanho máximo de 9");
            else if (boleto.filialCPFCNPJ == "" || boleto.filialCPFCNPJ.Length > 4)
                return new Retorno(false, "Campo Filial do CPF/CNPJ não pode ser vazio e precisa ter tamanho máximo de 4");
            else if (boleto.ctrlCPFCNPJ == "" || boleto.ctrlCPFCNPJ.Length > 2)
                return new Retorno(false, "Campo Dígito de controle do CPF/CNPJ não pode ser vazio e precisa ter tamanho máximo de 2");
            else if (boleto.cdTipoAcesso == "" || boleto.cdTipoAcesso.Length > 1)
                return new Retorno(false, "Campo Tipo de acesso não pode ser vazio e precisa ter tamanho máximo de 1");
            else if (boleto.clubBanco.Length > 10)
                return new Retorno(false, "Campo Club do banco precisa ter tamanho máximo de 10");
            else if (boleto.cdTipoContrato.Length > 3)
                return new Retorno(false, "Campo Tipo de contrato precisa ter tamanho máximo de 3");
            else if (boleto.nuSequenciaContrato.Length > 10)
                return new Retorno(false, "Campo Sequência de contrato precisa ter tamanho máximo de 10");
            else if (boleto.idProduto == "" || boleto.idProduto.Length > 2)
                return new Retorno(false, "Campo Código da Carteira não pode ser vazio e precisa ter tamanho máximo de 2");
            else if (boleto.nuNegociacao == "" || boleto.nuNegociacao.Length > 18)
                return new Retorno(false, "Campo Número da negociação não pode ser vazio e precisa ter tamanho máximo de 18");
            else if (boleto.cdBanco == "" || boleto.cdBanco.Length > 3)
                return new Retorno(false, "Campo Código do banco não pode ser vazio e precisa ter tamanho máximo de 3");
            else if (boleto.eNuSequenciaContrato.Length > 10)
                return new Retorno(false, "Campo Sequência de contrato precisa ter tamanho máximo de 10");
            else if (boleto.tpRegistro == "" || boleto.tpRegistro.Length > 3)
                return new Retorno(false, "Campo Tipo de registro não pode ser vazio e precisa ter tamanho máximo de 3");
            else if (boleto.cdProduto.Length > 8)
                return new Retorno(false, "Campo Código do produto precisa ter tamanho máximo de 8");
            else if (boleto.nuTitulo.Length > 11)
                return new Retorno(false, "Campo Nosso número precisa ter tamanho máximo de 11");
            else if (boleto.nuCliente == "" || boleto.nuCliente.Length > 10)
                return new Retorno(false, "Campo Seu número não pode ser vazio e precisa ter tamanho máximo de 10");
            else if (boleto.dtEmissaoTitulo == "" || boleto.dtEmissaoTitulo.Length > 10)
                return new Retorno(false, "Campo Data de emissão não pode ser vazio e precisa ter tamanho máximo de 10");
            else if (boleto.dtVencimentoTitulo == "" || boleto.dtVencimentoTitulo.Length > 10)
                return new Retorno(false, "Campo Data de vencimento não pode ser vazio e precisa ter tamanho máximo de 10");
            else if (boleto.tpVencimento == "" || boleto.tpVencimento.Length > 1)
                return new Retorno(false, "Campo Tipo de vencimento não pode ser vazio e precisa ter tamanho máximo de 1");
            else if (boleto.vlNominalTitulo == "" || boleto.vlNominalTitulo.Length > 17)
                return new Retorno(false, "Campo Valor nominal não pode ser vazio e precisa ter tamanho máximo de 17");
            else if (boleto.cdEspecieTitulo == "" || boleto.cdEspecieTitulo.Length > 2)
                return new Retorno(false, "Campo Código da espécie não pode ser vazio e precisa ter tamanho máximo de 2");
            else if (boleto.controleParticipante.Length > 25)
                return new Retorno(false, "Campo Controle participante precisa ter tamanho máximo de 25");
            else if (boleto.percentualJuros.Length > 8)
                return new Retorno(false, "Campo % juros precisa ter tamanho máximo de 8");
            else if (boleto.vlJuros.Length > 17)
                return new Retorno(false, "Campo Valor juros precisa ter tamanho máximo de 17");
            else if (boleto.qtdeDiasJuros.Length > 2)
                return new Retorno(false, "Campo quantidade de dias do juros precisa ter tamanho máximo de 2");
            else if (boleto.percentualMulta.Length > 8)
                return new Retorno(false, "Campo % multa precisa ter tamanho máximo de 8");
            else if (boleto.vlMulta.Length > 17)
                return new Retorno(false, "Campo Valor multa precisa ter tamanho máximo de 17");
            else if (boleto.qtdeDiasMulta.Length > 3)
                return new Retorno(false, "Campo quantidade de dias da multa precisa ter tamanho máximo de 3");
            else if (boleto.percentualDesconto1.Length > 8)
                return new Retorno(false, "Campo % desconto 1 precisa ter tamanho máximo de 8");
            else if (boleto.vlDesconto1.Length > 17)
                return new Retorno(false, "Campo Valor desconto 1 precisa ter tamanho máximo de 17");
            else if ((boleto.vlDesconto1 !="0" || boleto.percentualDesconto1 !="0") &&  (boleto.dataLimiteDesconto1 == "" || boleto.dataLimiteDesconto1.Length > 10))
                return new Retorno(false, "Campo Data limite do desconto 1 não pode ser vazio e precisa ter tamanho máximo de 10");
            else if (boleto.percentualDesconto2.Length > 8)
                return new Retorno(false, "Campo % desconto 2 precisa ter tamanho máximo de 8");
            else if (boleto.vlDesconto2.Length > 17)
                return new Retorno(false, "Campo Valor desconto 2 precisa ter tamanho máximo de 17");
            else if ((boleto.vlDesconto2 != "0" || boleto.percentualDesconto2 != "0") && (boleto.dataLimiteDesconto2 == "" || boleto.dataLimiteDesconto2.Length > 10))
                return new Retorno(false, "Campo Data limite do desconto 2 não pode ser vazio e precisa ter tamanho máximo de 10");
            else if (boleto.percentualDesconto3.Length > 8)
                return new Retorno(false, "Campo % desconto 3 precisa ter tamanho máximo de 8");
            else if (boleto.vlDesconto3.Length > 17)
                return new Retorno(false, "Campo valor desconto 3 precisa ter tamanho máximo de 17");
            else if ((boleto.vlDesconto3 != "0" || boleto.percentualDesconto3 != "0") && (boleto.dataLimiteDesconto3 == "" || boleto.dataLimiteDesconto3.Length > 10))
                return new Retorno(false, "Campo dataLimiteDesconto3 não pode ser vazio e precisa ter tamanho máximo de 10");
            else if (boleto.percentualBonificacao.Length > 8)
                return new Retorno(false, "Campo % bonificação precisa ter tamanho máximo de 8");
            else if (boleto.vlBonificacao.Length > 17)
                return new Retorno(false, "Campo Valor bonificação precisa ter tamanho máximo de 17");
            else
            {
                // The bonus term and date are required only when a bonus percentage or value
                // differs from "0". AdaptarBoleto sets both to "0", so this branch is skipped for
                // boletos it builds.
                if (boleto.percentualBonificacao != "0" || boleto.vlBonificacao !="0")
                {
                    if (boleto.prazoBonificacao == "" || boleto.prazoBonificacao.Length > 2)
                        return new Retorno(false, "Campo Prazo de bonificação não pode ser vazio e precisa ter tamanho máximo de 2");
                    else if (boleto.dtLimiteBonificacao == "" || boleto.dtLimiteBonificacao.Length > 10)
                        return new Retorno(false, "Campo Data limite de bonificação não pode ser vazio e precisa ter tamanho máximo de 10");
                }
                 
            }
            // Reached only when every check above has passed. The pagador checks below keep the
            // same first-failure-wins order.
            if (boleto.vlAbatimento.Length > 17)
                return new Retorno(false, "Campo Valor do abatimento precisa ter tamanho máximo de 17");
            else if (boleto.vlIOF == "" || boleto.vlIOF.Length > 17)
                return new Retorno(false, "Campo Valor do IOF não pode ser vazio e precisa ter tamanho máximo de 17");
            else if (boleto.nomePagador == "" || boleto.nomePagador.Length > 70)
                return new Retorno(false, "Campo Nome do pagador não pode ser vazio e precisa ter tamanho máximo de 70");
            else if (boleto.logradouroPagador == "" || boleto.logradouroPagador.Length > 40)
                return new Retorno(false, "Campo Logradouro do pagador não pode ser vazio e precisa ter tamanho máximo de 40");
            else if (boleto.nuLogradouroPagador == "" || boleto.nuLogradouroPagador.Length > 10)
                return new Retorno(false, "Campo Número do endereço do pagador não pode ser vazio e precisa ter tamanho máximo de 10");
            else if (boleto.complementoLogradouroPagador.Length > 15)
                return new Retorno(false, "Campo Complemento do endereço do pagador precisa ter tamanho máximo de 15");
            else if (boleto.cepPagador == "" || boleto.cepPagador.Length > 5)
                return new Retorno(false, "Campo CEP do pagador não pode ser vazio e precisa ter tamanho máximo de 5");
            else if (boleto.complementoCepPagador == "" || boleto.complementoCepPagador.Length > 3)
                return new Retorno(false, "Campo Complemento do CEP do pagador não pode ser vazio e precisa ter tamanho máximo de 3");
            else if (boleto.bairroPagador == "" || boleto.bairroPagador.Length > 40)
                return new Retorno(false, "Campo Bairro do pagador não pode ser vazio e precisa ter tamanho máximo de 40");
            else if (boleto.municipioPagador == "" || boleto.municipioPagador.Length > 30)
                return new Retorno(false, "Campo Município do pagador não pode ser vazio e precisa ter tamanho máximo de 30");
            else if (boleto.ufPagador == "" || boleto.ufPagador.Length > 2)
                return new Retorno(false, "Campo UF do pagador não pode ser vazio e precisa ter tamanho máximo de 2");
            else if (boleto.cdIndCpfcnpjPagador == "" || boleto.cdIndCpfcnpjPagador.Length > 1)
                return new Retorno(false, "Campo Indicador CPF/CNPJ do pagador não pode ser vazio e precisa ter tamanho máximo de 1");
            else if (boleto.nuCpfcnpjPagador == "" || boleto.nuCpfcnpjPagador.Length > 14)
                return new Retorno(false, "Campo CPF/CNPJ do pagador não pode ser vazio e precisa ter tamanho máximo de 14");
            else if (boleto.endEletronicoPagador.Length > 70)
                return new Retorno(false, "Campo E-mail do pagador precisa ter tamanho máximo de 70");
            else if (boleto.nomeSacadorAvalista.Length > 40)
                return new Retorno(false, "Campo Nome do sacador avalista precisa ter tamanho máximo de 40");
            else
            {
                // Sacador avalista fields are checked only when a name is present. With an empty
                // name, none of the address or document checks below apply, even though
                // AdaptarBoleto fills several of those fields with "0".
                if (boleto.nomeSacadorAvalista != "")
                {
                    if (boleto.logradouroSacadorAvalista == "" || boleto.logradouroSacadorAvalista.Length > 40)
                        return new Retorno(false, "Campo Logradouro do sacador avalista não pode ser vazio e precisa ter tamanho máximo de 40");
                    else if (boleto.nuLogradouroSacadorAvalista == "" || boleto.nuLogradouroSacadorAvalista.Length > 10)
                        return new Retorno(false, "Campo Número do endereço do sacador avalista não pode ser vazio e precisa ter tamanho máximo de 10");
                    else if (boleto.complementoLogradouroSacadorAvalista.Length > 15)
                        return new Retorno(false, "Campo Complemento do endereço do sacador avalista precisa ter tamanho máximo de 15");
                    else if (boleto.cepSacadorAvalista == "" || boleto.cepSacadorAvalista.Length > 5)
                        return new Retorno(false, "Campo CEP do sacador avalista não pode ser vazio e precisa ter tamanho máximo de 5");
                    else if (boleto.complementoCepSacadorAvalista == "" || boleto.complementoCepSacadorAvalista.Length > 3)
                        return new Retorno(false, "Campo Complemento do CEP do sacador avalista não pode ser vazio e precisa ter tamanho máximo de 3");
                    else if (boleto.bairroSacadorAvalista == "" || boleto.bairroSacadorAvalista.Length > 40)
                        return new Retorno(false, "Campo Bairro do sacador avalista não pode ser vazio e precisa ter tamanho máximo de 40");
                    else if (boleto.municipioSacadorAvalista == "" || boleto.municipioSacadorAvalista.Length > 40)
                        return new Retorno(false, "Campo Município do sacador avalista não pode ser vazio e precisa ter tamanho máximo de 40");
                    else if (boleto.ufSacadorAvalista == "" || boleto.ufSacadorAvalista.Length > 2)
                        return new Retorno(false, "Campo UF do sacador avalista não pode ser vazio e precisa ter tamanho máximo de 2");
                    else if (boleto.cdIndCpfcnpjSacadorAvalista == "" || boleto.cdIndCpfcnpjSacadorAvalista.Length > 1)
                        return new Retorno(false, "Campo Indice CPF/CNPJ do sacador avalista não pode ser vazio e precisa ter tamanho máximo de 1");
                    else if (boleto.nuCpfcnpjSacadorAvalista == "" || boleto.nuCpfcnpjSacadorAvalista.Length > 14)
                        return new Retorno(false, "Campo CPF/CNPJ do sacador avalista não pode ser vazio e precisa ter tamanho máximo de 14");
                    else if (boleto.endEletronicoSacadorAvalista.Length > 70)
                        return new Retorno(false, "Campo E-mail do sacador avalista precisa ter tamanho máximo de 70");
                }      
            }
            return new Retorno(true);
        }

        private Retorno ValidarBoletoOnlineBB(BoletoOnlineBB boleto)
        {
            return new Retorno(true);
        }

        /// <summary>
        /// Turns a BoletoOnline into the request text for the signed-message route. The boleto is
        /// serialized to indented JSON and signed with SHA256withRSA, using the private key of the
        /// certificate found by the given number. The result is wrapped as CMS signed data carrying
        /// both the signer's certificate and the JSON, DER-encoded, and returned as Base64. The
        /// caller UTF-8-encodes this Base64 string, so the HTTP body is Base64 text rather than raw
        /// DER.
        /// </summary>
        private string ObterMensagemEnvio(string certificado, BoletoOnline boleto)
        {
            try
            {
                UTF8Encoding encoding = new UTF8Encoding();
                CmsSignedDataGenerator generator = new CmsSignedDataGenerator();
                SignerInfoGeneratorBuilder signerInfoGeneratorBuilder = new SignerInfoGeneratorBuilder();
                // The signed payload is exactly this JSON text, so BoletoOnline's property names
                // and formatting, as Newtonsoft writes them, are what the service receives.
                // Changing serializer settings changes the signed bytes.
                string mensagemSign = JsonConvert.SerializeObject(boleto, Formatting.Indented);
                X509Certificate2 certificadoSign = UtilitarioAssinatura.ObterCertificadoPeloNumero(certificado);
                ArrayList list = new ArrayList();
                // DotNetUtilities.GetKeyPair converts the .NET private key into a BouncyCastle key
                // pair. The certificate must therefore carry a private key that this process can
                // read.
                AsymmetricKeyParameter privateKey = DotNetUtilities.GetKeyPair(certificadoSign.PrivateKey).Private;
                // The certificate is rebuilt from its raw DER bytes and converted to the
                // BouncyCastle type, which the signer info and the certificate store below
                // require.
                System.Security.Cryptography.X509Certificates.X509Certificate certificadoOriginal = new System.Security.Cryptography.X509Certificates.X509Certificate(certificadoSign.RawData);
                Org.BouncyCastle.X509.X509Certificate certificadoBouncol = DotNetUtilities.FromX509Certificate(certificadoOriginal);
                // Registers a single signer: SHA-256 with RSA over the content, identified by the
                // BouncyCastle copy of the same certificate whose key signs.
                generator.AddSignerInfoGenerator(
                signerInfoGeneratorBuilder.Build(
                new Asn1SignatureFactory("SHA256WithRSA", privateKey), certificadoBouncol));

                //the chain is built using Bouncycastle as well
                list.Add(certificadoBouncol);
                // The collection store holds just the signer certificate. Adding it puts that
                // certificate inside the CMS message, so the receiver can verify the signature
                // without holding the certificate beforehand.
                IX509Store x509Certs = X509StoreFactory.Create(
                    "Certificate/Collection",
                    new X509CollectionStoreParameters(list));
                generator.AddCertificates(x509Certs);
                //the final Pkcs7 / Cms signed message as a byte array is created
                //actually does the signing process
                byte[] msgBytes = encoding.GetBytes(mensagemSign);
                CmsProcessableByteArray content = new CmsProcessableByteArray(msgBytes);
                // Passing true encapsulates the content, so the JSON travels inside the signed
                // message instead of alongside a detached signature.
                CmsSignedData cms = generator.Generate(content, true);

                // GetEncoded yields the DER bytes of the whole CMS structure, and Base64 turns
                // them into text for the caller.
                byte[] msgAssinada = cms.GetEncoded();
                return Convert.ToBase64String(msgAssinada);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Posts the signed message to uri and reads the answer. The response body is expected to
        /// be XML whose root element's text is JSON. For example, a root containing {"cdErro":"0"}
        /// gives Root.Value equal to that JSON, which is then deserialized into
        /// RetornoBoletoOnline. Nothing here catches parsing errors, network failures or
        /// WebRequest's exceptions for non-success HTTP status, so they all reach the caller.
        /// </summary>
        private RetornoBoletoOnline EnviaParaWebService(string uri, byte[] sig)
        {
            // This sets the protocol for the whole process, not just this request. Every later
            // ServicePointManager-based connection is limited to TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Create a webrequest with the specified url 
            WebRequest myWebRequest = WebRequest.Create(uri);
            myWebRequest.Method = "POST";
            // The body is the Base64 text produced by ObterMensagemEnvio, sent under the PKCS#7
            // signature media type.
            myWebRequest.ContentType = "application/pkcs7-signature";
            // ContentLength is fixed before writing and must match the bytes written; the single
            // Write of the whole sig array below keeps them equal.
            myWebRequest.ContentLength = sig.Length;
            WebResponse myWebResponse;
            using (Stream requestStream = myWebRequest.GetRequestStream())
            {
                requestStream.Write(sig, 0, sig.Length);                
            }
            // The request stream was disposed above, so the body is complete before GetResponse
            // waits for the answer.
            myWebResponse = myWebRequest.GetResponse();
            using (Stream responseStream = myWebResponse.GetResponseStream())
            {
                if (responseStream == null)
                {
                    // A missing response stream is thrown as an exception rather than returned as
                    // a failed Retorno.
                    throw new ApplicationException("erro ao obter resposta");
                }
                StreamReader myStreamReader = new StreamReader(responseStream);
                string Json = myStreamReader.ReadToEnd();
                return JsonConvert.DeserializeObject<RetornoBoletoOnline>(XDocument.Parse(Json).Root.Value);
            }            
        }

        /// <summary>
        /// Loads the client certificate for mutual TLS on the BB route from a file path, with an
        /// empty password. MachineKeySet and PersistKeySet place the imported private key in the
        /// machine key store and persist it, rather than using a per-user, temporary container.
        /// </summary>
        private X509Certificate2Collection ObtenhaCertificadoBB(string caminho)
        {
            string certPath = caminho ?? "";
            X509Certificate2Collection clientCertificates = new X509Certificate2Collection();
            clientCertificates.Import(certPath, "", X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);
            // Installs a process-wide server certificate callback that accepts a server only when
            // there are no SSL policy errors. It replaces any callback set elsewhere and is
            // reinstalled on every call.
            ServicePointManager.ServerCertificateValidationCallback = (sender, X509Certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

            return clientCertificates;
        }

        /// <summary>
        /// Requests an OAuth access token with the client-credentials grant, authenticating with
        /// HTTP Basic credentials and the client certificate at caminhoCertificado. Failures inside
        /// the request do not escape. On success the deserialized token gets retorno.Status true;
        /// on any exception a fresh TokenRest is returned with Status false and the exception
        /// message. EnviarBoletoBBWS checks that status before sending anything.
        /// </summary>
        private TokenRest obterTokenBB(string clientId, string clientSecret, string url, string caminhoCertificado)
        {
            TokenRest respostaToken;
            // Basic credentials are Base64 of "clientId:clientSecret". For example, "abc" and
            // "xyz" give "abc:xyz" and then "YWJjOnh5eg==".
            string chaveUsuario = clientId + ":" + clientSecret;
            byte[] textoBytes = System.Text.Encoding.UTF8.GetBytes(chaveUsuario);
            string codificado = Convert.ToBase64String(textoBytes);
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                HttpWebRequest requestToken = (HttpWebRequest)WebRequest.Create(url);
                requestToken.AllowAutoRedirect = true;
                requestToken.ClientCertificates = ObtenhaCertificadoBB(caminhoCertificado);
                requestToken.Method = "POST";
                requestToken.Headers.Add("Authorization", "Basic " + codificado);
                requestToken.ContentType = "application/x-www-form-urlencoded";
                requestToken.Headers.Set("Cache-Control", "no-cache");
                // A form-encoded body asking for a client-credentials token limited to the boleto
                // registration scope.
                string body = "grant_type=client_credentials&scope=cobranca.registro-boletos";
                byte[] bytesBody = System.Text.Encoding.UTF8.GetBytes(body);
                requestToken.ContentLength = bytesBody.Length;
                var stream = requestToken.GetRequestStream();
                stream.Write(bytesBody, 0, bytesBody.Length);
                // Closing the request stream completes the body. GetResponse below then waits for
                // the token JSON.
                stream.Close();

                using (var WebResponse = requestToken.GetResponse())
                {
                    using (var _streamReader = new StreamReader(WebResponse.GetResponseStream())) 
                    {
                        TokenRest jsonDeserialize = JsonConvert.DeserializeObject<TokenRest>(_streamReader.ReadToEnd());
                        // Success is marked here, after deserialization. If the reply deserializes
                        // to null, this line throws and the catch reports a failure instead.
                        // EnviarBoletoBBWS later copies this retorno into its own result.
                        jsonDeserialize.retorno.Status = true;
                        respostaToken = jsonDeserialize;
                    }
                }
                return respostaToken;
            }
            catch (Exception ex)
            {
                // Only retorno.Status false marks this token as unusable, so callers must check it
                // before reading token_type or access_token.
                TokenRest r = new TokenRest();
                r.retorno.Status = false;
                r.retorno.Mensagem = ex.Message;
                return r;
                
            }
        }

        /// <summary>
        /// Registers one BB boleto through a SOAP call authorized by Token. A failed token is
        /// returned at once as the result's retorno, without contacting the service. Otherwise the
        /// boleto is wrapped in an Envelope with an empty Header, written by UtilitarioXML and
        /// posted with the client certificate. The first element named resposta in the reply is
        /// deserialized into RetornoBoletoOnlineBB. Exceptions while sending and reading become a
        /// Retorno with Status false and the exception message, instead of propagating.
        /// </summary>
        private RetornoBoletoOnlineBB EnviarBoletoBBWS(TokenRest Token, string url, BoletoOnlineBB boletoBB, string caminhoCertificado)
        {
            RetornoBoletoOnlineBB retorno = new RetornoBoletoOnlineBB();
            if (!Token.retorno.Status)
            {
                retorno.retorno = Token.retorno;
                return retorno;
            }

            // The same process-wide TLS 1.2 setting as the other routes; the token call has
            // already applied it too.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            Envelope envelope = new Envelope();
            envelope.Header = new Header();
            envelope.Body = new Body();      
            envelope.Body.BoletoOnlineBB = boletoBB;
            // The XML text is UTF-8 encoded next, and that byte count becomes ContentLength. The
            // body must therefore be written from these same bytes.
            string xml = UtilitarioXML.EscreveSoapBoletoOnlineBB(envelope, true);
            byte[] bytes = Encoding.UTF8.GetBytes(xml);

            HttpWebRequest request = WebRequest.CreateHttp(url);
            request.ContentLength = bytes.Length;
            request.AllowAutoRedirect = true;
            // The certificate file is read again for this request, separately from the copy loaded
            // for the token. This call also reinstalls the process-wide server certificate
            // callback.
            request.ClientCertificates = ObtenhaCertificadoBB(caminhoCertificado);
            request.Method = "POST";
            request.Headers.Add("SOAPAction", "registrarBoleto");
            // The header joins token_type and access_token with a space. For example, "Bearer" and
            // "abc123" give "Bearer abc123".
            request.Headers.Add("Authorization", Token.token_type + " " + Token.access_token);
            request.ContentType = "text/xml;charset=utf-8";
            request.Accept = "text/xml";
            // 10000 ms means a service slower than 10 seconds produces a timeout exception, which
            // the catch below turns into a failed retorno.
            request.Timeout = 10000;
            
            try
            {
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bytes, 0, bytes.Length);
                    using (WebResponse response1 = request.GetResponse())
                    {
                        using (Stream dataStream = response1.GetResponseStream())
                        {
                            using (StreamReader sr = new StreamReader(dataStream))
                            {
                                XDocument doc = XDocument.Parse(sr.ReadToEnd());
                                // Matching on LocalName ignores XML namespaces and prefixes, so
                                // resposta is found wherever the SOAP body puts it. If no such
                                // element exists, elemXML is null, the CreateReader call throws,
                                // and the catch reports a failure.
                                var elemXML = doc.Root.Descendants().FirstOrDefault(d => d.Name.LocalName.Equals("resposta"));
                                var output = new XmlSerializer(typeof(RetornoBoletoOnlineBB));
                                using (System.Xml.XmlReader reader = elemXML.CreateReader())
                                {
                                    retorno = (RetornoBoletoOnlineBB)output.Deserialize(reader);
                                    // The token's successful retorno overwrites whatever was
                                    // deserialized. So retorno.Status reflects that the exchange
                                    // completed, while codigoRetornoPrograma carries the service's
                                    // verdict.
                                    retorno.retorno = Token.retorno;
                                }
                                sr.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only retorno is replaced here; any other fields keep what they held before the
                // failure, so callers read the message from retorno.
                retorno.retorno = new Retorno(false, ex.Message);
            }
            return retorno;
        }

        private RetornoBoletoOnlineBB StreamRegistra(HttpWebRequest requestRegistra)
        {
            
            using (WebResponse WebResponse = requestRegistra.GetResponse())
            {
                using (StreamReader StreamReader = new StreamReader(WebResponse.GetResponseStream()))
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a species abbreviation to the two-character code sent as cdEspecieTitulo. Matching
        /// is exact and case-sensitive: "NP" gives "12", but "np" or any unlisted species falls to
        /// "99".
        /// </summary>
        private string ObterCodigoEspecie(string especie)
        {
            switch (especie)
            {
                case "DM":
                    return "02";
                case "NP":
                    return "12";
                case "RC":
                    return "17";
                case "LC":
                    return "07";
                case "ND":
                    return "19";
                case "NS":
                    return "16";
                default:
                    return "99";
            }
        }

        /// <summary>
        /// Formats a percentage as 8 characters, three integer digits then five decimal digits,
        /// with no separator. It relies on the current culture putting the decimal part after a
        /// comma, so that percentualSplit[1] exists. With such a culture, 2.5 becomes "2,50",
        /// splits into "2" and "50", and returns "002" + "50000" = "00250000". "n2" rounds to two
        /// decimals, so the last three characters are always padding zeros.
        /// </summary>
        private string FormatarPercentual(double percentual)
        {
            string[] percentualSplit = percentual.ToString("n2").Split(',');
            string inteiro = percentualSplit[0];
            string decimais = percentualSplit[1];
            return inteiro.PadLeft(3, '0') + decimais.PadRight(5, '0');
        }

        /// <summary>
        /// Builds the request object for the signed-message route from the configuration and a
        /// generated boleto. Beneficiary document, agency/account and pagador data are cut or
        /// padded into the fixed-width pieces that ValidarBoleto checks, and values the route does
        /// not use are set to "0". Juros, multa and desconto are filled only when positive.
        /// qtdDiasMulta and qtdDiasJuros fall back to 1 when a rate is present but the day count is
        /// zero or negative.
        /// </summary>
        private BoletoOnline AdaptarBoleto(ConfiguracaoBoleto configuracao, Boleto boleto, int qtdDiasMulta, int qtdDiasJuros)
        {
            BoletoOnline b = new BoletoOnline();
            // The beneficiary document is split into base, branch and control digits. A 14-digit
            // value such as "11222333000181" gives "11222333", "0001" and "81". Any other length
            // gets branch "0" and control digits from positions 9 and 10.
            b.nuCPFCNPJ = configuracao.Beneficiario.CpfCnpj.Substring(0, 8);
            b.filialCPFCNPJ = configuracao.Beneficiario.CpfCnpj.Length == 14 ? configuracao.Beneficiario.CpfCnpj.Substring(8, 4) : "0";
            b.ctrlCPFCNPJ = configuracao.Beneficiario.CpfCnpj.Length == 14 ? configuracao.Beneficiario.CpfCnpj.Substring(12, 2) : configuracao.Beneficiario.CpfCnpj.Substring(9, 2);
            // The literals from here to tpRegistro are identical for every beneficiary and
            // configuration; only the fields read from configuracao vary.
            b.cdTipoAcesso = "2";
            b.clubBanco = "2269651";
            b.cdTipoContrato = "48";
            b.nuSequenciaContrato = "0";
            b.eNuSequenciaContrato = "0";
            // Carteira is left-padded to two digits, so 9 becomes "09"; ValidarBoleto rejects
            // anything longer than 2.
            b.idProduto = configuracao.Carteira.ToString().PadLeft(2, '0');
            // Agency padded to 4, then seven zeros, then account padded to 7, giving the 18
            // characters ValidarBoleto allows. Agency "123" and account "45678" give
            // "012300000000045678"; a longer agency or account pushes the result past 18 and
            // validation rejects it.
            b.nuNegociacao = configuracao.Beneficiario.ContaCorrente.NumeroAgencia.PadLeft(4, '0') + "0000000" + configuracao.Beneficiario.ContaCorrente.NumeroContaCorrente.PadLeft(7, '0');
            b.cdBanco = "237";
            b.tpRegistro = "1";
            // The sequence number is sent as plain decimal text, and ValidarBoleto rejects
            // anything over 11 characters.
            b.nuTitulo = boleto.SequenciaNossoNumero.ToString();
            b.nuCliente = boleto.NumeroDocumento;
            // In a custom format, '/' is replaced by the current culture's date separator. With a
            // one-character separator the result is 10 characters, the limit ValidarBoleto applies
            // to both dates.
            b.dtEmissaoTitulo = boleto.DataDocumento.ToString("dd/MM/yyyy");
            b.dtVencimentoTitulo = boleto.DataVencimento.ToString("dd/MM/yyyy");
            b.tpVencimento = "0";
            // The value is expected in cents without a separator. For example, 150.75 formats as
            // "150.75" and becomes "15075".
            b.vlNominalTitulo = boleto.ValorDocumento.ToString("F2", CultureInfo.InvariantCulture).Replace(".", "");
            b.cdProduto = "0";
            b.cdEspecieTitulo = ObterCodigoEspecie(boleto.Especie);
            b.tpProtestoAutomaticoNegativacao = "0";
            b.prazoProtestoAutomaticoNegativacao = "0";
            // A positive rate is formatted by FormatarPercentual and given at least one day:
            // qtdDiasJuros 0 becomes "1", while 5 stays "5". With no rate, both fields are "0".
            // vlJuros stays "0" in both cases, so only the percentage is sent.
            if (boleto.Juros > 0)
            {
                b.percentualJuros = FormatarPercentual(boleto.Juros);
                if (qtdDiasJuros > 0)
                    b.qtdeDiasJuros = qtdDiasJuros.ToString();
                else
                    b.qtdeDiasJuros = "1";
            }
            else
            {
                b.percentualJuros = "0";
                b.qtdeDiasJuros = "0";
            }
            b.vlJuros = "0";
            // The same rule as juros: a positive multa produces an 8-character percentage and a
            // day count of at least 1, and vlMulta stays "0".
            if (boleto.Multa > 0)
            {
                b.percentualMulta = FormatarPercentual(boleto.Multa);
                if (qtdDiasMulta > 0)
                    b.qtdeDiasMulta = qtdDiasMulta.ToString();
                else
                    b.qtdeDiasMulta = "1";
            }
            else
            {
                b.percentualMulta = "0";
                b.qtdeDiasMulta = "0";
            }
            b.vlMulta = "0";
            // A positive desconto becomes percentage discount 1, limited to the due date.
            // vlDesconto1 is "0", so ValidarBoleto demands dataLimiteDesconto1 only when the
            // percentage differs from "0", which holds exactly in this branch.
            if (boleto.Desconto > 0)
            {
                b.dataLimiteDesconto1 = boleto.DataVencimento.ToString("dd/MM/yyyy");
                b.percentualDesconto1 = FormatarPercentual(boleto.Desconto);
            }
            else
            {
                b.percentualDesconto1 = "0";
            }
            // The unused value, discount, bonus, rebate and IOF fields are set to "0" rather than
            // left empty. This keeps the conditional checks in ValidarBoleto for discounts 2 and 3
            // and for the bonus from requiring dates and terms, and satisfies the non-empty check
            // on vlIOF.
            b.vlDesconto1 = "0";
            b.vlDesconto2 = "0";
            b.vlDesconto3 = "0";
            b.percentualDesconto2 = "0";
            b.percentualDesconto3 = "0";
            b.percentualBonificacao = "0";
            b.vlBonificacao = "0";
            b.vlAbatimento = "0";
            b.vlIOF = "0";
            b.qtdePagamentoParcial = "0";
            b.prazoBonificacao = "0";
            b.cepSacadorAvalista = "0";
            b.complementoCepSacadorAvalista = "0";
            b.cdIndCpfcnpjSacadorAvalista = "0";
            b.nuCpfcnpjSacadorAvalista = "0";
            b.nomePagador = boleto.Pagador.Nome;
            b.logradouroPagador = boleto.Pagador.Endereco.Logradouro;
            // An empty street number is sent as "SN", because ValidarBoleto rejects an empty
            // nuLogradouroPagador.
            b.nuLogradouroPagador = boleto.Pagador.Endereco.Numero == "" ? "SN" : boleto.Pagador.Endereco.Numero;
            // A null complement becomes "", so the length check in ValidarBoleto has a string to
            // measure.
            b.complementoLogradouroPagador = boleto.Pagador.Endereco.Complemento == null ? "" : boleto.Pagador.Endereco.Complemento;
            // The CEP is split into its first five and next three characters, so it needs at least
            // 8 characters with no hyphen; "01310100" gives "01310" and "100".
            b.cepPagador = boleto.Pagador.Endereco.Cep.Substring(0, 5);
            b.complementoCepPagador = boleto.Pagador.Endereco.Cep.Substring(5, 3);
            b.bairroPagador = boleto.Pagador.Endereco.Bairro;
            b.municipioPagador = boleto.Pagador.Endereco.Cidade.Nome;
            b.ufPagador = boleto.Pagador.Endereco.Cidade.Uf;
            // A document of exactly 14 characters is marked "2" and any other length "1"; the
            // document text itself is sent unchanged.
            b.cdIndCpfcnpjPagador = boleto.Pagador.CpfCnpj.Length == 14 ? "2" : "1";
            b.nuCpfcnpjPagador = boleto.Pagador.CpfCnpj;
            return b;
        }

        /// <summary>
        /// Builds the SOAP request object for the BB route. Numeric fields use int.Parse or
        /// long.Parse, so a beneficiary code, variação, CEP or pagador document that is not a valid
        /// number throws out of RegistrarBoletosBB instead of returning a Retorno. Long texts are
        /// cut to fixed widths: name and street 60, city 20, neighbourhood 30, title number 15.
        /// Juros, multa and desconto get type 1 only when positive.
        /// </summary>
        private BoletoOnlineBB AdaptarBoletoBB(ConfiguracaoBoleto configuracao, Boleto boleto)
        {
            BoletoOnlineBB b = new BoletoOnlineBB();
            b.numeroConvenio = int.Parse(configuracao.Beneficiario.CodigoBeneficiario);
            b.numeroCarteira = configuracao.Carteira;
            b.numeroVariacaoCarteira = int.Parse(configuracao.VariacaoCarteira);
            b.codigoModalidadeTitulo = 1;
            // The dots are literal, so unlike AdaptarBoleto's dates these do not depend on the
            // culture's date separator.
            b.dataEmissaoTitulo = boleto.DataDocumento.ToString("dd.MM.yyyy");
            b.dataVencimentoTitulo = boleto.DataVencimento.ToString("dd.MM.yyyy");
            b.valorOriginalTitulo = boleto.ValorDocumento;
            // The discount is sent as an amount (type 1, value Desconto, percentage 0.00) valid
            // until the due date, whereas AdaptarBoleto sends the same Desconto as a percentage.
            if (boleto.Desconto > 0)
            {
                b.codigoTipoDesconto = 1;
                b.dataDescontoTitulo = boleto.DataVencimento.ToString("dd.MM.yyyy");
                b.percentualDescontoTitulo = 0.00;
                b.valorDescontoTitulo = boleto.Desconto;
            }
            else
            {
                b.codigoTipoDesconto = 0;
            }
            // Juros and multa are sent as their raw Juros and Multa values with type 1. Multa is
            // dated from the due date; juros carries no date here.
            if (boleto.Juros > 0)
            {
                b.codigoTipoJuroMora = 1;
                b.valorJuroMoraTitulo = boleto.Juros;
            }
            else
            {
                b.codigoTipoJuroMora = 0;
            }
            if (boleto.Multa > 0)
            {
                b.codigoTipoMulta = 1;
                b.valorMultaTitulo = boleto.Multa;
                b.dataMultaTitulo = boleto.DataVencimento.ToString("dd.MM.yyyy");
            }
            else
            {
                b.codigoTipoMulta = 0;
            }
            b.valorAbatimentoTitulo = 0.00;
            b.codigoAceiteTitulo = boleto.Aceite;
            // The title type is the code BoletoConector returns for the boleto's bank and species,
            // parsed as an integer.
            b.codigoTipoTitulo = int.Parse((BoletoConector.Utilitarios.UtilitarioBanco.ObterCodigoEspecieDocumento(boleto.CodigoBanco,boleto.Especie)));
            b.textoDescricaoTipoTitulo = boleto.Especie;
            b.indicadorPermissaoRecebimentoParcial = "N";
            // The beneficiary-side number keeps at most the first 15 characters of NossoNumero.
            // The client-side number below removes the characters RemoverCaracteresEspeciais
            // strips and left-pads to 20 with zeros; a result longer than 20 is not cut.
            b.textoNumeroTituloBeneficiario = boleto.NossoNumero.Length > 15 ? boleto.NossoNumero.Substring(0, 15) : boleto.NossoNumero;
            b.textoNumeroTituloCliente = UtilitarioTexto.RemoverCaracteresEspeciais(boleto.NossoNumero).PadLeft(20, '0');
            b.codigoTipoContaCaucao = 0;
            b.textoMensagemBloquetoOcorrencia = "";
            // An 11-character document marks the pagador as type 1 and any other length as type 2.
            // Parsing the same text as a long drops leading zeros, so "01234567890" is sent as
            // 1234567890.
            b.codigoTipoInscricaoPagador = boleto.Pagador.CpfCnpj.Length == 11 ? 1 : 2;
            b.numeroInscricaoPagador = long.Parse(boleto.Pagador.CpfCnpj);
            b.nomePagador = boleto.Pagador.Nome.Length > 60 ? boleto.Pagador.Nome.Substring(0, 60) : boleto.Pagador.Nome;
            b.textoEnderecoPagador = boleto.Pagador.Endereco.Logradouro.Length > 60 ? boleto.Pagador.Endereco.Logradouro.Substring(0, 60) : boleto.Pagador.Endereco.Logradouro;
            // Parsing the CEP as an int drops leading zeros, so "01310100" is sent as 1310100, and
            // a CEP containing a hyphen throws a FormatException.
            b.numeroCepPagador = int.Parse(boleto.Pagador.Endereco.Cep);
            b.nomeMunicipioPagador = boleto.Pagador.Endereco.Cidade.Nome.Length > 20 ? boleto.Pagador.Endereco.Cidade.Nome.Substring(0, 20) : boleto.Pagador.Endereco.Cidade.Nome;
            b.nomeBairroPagador = boleto.Pagador.Endereco.Bairro.Length > 30 ? boleto.Pagador.Endereco.Bairro.Substring(0, 30) : boleto.Pagador.Endereco.Bairro;
            b.siglaUfPagador = boleto.Pagador.Endereco.Cidade.Uf;
            b.textoNumeroTelefonePagador = boleto.Pagador.Telefone;
            b.codigoChaveUsuario = "J1234567";
            b.codigoTipoCanalSolicitacao = 5;
            return b;
        }

        /// <summary>
        /// Registers a single boleto on the signed-message route and then emits it. The steps run
        /// in order and each failure returns at once: generation by ProcessosBoleto, adaptation,
        /// validation, signing and posting, and the check that cdErro is "0". Only then is the
        /// boleto converted for BoletoConector and emitted. The returned RetornoBoletoOnline keeps
        /// the service's answer fields, with Retorno set to the emission outcome.
        /// </summary>
        public RetornoBoletoOnline RegistrarBoleto(GeracaoBoleto geracao)
        {
            Boleto boleto = ProcessosBoleto.GerarBoletoOnline(geracao);
            // A failed generation is wrapped and returned before anything is adapted or sent.
            if (!boleto.Retorno.Status)
                return new RetornoBoletoOnline(boleto.Retorno);
            BoletoOnline boletoOnline = AdaptarBoleto(geracao.Configuracao, boleto, geracao.QtdDiasMulta, geracao.QtdDiasJuros);
            Retorno retorno = ValidarBoleto(boletoOnline);
            if (!retorno.Status)
                return new RetornoBoletoOnline(retorno);
            // The endpoint comes from Configuracao.Ambiente, and the signing certificate from
            // Configuracao.Certificado. Exceptions from signing or posting are not caught here and
            // reach the caller.
            RetornoBoletoOnline retornoWebService = EnviaParaWebService(RetornaUrlEnvio(geracao.Configuracao.Ambiente), new UTF8Encoding().GetBytes(ObterMensagemEnvio(geracao.Configuracao.Certificado, boletoOnline)));
            // Any cdErro other than "0", including null, counts as a rejection, and msgErro
            // becomes the failure message.
            if (retornoWebService.cdErro != "0")
            {
                retornoWebService.Retorno = new Retorno(false, retornoWebService.msgErro);
                return retornoWebService;
            }
            List<BoletoConector.Adapters.BoletoAdapter> lista = new List<BoletoConector.Adapters.BoletoAdapter>();
            lista.Add(UtilitarioAdaptacao.ConverterBoletoParaAdapter(boleto));
            // FormatoCarneComum false emits with ImprimeDireto and no file name. True emits with
            // SalvarPC and a generated .pdf name.
            if (geracao.Configuracao.FormatoCarneComum == false)
            {
                retornoWebService.Retorno = BoletoConector.Utilitarios.UtilitarioBoleto.EmitirBoletos(lista, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracao.Configuracao), BoletoConector.Utilitarios.ETipoGeracaoBoleto.ImprimeDireto, "", true);
            }
            else
            {
                // The name is "CARNÊ ", the current time text with special characters removed, and
                // ".pdf". It is written back to geracao.NomeArquivo, so the caller can read the
                // name used.
                geracao.NomeArquivo = "CARNÊ " + UtilitarioTexto.RemoverCaracteresEspeciais(DateTime.Now.ToString()) + ".pdf";
                retornoWebService.Retorno = BoletoConector.Utilitarios.UtilitarioBoleto.EmitirBoletos(lista, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracao.Configuracao), BoletoConector.Utilitarios.ETipoGeracaoBoleto.SalvarPC, geracao.NomeArquivo, true);
            }
            // A successful emission is replaced by a plain Retorno(true), dropping any message it
            // carried; a failed one is kept with its message.
            retornoWebService.Retorno = retornoWebService.Retorno.Status ? new Retorno(true) : retornoWebService.Retorno;
            return retornoWebService;
        }

        /// <summary>
        /// Registers every boleto of a sale on the signed-message route, one signed request per
        /// boleto, and emits them together in one EmitirBoletos call. The first boleto that fails
        /// generation, validation or registration ends the method with that failure. Boletos
        /// registered before it stay registered with the service, but none is emitted.
        /// </summary>
        public Retorno RegistrarBoletosDaVenda(GeracaoBoleto geracao)
        {
            List<BoletoConector.Adapters.BoletoAdapter> lista = new List<BoletoConector.Adapters.BoletoAdapter>();
            // Initialized so that Retorno can be assigned after the loop even when no boletos come
            // back. In that case the loop is skipped and EmitirBoletos is called with an empty
            // list.
            RetornoBoletoOnline retornoWebService = new RetornoBoletoOnline(new Retorno());
            List<Boleto> boletos = ProcessosBoleto.GerarVariosBoletosOnline(geracao);
            foreach (Boleto boleto in boletos)
            {
                if (!boleto.Retorno.Status)
                    return boleto.Retorno;
                BoletoOnline boletoOnline = AdaptarBoleto(geracao.Configuracao, boleto, geracao.QtdDiasMulta, geracao.QtdDiasJuros);
                Retorno retorno = ValidarBoleto(boletoOnline);
                if (!retorno.Status)
                    return retorno;
                // Each boleto is signed and posted separately. Only the last answer stays in
                // retornoWebService, and only its Retorno is returned.
                retornoWebService = EnviaParaWebService(RetornaUrlEnvio(geracao.Configuracao.Ambiente), new UTF8Encoding().GetBytes(ObterMensagemEnvio(geracao.Configuracao.Certificado, boletoOnline)));
                if (retornoWebService.cdErro != "0")
                {
                    retornoWebService.Retorno = new Retorno(false, retornoWebService.msgErro);
                    return retornoWebService.Retorno;
                }
                // lista receives a boleto only after the service accepted it, so emission never
                // includes a rejected one.
                lista.Add(UtilitarioAdaptacao.ConverterBoletoParaAdapter(boleto));
            }

            // Same emission choice as RegistrarBoleto: ImprimeDireto with no name, or SalvarPC
            // with a generated name stored in geracao.NomeArquivo.
            if (geracao.Configuracao.FormatoCarneComum == false)
            {
                retornoWebService.Retorno = BoletoConector.Utilitarios.UtilitarioBoleto.EmitirBoletos(lista, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracao.Configuracao), BoletoConector.Utilitarios.ETipoGeracaoBoleto.ImprimeDireto, "", true);
            }
            else
            {
                geracao.NomeArquivo = "CARNÊ " + UtilitarioTexto.RemoverCaracteresEspeciais(DateTime.Now.ToString()) + ".pdf";
                retornoWebService.Retorno = BoletoConector.Utilitarios.UtilitarioBoleto.EmitirBoletos(lista, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracao.Configuracao), BoletoConector.Utilitarios.ETipoGeracaoBoleto.SalvarPC, geracao.NomeArquivo, true);
            }

            // Success collapses to a bare Retorno(true); a failed emission keeps its message.
            retornoWebService.Retorno = retornoWebService.Retorno.Status ? new Retorno(true) : retornoWebService.Retorno;
            return retornoWebService.Retorno;
        }

        /// <summary>
        /// Registers every boleto of a generation on the BB route and emits them together. Each
        /// boleto requests a new token and is then posted with it, so n boletos cause up to 2n
        /// requests, and each request loads the certificate file again. The first failure returns
        /// immediately, and earlier registrations are not undone. Emission runs only after every
        /// boleto is registered.
        /// </summary>
        public Retorno RegistrarBoletosBB(GeracaoBoleto geracao)
        {
            Retorno ret;
            List<BoletoConector.Adapters.BoletoAdapter> lista = new List<BoletoConector.Adapters.BoletoAdapter>();
            RetornoBoletoOnlineBB retornoWebService = new RetornoBoletoOnlineBB();
            List<Boleto> boletos = ProcessosBoleto.GerarVariosBoletosOnline(geracao);
            foreach (Boleto boleto in boletos)
            {
                if (!boleto.Retorno.Status)
                    return boleto.Retorno;
                BoletoOnlineBB boletoOnlineBB = AdaptarBoletoBB(geracao.Configuracao, boleto);
                ret = ValidarBoletoOnlineBB(boletoOnlineBB);
                if (!ret.Status)
                    return ret;
                // The token is obtained inside the argument list, immediately before registration.
                // It uses ClienteId and SecretPass, and the same certificate path serves both
                // calls.
                retornoWebService = EnviarBoletoBBWS(
                    obterTokenBB(geracao.Configuracao.ClienteId, geracao.Configuracao.SecretPass, 
                    retornaUrlEnvioBB("Autenticação", geracao.Configuracao.Ambiente), geracao.Configuracao.Certificado), 
                    retornaUrlEnvioBB("RegistrarBoleto", geracao.Configuracao.Ambiente),
                    boletoOnlineBB, geracao.Configuracao.Certificado);
                // Any codigoRetornoPrograma other than "0" is a failure. When the service names
                // the failing program, its name and message are joined, so "P1" and "invalid date"
                // give "P1 - invalid date".
                if (retornoWebService.codigoRetornoPrograma != "0")
                {
                    if (retornoWebService.nomeProgramaErro != null)
                    {
                        return new Retorno(false, retornoWebService.nomeProgramaErro + " - " + retornoWebService.textoMensagemErro);
                    } else
                    {
                        // With no program name, the retorno set by EnviarBoletoBBWS is returned.
                        // When the exchange itself failed, it holds the token failure or the
                        // exception message.
                        return retornoWebService.retorno;
                    }                    
                }
                // Only boletos whose registration returned "0" are added, so the emitted set
                // matches the accepted set.
                lista.Add(UtilitarioAdaptacao.ConverterBoletoParaAdapter(boleto));
            }

            // FormatoCarneComum false emits with ImprimeDireto and no file name. True generates a
            // timestamped "CARNÊ" .pdf name, stores it in geracao.NomeArquivo and emits with
            // SalvarPC.
            if (geracao.Configuracao.FormatoCarneComum == false)
            {
                ret = BoletoConector.Utilitarios.UtilitarioBoleto.EmitirBoletos(lista, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracao.Configuracao), BoletoConector.Utilitarios.ETipoGeracaoBoleto.ImprimeDireto, "", true);
            }
            else
            {
                geracao.NomeArquivo = "CARNÊ " + UtilitarioTexto.RemoverCaracteresEspeciais(DateTime.Now.ToString()) + ".pdf";
                ret = BoletoConector.Utilitarios.UtilitarioBoleto.EmitirBoletos(lista, UtilitarioAdaptacao.ConverterConfiguracaoParaAdapter(geracao.Configuracao), BoletoConector.Utilitarios.ETipoGeracaoBoleto.SalvarPC, geracao.NomeArquivo, true);
            }

            // A successful emission becomes a bare Retorno(true); a failed one is returned with
            // its message.
            return ret.Status ? new Retorno(true) : ret;
        }
    }
}
