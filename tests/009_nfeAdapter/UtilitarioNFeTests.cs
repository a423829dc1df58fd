/*
 * Checks the static helpers of UtilitarioNFe, which fit item values to the note's totals and build
 * the 44-digit access key. Also checks NFeNuvem's change of emission type in a saved XML file and
 * the factory that gives the NFSe emitter. CrieNFe makes one item of 50.00 per discount given and
 * sets the products' total to match, so only the discounts differ; the test writes through Prod
 * and reads back through Prod_Interop.
 */
using System.Linq;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Enumeradores;
using BRIREVAN.Utilidades.LeitorNFe.Conceitos_NFe;
using nfe.Adapter;
using nfe.Adapter.Criadores;
using nfe.Adapter.Servicos;
using Xunit;

namespace EnterpriseApplications.Tests.NfeAdapter
{
    public class UtilitarioNFeTests
    {
        private static NFe CrieNFe(params double[] descontos)
        {
            var nfe = new NFe();
            foreach (var desconto in descontos)
            {
                var det = new Det();
                det.Prod.vProd = 50;
                det.Prod.vDesc = desconto;
                nfe.det.Add(det);
            }
            nfe.Total_Interop.ICMSTot.vProd = 50 * descontos.Length;
            return nfe;
        }

        [Fact]
        public void ValidaConsistenciaNFe_acerta_centavo_a_centavo_os_itens_pelos_totais()
        {
            // The items' discounts add up to 2.00 against 2.05 in the total: the 5 cents are
            // spread one at a time over the items, from the first.
            var nfe = CrieNFe(1.00, 1.00);
            nfe.Total_Interop.ICMSTot.vDesc = 2.05;
            UtilitarioNFe.ValidaConsistenciaNFe(nfe);
            // The five cents alternate between the two items, so three land on the first and two
            // on the second.
            Assert.Equal(1.03, nfe.det[0].Prod_Interop.vDesc, 2);
            Assert.Equal(1.02, nfe.det[1].Prod_Interop.vDesc, 2);

            // The items' values exceed the products' total by 2 cents: taken off the items.
            nfe.det[0].Prod_Interop.vProd = 50.02;
            UtilitarioNFe.ValidaConsistenciaNFe(nfe);
            // The items hold 100.02 against 100.00 in the total, and after the call they sum to
            // 100.00.
            Assert.Equal(100.00, nfe.det.Sum(d => d.Prod_Interop.vProd), 2);

            // One cent of difference is tolerated.
            nfe = CrieNFe(1.00);
            nfe.Total_Interop.ICMSTot.vDesc = 1.01;
            UtilitarioNFe.ValidaConsistenciaNFe(nfe);
            Assert.Equal(1.00, nfe.det[0].Prod_Interop.vDesc, 2);
        }

        [Fact]
        public void ChaveAcessoNFe_junta_os_campos_e_o_digito_modulo_11()
        {
            var nfe = new NFe();
            nfe.ide.cUF = 35;
            nfe.ide.dhEmi = "2016-12-02T10:30:00-03:00";
            nfe.emit.CNPJ = "00000000000001";
            nfe.ide.mod = 55;
            nfe.ide.serie = 1;
            nfe.ide.nNF = 1;
            nfe.ide.tpEmis = 1;
            nfe.ide.cNF = 1;

            // The key is 35, year and month 1612 from dhEmi, the CNPJ, model 55, series 001,
            // number 000000001, tpEmis 1, cNF 00000001 and check digit 9.
            Assert.Equal("35161200000000000001550010000000011000000019", UtilitarioNFe.ChaveAcessoNFe(nfe));
        }

        [Fact]
        public void AlterarTipoEmissao_troca_o_tpEmis_da_NFe_pela_chave()
        {
            // The temporary file holds a minimal NFe whose Id is NFe followed by the key 3516; the
            // call gets that key and the new tpEmis 9.
            string arquivo = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(arquivo, "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe Id=\"NFe3516\" versao=\"4.00\"><ide><tpEmis>1</tpEmis></ide></infNFe></NFe>");
            try
            {
                Assert.True(new NFeNuvem().AlterarTipoEmissao(9, arquivo, "3516"));
                Assert.Contains("<tpEmis>9</tpEmis>", System.IO.File.ReadAllText(arquivo));
            }
            finally
            {
                // The file is deleted even when an assertion fails.
                System.IO.File.Delete(arquivo);
            }
        }

        [Fact]
        public void FabricaEmissorDFe_da_o_emissor_de_NFSe()
        {
            // NFSe gives an emitter whose type is exactly NFSe, since IsType fails on a subclass.
            Assert.IsType<NFSe>(FabricaEmissorDFe.CriarEmissor(TipoDocumentoFiscalEletronico.NFSe));
        }
    }
}
