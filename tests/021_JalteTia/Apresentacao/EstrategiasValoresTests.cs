using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Apresentacao.Pesquisa.EstrategiasValores;
using JalteTia.Apresentacao.Pesquisa.TiposControle;
using JalteTia.Apresentacao.Win.Controles;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia.Apresentacao
{
    /// <summary>
    /// How a search screen reads a text filter: from the control, or from the state saved when a
    /// stacked search returned to it; and the list a combo filter offers.
    /// </summary>
    public class EstrategiasValoresTests
    {
        private readonly EstrategiaTextBox _estrategia = new EstrategiaTextBox();

        [Fact]
        public void Filtro_de_texto_vem_do_controle_sem_aspas_nem_espacos()
        {
            var controle = new SbTextEdit { ID = "Nome", Valor = " O'Neil " };

            Assert.True(_estrategia.ExisteValorSelecionado(controle, null));
            Assert.True(_estrategia.EhParaProcurarNoControle(controle, null));
            Assert.Equal("ONeil", _estrategia.ObtenhaValorParaConsulta(controle));
        }

        [Fact]
        public void Filtro_vazio_usa_o_estado_salvo_da_tela_e_controle_desabilitado_nao_conta()
        {
            var controle = new SbTextEdit { ID = "Cliente" };
            var estado = new HybridDictionary { { "Cliente", new ObjetoEstadoDoComponente("JOSE", "42", true) } };

            Assert.False(_estrategia.ExisteValorSelecionado(controle, null));
            Assert.True(_estrategia.ExisteValorSelecionado(controle, estado));
            // With saved state the query value is taken from it, not from the control.
            Assert.False(_estrategia.EhParaProcurarNoControle(controle, estado));

            controle.Habilitado = false;
            Assert.False(_estrategia.ExisteValorSelecionado(controle, estado));
        }

        [Fact]
        public void Filtro_de_lista_oferece_uma_escolha_vazia_e_os_itens_pelo_nome()
        {
            var tipo = new TipoControleCombo(() => new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(1, "ALFA"), new KeyValuePair<int, string>(2, "BETA") }, "Key", "Value");
            var combo = (SbComboBox)tipo.ObtenhaComponente();

            Assert.Equal(new[] { "", "ALFA", "BETA" }, combo.Items.Cast<object>().Select(combo.GetItemText));
        }

        [Fact]
        public void Filtro_de_lista_criado_so_com_a_largura_oferece_so_a_escolha_vazia()
        {
            var combo = (SbComboBox)new TipoControleCombo(80).ObtenhaComponente();

            Assert.Equal(new object[] { "" }, combo.Items.Cast<object>());
        }
    }
}
