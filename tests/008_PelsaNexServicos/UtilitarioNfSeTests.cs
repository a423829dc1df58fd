/*
 * Builds an NFS-e with one construction material and checks that GerarXml writes the material's
 * unit code and unit abbreviation as separate elements under
 * /Envio/RPS/ConstCivil/ListaMaterial/Material.
 */
using System.Collections.Generic;
using System.Xml;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema.NFSe;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;
using PelsaNex.Servicos;
using Xunit;

namespace EnterpriseApplications.Tests.PelsaNexServicos
{
    public class UtilitarioNfSeTests
    {
        [Fact]
        public void GerarXml_escreve_o_codigo_e_a_sigla_da_unidade_do_material()
        {
            var material = new Material { MatCodigo = "1", MatDescricao = "AREIA", MatUndMedCodigo = "12", MatUndMedSigla = "M3", MatQuantidade = "2", MatVlrTotal = 90 };
            var rps = new Rps { ConstCivil = new ConstCivil { ListaMaterial = new List<IMaterial> { material } } };
            var xml = new XmlDocument();
            // The string is loaded into an XmlDocument, so the test also requires it to be
            // well-formed XML.
            xml.LoadXml(new UtilitarioNfSe().GerarXml(new NfSe { Rps = rps }));

            Assert.Equal("12", xml.SelectSingleNode("/Envio/RPS/ConstCivil/ListaMaterial/Material/MatUndMedCodigo").InnerText);
            Assert.Equal("M3", xml.SelectSingleNode("/Envio/RPS/ConstCivil/ListaMaterial/Material/MatUndMedSigla").InnerText);
        }
    }
}
