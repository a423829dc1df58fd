using System;
using SPED.PrototipoCriador.Uteis;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using Xunit;

namespace EnterpriseApplications.Tests.SPED
{
    public class LayoutEFDTests
    {
        /// <summary>
        /// The layout code (field COD_VER of register 0000) is the one in force in the month of the
        /// period's end, or the last one before it; a year past the table takes the latest layout.
        /// </summary>
        [Fact]
        public void Codigo_do_leiaute_e_o_vigente_no_mes_ou_o_mais_recente()
        {
            LayoutEFD.TipoDocumento = ETipoDocumento.ICMS;
            Assert.Equal("005", LayoutEFD.ObtenhaCodigo(new DateTime(2012, 6, 30)));
            Assert.Equal("006", LayoutEFD.ObtenhaCodigo(new DateTime(2012, 7, 31)));
            Assert.Equal("015", LayoutEFD.ObtenhaCodigo(new DateTime(2024, 3, 31)));
            LayoutEFD.TipoDocumento = ETipoDocumento.PISCOFINS;
            Assert.Equal("002", LayoutEFD.ObtenhaCodigo(new DateTime(2011, 5, 31)));
            Assert.Equal("003", LayoutEFD.ObtenhaCodigo(new DateTime(2014, 3, 31)));
            Assert.Equal("003", LayoutEFD.ObtenhaCodigo(new DateTime(2018, 3, 31)));
            Assert.Equal("006", LayoutEFD.ObtenhaCodigo(new DateTime(2024, 3, 31)));
        }
    }
}
