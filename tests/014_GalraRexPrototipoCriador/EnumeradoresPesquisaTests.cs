/*
 * Checks three behaviours. Search metadata turns a field, a data kind, a criterion and a typed
 * value into a SQL condition. Order search values print themselves according to the chosen filter.
 * Order situations compare and sort by their descriptions. Each test reuses one object and changes
 * its properties between asserts, so every assert depends on the values set before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexPrototipoCriador
{
    public class EnumeradoresPesquisaTests
    {
        [Fact]
        public void Pesquisa_do_balanco_por_texto_compara_em_maiusculas_com_aspas_dobradas()
        {
            // The stock-count screen's fields are registered as ETipoDado.String and read back as
            // ETipoDado.Texto: both must be one kind for the text branch to run.
            var pesquisa = new MetaDadosPesquisa
            {
                ValorPersistência = "PD.descricao",
                TipodeDados = ETipoDado.String,
                criteriopesquisa = ECriterioPesquisa.ComecaCom,
                ValordaPesquisa = "d'agua"
            };

            // Starts-with becomes LIKE with a trailing %, and the value is uppercased with its
            // single quote doubled: d'agua gives 'D''AGUA%'.
            Assert.Equal("PD.descricao LIKE 'D''AGUA%'", pesquisa.ValidaCriterioPesquisa());

            pesquisa.TipodeDados = ETipoDado.NUMERICO;
            pesquisa.criteriopesquisa = ECriterioPesquisa.MaiorQue;
            pesquisa.ValordaPesquisa = "10";
            // A numeric value goes in unquoted and unchanged after the > operator.
            Assert.Equal("PD.descricao > 10", pesquisa.ValidaCriterioPesquisa());

            pesquisa.TipodeDados = ETipoDado.Decimal;
            pesquisa.ValordaPesquisa = "10,5";
            // A decimal typed with a comma comes out with a dot: 10,5 gives 10.5.
            Assert.Equal("PD.descricao > 10.5", pesquisa.ValidaCriterioPesquisa());
        }

        [Fact]
        public void Valores_de_pesquisa_de_pedido_mostram_o_periodo_ou_a_situacao_conforme_o_filtro()
        {
            var valores = new ValoresPesquisa
            {
                Filtro = EFiltrosPesquisa.DataPedido,
                DataInicial = new DateTime(2024, 1, 2),
                DataFinal = new DateTime(2024, 2, 3)
            };
            // Under the order date filter, the text is the two dates, day first with four-digit
            // years, joined by " - ".
            Assert.Equal("02/01/2024 - 03/02/2024", valores.ToString());

            valores.Filtro = EFiltrosPesquisa.Situacao;
            valores.Situacao = ESituacaoPedido.Faturado;
            Assert.Equal("FATURADO", valores.ToString());

            valores.Situacao = null;
            valores.TipoPedido = ETipoPedido.Venda;
            // With Situacao cleared, the situation filter prints the order type's description
            // instead.
            Assert.Equal("VENDA", valores.ToString());
        }

        [Fact]
        public void Situacoes_de_pedido_se_ordenam_pela_descricao()
        {
            var situacoes = new List<ESituacaoPedido> { ESituacaoPedido.EmAberto, ESituacaoPedido.Cancelado, ESituacaoPedido.Faturado };
            // Sort uses the situations' CompareTo, so the order follows the descriptions
            // alphabetically, not the order of declaration.
            situacoes.Sort();
            Assert.Equal(new[] { "CANCELADO", "EM ABERTO", "FATURADO" }, situacoes.Select(s => s.Descricao));

            // Any situation compares greater than null. Comparing with a value of another
            // enumerator type throws ArgumentException.
            Assert.Equal(1, ESituacaoPedido.Entregue.CompareTo(null));
            Assert.Throws<ArgumentException>(() => ESituacaoPedido.Entregue.CompareTo(ETipoPedido.Venda));
        }
    }
}
