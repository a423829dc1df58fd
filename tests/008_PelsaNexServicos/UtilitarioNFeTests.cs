/*
 * Turns a small NFe object into the XML send message with UtilitarioNFe.GerarXml, and checks the
 * key's check digit with GerarDigito. CrieNFCe builds a model 65 note in the homologation
 * environment with one item and one payment; the second test switches it to model 55 without a
 * recipient. Nodes are read back by XPath from the Envio root.
 */
using System;
using System.Xml;
using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;
using BRIREVAN.Utilidades.LeitorNFe.Enumeradores;
using PelsaNex.Servicos;
using Xunit;

namespace EnterpriseApplications.Tests.PelsaNexServicos
{
    public class UtilitarioNFeTests
    {
        /// <summary>
        /// One item worth 5 and one payment of 5 with type 1.
        /// </summary>
        private static NFe CrieNFCe()
        {
            var nfe = new NFe();
            nfe.ide.mod = 65;
            nfe.ide.cNF = 1234;
            nfe.ide.serie = 0;
            nfe.ide.nNF = 15;
            nfe.ide.dhEmi = "2016-12-02T10:30:00-03:00";
            nfe.ide.tpAmb = TpcnTipoAmbiente.taHomologacao;
            nfe.emit.CNPJ = "12345678000190";
            nfe.emit.xNome = "EMPRESA";
            nfe.dest.CPF = "12345678909";
            nfe.dest.xNome = "José da Silva";
            var det = new Det();
            det.Prod.xProd = "CAFÉ";
            det.Prod.vUnCom = 2.5;
            det.Prod.vProd = 5;
            nfe.det.Add(det);
            var pagamento = new PagItem { TPag = 1, VPag = 5 };
            nfe.pag.PagItem.Add(pagamento);
            return nfe;
        }

        [Fact]
        public void GerarXml_monta_a_mensagem_de_envio_da_NFCe()
        {
            var xml = new XmlDocument();
            xml.LoadXml(new UtilitarioNFe().GerarXml(CrieNFCe()));

            Assert.Equal("NFCe", xml.SelectSingleNode("/Envio/ModeloDocumento").InnerText);
            // cNF 1234 padded to eight digits.
            Assert.Equal("00001234", xml.SelectSingleNode("/Envio/ide/cNF").InnerText);
            Assert.Equal("0", xml.SelectSingleNode("/Envio/ide/serie").InnerText);
            // The offset is cut off dhEmi and written on its own in fusoHorario.
            Assert.Equal("2016-12-02T10:30:00", xml.SelectSingleNode("/Envio/ide/dhEmi").InnerText);
            Assert.Equal("-03:00", xml.SelectSingleNode("/Envio/ide/fusoHorario").InnerText);
            // In homologation the recipient's name is replaced by the fixed notice.
            Assert.Equal("NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL", xml.SelectSingleNode("/Envio/dest/xNome_dest").InnerText);
            // Accents are stripped: CAFÉ becomes CAFE.
            Assert.Equal("CAFE", xml.SelectSingleNode("/Envio/det/detItem/prod/xProd").InnerText);
            // Unit price with ten decimals and a dot as separator.
            Assert.Equal("2.5000000000", xml.SelectSingleNode("/Envio/det/detItem/prod/vUnCom").InnerText);
            // Required zero values are written, optional ones left out.
            Assert.Equal("0.00", xml.SelectSingleNode("/Envio/total/ICMStot/vICMS_ttlnfe").InnerText);
            Assert.Null(xml.SelectSingleNode("/Envio/total/ICMStot/vTotTrib_ttlnfe"));
            // Payment type 1 written in two digits.
            Assert.Equal("01", xml.SelectSingleNode("/Envio/pag/pagItem/tPag").InnerText);
        }

        [Fact]
        public void GerarXml_da_NFe_sem_destinatario_omite_dest_e_pagamento()
        {
            var nfe = CrieNFCe();
            nfe.ide.mod = 55;
            nfe.dest.CPF = null;
            nfe.dest.xNome = null;
            var xml = new XmlDocument();
            xml.LoadXml(new UtilitarioNFe().GerarXml(nfe));

            // Model 55 gives NFe.
            Assert.Equal("NFe", xml.SelectSingleNode("/Envio/ModeloDocumento").InnerText);
            // Without CPF and name the dest group is left out, and so is pag, even though the
            // payment item is still in the object.
            Assert.Null(xml.SelectSingleNode("/Envio/dest"));
            Assert.Null(xml.SelectSingleNode("/Envio/pag"));

            nfe.emit.CNPJ = null;
            // With no emitter CNPJ the call throws, and Assert.Throws needs exactly Exception, not
            // a subclass.
            Assert.Throws<Exception>(() => new UtilitarioNFe().GerarXml(nfe));
        }

        [Fact]
        public void GerarDigito_calcula_o_modulo_11_da_chave()
        {
            var utilitario = new UtilitarioNFe();
            // The NFe prefix is accepted, the 43 digits after it give check digit 9, and the error
            // message stays empty.
            Assert.Equal(9, utilitario.GerarDigito("NFe3516120000000000000155001000000001100000001"));
            Assert.Equal("", utilitario.cMensagemErro);

            // A six-digit key gives 0 and a message that quotes the key.
            Assert.Equal(0, utilitario.GerarDigito("351612"));
            Assert.Contains("351612", utilitario.cMensagemErro);
        }
    }
}
