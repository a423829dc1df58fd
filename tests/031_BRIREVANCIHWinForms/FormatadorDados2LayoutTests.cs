/*
 * Checks that layout-driven formatters turn a dictionary of column index to value into one text
 * line. Each test writes a small XML layout to disk, builds a formatter over it, and compares
 * MonteLinha output with an exact expected line. The file is deleted in a finally block whether or
 * not the assertions pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using BRIREVAN.CIH_WinForms;
using BRIREVAN.FachadaPersistencia.DominioDoProblema;
using Xunit;

namespace EnterpriseApplications.Tests.BRIREVANCIHWinForms
{
    public class FormatadorDados2LayoutTests
    {
        [Fact]
        public void MonteLinha_formata_cada_tipo_pelo_layout()
        {
            string arquivo = Path.Combine(Path.GetTempPath(), "LayoutTeste.config.xml");
            File.WriteAllText(arquivo, "<LayoutArquivo>" +
                "<Registro col='0' colname='N' type='Numerico' format='' size='8' decimal='' init='1' final='8' description='' default='AB?'/>" +
                "<Registro col='1' colname='D' type='Decimal' format='' size='8' decimal='2' init='9' final='16' description='' default=''/>" +
                "<Registro col='2' colname='S' type='String' format='' size='4' decimal='' init='17' final='20' description='' default=''/>" +
                "<Registro col='3' colname='T' type='DateTime' format='yyyyMMdd' size='8' decimal='' init='21' final='28' description='' default='00000000'/>" +
                "</LayoutArquivo>");
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                // ";" separates the formatted columns in the output line.
                var formatador = new FormatadorDados2Layout(new LayoutArquivo(arquivo), ";");
                var registro = new Dictionary<int, object> { { 0, 123 }, { 1, 39.8m }, { 2, "CXAXY" }, { 3, new DateTime(2016, 12, 2) } };
                // Column 0 takes "AB" from its default "AB?" and zero-pads 123 into the six
                // characters left; 39.8 with two decimals is written as 3980 padded to eight.
                Assert.Equal("AB000123;00003980;CTAX;20161202", formatador.MonteLinha(registro));

                // A date column holding something else takes its default.
                registro[3] = "";
                Assert.EndsWith(";00000000", formatador.MonteLinha(registro));

                // A prefix in a string's default counts toward the field width.
                formatador.Layout.Registros[2].Default = "Z?";
                // The one-character prefix leaves three characters for the text, giving "ZCTA".
                Assert.Equal("AB000123;00003980;ZCTA;00000000", formatador.MonteLinha(registro));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
                File.Delete(arquivo);
            }
        }

        /// <summary>The scale file writes a price "12,5" with 2 decimals as 1250, not 125 scaled up, and a
        /// text whose default has a prefix within the field width.</summary>
        [Fact]
        public void Arquivo_da_balanca_escreve_o_preco_com_as_casas_decimais()
        {
            // The layout is written to the configuration folder and opened below by its file name
            // alone.
            string arquivo = Path.Combine(global::JalteTia.Utilitarios.UtilitarioSistema.PastaConfiguracao, "LayoutBalancaTeste.xml");
            File.WriteAllText(arquivo, "<LayoutArquivo>" +
                "<Registro col='0' colname='P' type='Decimal' format='' size='6' decimal='2' init='1' final='6' description='' default=''/>" +
                "<Registro col='1' colname='S' type='String' format='' size='4' decimal='' init='7' final='10' description='' default='Z?'/>" +
                "</LayoutArquivo>");
            try
            {
                var formatador = new global::BRIREVAN.CIH_WinForms.FormataDados.FormatadorDadosInteracaobalanca(new LayoutArquivoInteracaoBalanca("LayoutBalancaTeste.xml"));
                // 12.5 at two decimals gives 1250, zero-padded to six; "AB" follows the "Z" prefix
                // and a trailing space fills the four-character width. No separator appears
                // between the columns.
                Assert.Equal("001250ZAB ", formatador.MonteLinha(new Dictionary<int, object> { { 0, "12,5" }, { 1, "AB" } }));
            }
            finally
            {
                File.Delete(arquivo);
            }
        }
    }
}
