using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalreDex.CIH_WinForms;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using Xunit;

namespace EnterpriseApplications.Tests.JalreDex
{
    /// <summary>
    /// The service order of the seeded sale (invoice NF 22001, two of product 7507, one of them
    /// already on order 1), entered from the optical shop's menu.
    /// </summary>
    public class OrdensServicoTests
    {
        private static void EscolhaVenda(Form pesquisa)
        {
            JalreDexTeste.Controle<TextBox>(pesquisa, "txtValor").Text = "22001";
            JalreDexTeste.Clique(pesquisa, "btnPesquisar");
            JalreDexTeste.Clique(pesquisa, "btnSelecionar");
        }

        private static void Busque(Control tela, string nome, string codigo)
        {
            JalreDexTeste.Controle<TextBox>(tela, "txtCodigo" + nome).Text = codigo;
            Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisa" + nome));
        }

        [Fact]
        public void Ordem_de_servico_da_venda_salva_e_lida_de_volta()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                CadastroOrdemServicoPrescricao tela = JalreDexTeste.AbraPeloMenu<CadastroOrdemServicoPrescricao>(principal, "Ordem de Serviço");
                Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisarVenda", null, EscolhaVenda));
                Assert.Equal("22001", JalreDexTeste.Controle<TextBox>(tela, "txtNumero").Text);

                // Saving before a product is put on the order is refused with a message.
                IList<string> aviso = JalreDexTeste.Clique(tela, "btnSalvar");
                Assert.Contains("pelo menos 1(um) produto", Assert.Single(aviso));

                ListBox produtos = JalreDexTeste.Controle<ListBox>(tela, "lstProdutosVenda");
                produtos.SelectedIndex = 0;
                Assert.Empty(JalreDexTeste.Clique(tela, "btnAdicionarProduto"));
                string descricao = "OS " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
                JalreDexTeste.Controle<TextBox>(tela, "txtDescricaoOS").Text = descricao;
                Busque(tela, "Prescritor", "1");
                Busque(tela, "Paciente", "1");
                Busque(tela, "Laboratorio", "1");
                Assert.Empty(JalreDexTeste.Clique(tela, "btnSalvar"));

                IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
                long numero = long.Parse(JalreDexTeste.Controle<TextBox>(tela, "txtCodigoOS").Text);
                try
                {
                    IOrdemServico salva = fachada.ConsultarOrdemServico(numero);
                    Assert.Equal(descricao, salva.Descricao);
                    Assert.Equal("7507", salva.Rastreabilidades.Single().CodigoProduto);
                    Assert.Equal(1L, salva.Laboratorio.Codigo);
                    Assert.Equal(JalreDexTeste.Controle<TextBox>(tela, "txtNomePaciente").Text, salva.Prescricao.Paciente.Pessoa.Nome);
                }
                finally
                {
                    fachada.ExcluirOrdemServico(fachada.ConsultarOrdemServico(numero));
                }
            }
        }
    }
}
