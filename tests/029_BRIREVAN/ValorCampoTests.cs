/*
 * Checks how a field value is rendered and adjusted by the builder picked from the field's format,
 * and how fields share their header object. Each test builds Campo instances directly, wraps
 * values in ValorCampo, and asserts the resulting text or exception. Culture-sensitive cases
 * switch the thread to pt-BR and restore the old culture afterwards.
 */
using System.Globalization;
using System.Threading;
using BRIREVAN.Ajudantes.BuilderDocumentos;
using BRIREVAN.Excecoes;
using BRIREVAN.Fabricas;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Negocio;
using BRIREVAN.Negocio.EstruturaHierarquicaDocumento;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Enumeradores.DominioProblema;
using Xunit;

namespace EnterpriseApplications.Tests.BRIREVAN
{
    public class ValorCampoTests
    {
        /// <summary>
        /// Builds a field in record "1" that uses the mnemonic as its name too and passes the size
        /// string twice; its lambda uppercases the value.
        /// </summary>
        private static Campo CrieCampo(string mnemonico, EnumeradorFormato formato, string tamanho)
        {
            return new Campo("1", mnemonico, mnemonico, formato, tamanho, "1", tamanho, "0",
                EnumeradorObrigatoriedade.Obrigatorio, EnumeradorObrigatoriedade.Obrigatorio,
                valor => valor.Valor.ToUpper(), "TESTE_VALOR_CAMPO");
        }

        [Fact]
        public void ToString_escreve_o_valor_pelo_builder_do_formato_do_campo()
        {
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            // pt-BR reads "02/12/2016" day first, and the finally block restores the saved culture
            // so later tests on this thread keep their own.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                // With a null formatter the date text comes only from the Data builder: 2 December
                // 2016 becomes "2016/12/02".
                var semFormatador = new Campo("2", "DT_SEM", "Data", EnumeradorFormato.Data, "10", "1", "10", "0",
                    EnumeradorObrigatoriedade.Obrigatorio, EnumeradorObrigatoriedade.Obrigatorio, null, "TESTE_VALOR_CAMPO");
                Assert.Equal("2016/12/02", new ValorCampo("02/12/2016", semFormatador, false).ToString());
                // The numeric value keeps its surrounding spaces.
                Assert.Equal(" 7 ", new ValorCampo(" 7 ", CrieCampo("NUM", EnumeradorFormato.Numerico, "5"), false).ToString());
                // The alphanumeric " ab " is expected trimmed and uppercased to "AB".
                Assert.Equal("AB", new ValorCampo(" ab ", CrieCampo("TXT", EnumeradorFormato.AlfaNumerico, "5"), false).ToString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void AjustaInformacao_recusa_valor_maior_que_o_campo()
        {
            ICampo campo = CrieCampo("TAM", EnumeradorFormato.AlfaNumerico, "3");
            BuilderInformacao builder = FabricaBuilderDocumento.GetInstancia().CrieBuider(campo.Formato);
            IValorCampo cabe = new ValorCampo("abc", campo, false);
            // The value is passed by ref, so its adjusted text is read back from the same
            // variable.
            builder.AjustaInformacao(ref cabe);
            Assert.Equal("ABC", cabe.Valor);

            IValorCampo longo = new ValorCampo("abcd", campo, false);
            // Four characters in a size-3 field must raise InformacaoInconsistenteException.
            Assert.Throws<InformacaoInconsistenteException>(() => builder.AjustaInformacao(ref longo));
        }

        [Fact]
        public void Campo_do_mesmo_registro_e_mnemonico_usa_o_mesmo_cabecalho()
        {
            Campo primeiro = CrieCampo("REPETIDO", EnumeradorFormato.AlfaNumerico, "4");
            // The same mnemonic in another record keeps its own header.
            var outroRegistro = new Campo("7", "REPETIDO", "Outro", EnumeradorFormato.AlfaNumerico, "4", "1", "4", "0",
                EnumeradorObrigatoriedade.Obrigatorio, EnumeradorObrigatoriedade.Obrigatorio, null, "TESTE_OUTRO_REGISTRO");
            // Assert.Same compares references, so two separate fields for record "1" with the same
            // mnemonic must return one header instance.
            Assert.Same(primeiro.Cabecalho, CrieCampo("REPETIDO", EnumeradorFormato.AlfaNumerico, "4").Cabecalho);
            Assert.Equal(7, outroRegistro.Numero);
        }
    }
}
