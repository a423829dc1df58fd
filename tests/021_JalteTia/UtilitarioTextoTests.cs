/*
 * Checks two helpers of UtilitarioTexto: CPF/CNPJ formatting, where the input's length picks the
 * mask, and the digits-only test.
 */
using JalteTia.Utilitarios;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia
{
    public class UtilitarioTextoTests
    {
        [Fact]
        public void FormatarCPFCNPJ_escolhe_a_mascara_pelo_tamanho()
        {
            Assert.Equal("12.345.678/0001-90", UtilitarioTexto.FormatarCPFCNPJ("12.345.678/0001-90"));
            // Ten digits take the CPF mask, padded with a leading zero to eleven.
            Assert.Equal("012.345.678-90", UtilitarioTexto.FormatarCPFCNPJ("1234567890"));
        }

        [Fact]
        public void ContemApenasNumeros_aceita_so_digitos_de_qualquer_tamanho()
        {
            Assert.True(UtilitarioTexto.ContemApenasNumeros("12345678901"));
            Assert.False(UtilitarioTexto.ContemApenasNumeros("-5"));
        }
    }
}
