/*
 * Drives ForcaDeVendas controllers against the database. Each cadastro test saves a record, reads
 * it back, edits it and removes it. Other tests check validation messages, the license check, a
 * failed mobile import, a person-type round trip and the SQL filter a generic lookup builds. The
 * constructor sets the logged company to 1 before every test, and one test switches it to 7102 for
 * its own run. SalveLeiaExclua holds the shared save, read, edit and delete sequence; its finally
 * block removes the record even when a check in between fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ForcaDeVendas.Controle.Cadastros;
using ForcaDeVendas.Controle.Consultas;
using ForcaDeVendas.Controle.Interfaces;
using ForcaDeVendas.Controle.Recursos;
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;
using ForcaDeVendas.DominioProblema.Servicos;
using ForcaDeVendas.FachadaPersistencia.Fachadas;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Mobilidade;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Papel;
using JalteTia.DominioProblema;
using EnterpriseApplications.Tests.JalteTia;
using Xunit;

// The framework keeps its contexts and connections in process-wide state, so tests that reach the
// database must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EnterpriseApplications.Tests.ForcaDeVendas
{
    /// <summary>
    /// The jobs behind ApresentadorTela's six screens, through their controllers and the shipped
    /// schema: each saves a record, reads it back and removes it. Company 1 is the logged one; the
    /// seller, customer and payment term 7001 are the seed rows.
    /// </summary>
    public class ControladoresForcaDeVendasTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and resets the
        /// logged company to 1 even after a test has set another.
        /// </summary>
        public ControladoresForcaDeVendasTests()
        {
            ContextoPrincipalTeste.Prepare("1", new dtoEmpresa { Codigo = 1 });
            ContextoPrincipalTeste.PrepareConexao(typeof(FachadaCadastros));
        }

        /// <summary>
        /// Validates, saves (code 0 creates, any other edits), reads back by code, then removes.
        /// </summary>
        private static T SalveLeiaExclua<T>(IControladorGenerico controlador, T objeto, Action<T> altere) where T : class
        {
            // These checks come before the try: if validation or creation fails there is no record
            // to remove, and the delete in finally is never reached.
            Assert.True(controlador.VerificarCampos(objeto).Status);
            Retorno criado = controlador.Salvar(objeto);
            Assert.True(criado.Status, criado.Mensagem);
            try
            {
                // The record is read by the code Salvar returned. The object read, not the one
                // passed in, is edited and saved again, so the second save carries a non-zero code
                // and edits.
                T lido = (T)controlador.Pesquisar(criado.CodigoRegistro);
                altere(lido);
                Assert.True(controlador.Salvar(lido).Status);
                // This read comes after the edit and is returned, but finally still deletes the
                // row, so callers inspect only this in-memory copy.
                return (T)controlador.Pesquisar(criado.CodigoRegistro);
            }
            finally
            {
                Assert.True(controlador.Excluir(criado.CodigoRegistro).Status);
                // After the delete, a lookup by the same code must give null.
                Assert.Null(controlador.Pesquisar(criado.CodigoRegistro));
            }
        }

        [Fact]
        public void Configuracao_da_empresa_e_criada_lida_e_editada()
        {
            var controlador = new ControladorConfiguracao();
            // The configuration is keyed by company code: 7101 is both the company set here and
            // the code Pesquisar takes.
            var configuracao = new Configuracao { CodigoEmpresa = 7101, IntervaloSincronizacao = 3, PeriodoMovimentacoes = 30, UtilizaListaPreco = true };
            Assert.True(controlador.VerificarCampos(configuracao).Status);
            Retorno criada = controlador.Salvar(configuracao);
            try
            {
                Assert.True(criada.Status, criada.Mensagem);
                var lida = (Configuracao)controlador.Pesquisar(7101);
                Assert.Equal((3, 30, true), (lida.IntervaloSincronizacao, lida.PeriodoMovimentacoes, lida.UtilizaListaPreco));
                lida.DuplicarItens = true;
                Assert.True(controlador.Salvar(lida).Status);
                Assert.True(((Configuracao)controlador.Pesquisar(7101)).DuplicarItens);
            }
            finally
            {
                // Removed through the facade with the code Salvar returned, whether the assertions
                // passed or not.
                new FachadaCadastros().DestruirConfiguracao(criada.CodigoRegistro);
            }
        }

        [Fact]
        public void Aparelho_e_salvo_lido_e_excluido()
        {
            var aparelho = new Aparelho { Descricao = "TABLET", Modelo = "T1", ChaveAutenticacao = "CHAVE-7101" };
            // A new Aparelho already holds a Configuracao object; only its code is set, to 1.
            aparelho.Configuracao.Codigo = 1;
            var lido = SalveLeiaExclua(new ControladorCadAparelho(), aparelho, a => a.Modelo = "T2");
            Assert.Equal(("TABLET", "T2", "CHAVE-7101", false), (lido.Descricao, lido.Modelo, lido.ChaveAutenticacao, lido.Status));
        }

        [Fact]
        public void Equipe_e_salva_com_lider_e_vendedores()
        {
            var equipe = new Equipe { CodigoEmpresa = 1, NomeEquipe = "EQUIPE 7101", Descricao = "NORTE" };
            // The leader and the only member are both seed seller 7001, so the name read back is
            // the seed row's.
            equipe.Lider.Codigo = 7001;
            equipe.Vendedores.Add(new Vendedor { Codigo = 7001 });
            var lida = SalveLeiaExclua(new ControladorCadEquipe(), equipe, e => e.Descricao = "SUL");
            Assert.Equal(("EQUIPE 7101", "SUL", 7001L), (lida.NomeEquipe, lida.Descricao, lida.Lider.Codigo));
            Assert.Equal("VENDEDOR FORCA DE VENDAS", lida.Vendedores.Single().Nome);
        }

        [Fact]
        public void Motivo_de_nao_venda_e_salvo_e_encontrado_pela_consulta()
        {
            var lido = SalveLeiaExclua(new ControladorCadMotivoNaoVenda(), new MotivoNaoVenda { Descricao = "FECHADO 7101" }, m =>
            {
                var consulta = new ControladorConsultaGenerica(ETipoCadastro.Cadastro_Motivo_Nao_Venda);
                // The lookup field is picked by its label among the generic lookup's fields; its
                // column and type go into the query.
                var campo = consulta.ObtenhaCamposConsultaGenerica().Single(c => c.Rotulo == "Descrição");
                // Contem with "chado 71" finds "FECHADO 7101" only if case is ignored; the filter
                // theory below shows text Contem becoming ilike '%...%'. This runs inside the edit
                // action, after the record exists and before its description changes.
                var achados = consulta.EfetuaConsulta(new ConsultaGenerica { CampoDb = campo.CampoDB, TipoDado = campo.TipoDado, Criterio = ECriterioConsulta.Contem, Valor = "chado 71" });
                Assert.Contains(achados.Cast<MotivoNaoVenda>(), a => a.Codigo == m.Codigo);
                // Changed after the lookup, so the final read shows whether the edit was stored.
                m.Descricao = "SEM DINHEIRO 7101";
            });
            Assert.Equal("SEM DINHEIRO 7101", lido.Descricao);
        }

        [Fact]
        public void Agenda_de_visita_e_salva_para_vendedor_e_cliente()
        {
            var agenda = new AgendaVisita { Descricao = "VISITA 7101", Observacoes = "LEVAR CATALOGO", SituacaoIntegracao = ESituacaoIntegracao.ImportadoERPMDW };
            agenda.Vendedor.Codigo = 7001;
            agenda.Cliente.Codigo = 7001;
            agenda.Empresa.Codigo = 1;
            // The scheduled time is set on the field directly and the edit sets the visit time;
            // both are compared after the read-back.
            agenda._dataHoraAgendada = new DateTime(2024, 3, 15, 14, 30, 0);
            var lida = SalveLeiaExclua(new ControladorAgendaVisita(), agenda, a => a._dataHoraVisita = new DateTime(2024, 3, 16, 9, 0, 0));
            // Customer and seller names come from the seed rows with code 7001.
            Assert.Equal(("VISITA 7101", "CLIENTE FORCA DE VENDAS", "VENDEDOR FORCA DE VENDAS"), (lida.Descricao, lida.Cliente.Pessoa.RazaoSocial, lida.Vendedor.Nome));
            Assert.Equal((new DateTime(2024, 3, 15, 14, 30, 0), new DateTime(2024, 3, 16, 9, 0, 0)), (lida._dataHoraAgendada, lida._dataHoraVisita));
        }

        [Fact]
        public void Definicao_de_vendedor_e_salva_com_suas_listas()
        {
            var definicao = new DefinicaoVendedor { Login = "vend7101", Senha = "segredo", ObtenhaTodosProdutos = true, ObtenhaTodosEnderecosEstoque = true, UtilizaEstoque = true };
            definicao.Vendedor.Codigo = 7001;
            // Single fails if payment term 7001 is missing or listed twice; First needs at least
            // one price list to exist.
            definicao.CondicoesPagamento.Add(new ControladorCadCondicaoPagamento().ObterCondicoesDePagamento().Single(c => c.Codigo == 7001));
            definicao.ListaPrecos.Add(new ControladorCadListaPreco().ObterListasDePreco().First());
            var lida = SalveLeiaExclua(new ControladorDefinicaoVendedor(), definicao, d => d.VisualizaPrecoCusto = true);
            Assert.Equal(("vend7101", "segredo", true, true), (lida.Login, lida.Senha, lida.UtilizaEstoque, lida.VisualizaPrecoCusto));
            // Each list is expected back with exactly one entry.
            Assert.Equal(7001L, lida.CondicoesPagamento.Single().Codigo);
            Assert.Single(lida.ListaPrecos);
        }
        [Fact]
        public void Aparelho_nao_e_ativado_sem_licencas_liberadas()
        {
            // The license check on its own, with no device saved, is expected to fail with a
            // message beginning "Licenças não liberadas".
            Retorno licencas = new ControladorCadAparelho().VerificaQuantidadeLicencas();
            Assert.False(licencas.Status);
            Assert.StartsWith("Licenças não liberadas", licencas.Mensagem);
        }

        [Fact]
        public void Definicao_exige_listas_de_preco_so_quando_a_empresa_as_utiliza()
        {
            // Company 7102 becomes the logged one for this test only, with its own configuration,
            // so changing UtilizaListaPreco does not touch company 1.
            ContextoPrincipalTeste.Prepare("1", new dtoEmpresa { Codigo = 7102 });
            ContextoPrincipalTeste.PrepareConexao(typeof(FachadaCadastros));
            var configuracoes = new ControladorConfiguracao();
            // UtilizaListaPreco keeps its default, which the first check shows does not demand
            // price lists.
            Retorno criada = configuracoes.Salvar(new Configuracao { CodigoEmpresa = 7102, PeriodoMovimentacoes = 1 });
            try
            {
                var controlador = new ControladorDefinicaoVendedor();
                // No price list is picked, and ObtenhaTodasListasPrecos is not set.
                var definicao = new DefinicaoVendedor { Login = "v", Senha = "s", ObtenhaTodasCondicoes = true, ObtenhaTodosProdutos = true };
                definicao.Vendedor.Codigo = 7001;
                Assert.True(controlador.VerificarCampos(definicao).Status);

                var configuracao = (Configuracao)configuracoes.Pesquisar(7102);
                configuracao.UtilizaListaPreco = true;
                // Once this save turns the setting on, the next validation of the same definition
                // gives the price-list message.
                configuracoes.Salvar(configuracao);
                Assert.Equal("Selecione uma(s) lista(s) de preço!", controlador.VerificarCampos(definicao).Mensagem);
                // Choosing all price lists satisfies the rule just as picking some would.
                definicao.ObtenhaTodasListasPrecos = true;
                Assert.True(controlador.VerificarCampos(definicao).Status);

                // With the seller removed the message changes, after the price-list rule has
                // already passed.
                definicao.Vendedor = null;
                Assert.Equal("Vendedor não selecionado ou não associado com aparelho!", controlador.VerificarCampos(definicao).Mensagem);
            }
            finally
            {
                new FachadaCadastros().DestruirConfiguracao(criada.CodigoRegistro);
            }
        }

        [Fact]
        public void Importacao_que_exclui_cliente_inexistente_informa_falha()
        {
            var fonte = new FonteDados<ClienteMbl>();
            // One item marked Excluido for customer code 0; deleting a customer that does not
            // exist is expected to make Insira return false.
            fonte.Dados.Add(new ItemFonteDados<ClienteMbl> { Item = new ClienteMbl { Codigo = 0 }, Situacao = ESituacao.Excluido });
            Assert.False(new MapeadorClienteMbl().Insira(fonte));
        }

        /// <summary>A person of type Outro, stored by its identifier as the mapper stores it, reads back as Outro.</summary>
        [Fact]
        public void Pessoa_do_tipo_outro_volta_pelo_identificador_como_outro()
        {
            // The enum is set, its identifier is read from TipoPessoa and given to a fresh object,
            // and that object's enum must map back to Outro.
            var pessoa = new PessoaMbl { TipoPessoaEnum = ETipoPessoa.Outro };
            var lida = new PessoaMbl { TipoPessoa = pessoa.TipoPessoa };
            Assert.Equal("Outro", lida.TipoPessoaEnum.Descricao);
        }

        /// <summary>
        /// Each row gives the criterion, the field type, the typed value and the expected WHERE
        /// clause. Text uses ilike with % placed by criterion, and a quote in the value is doubled
        /// ("d'a" gives 'd''a'). Numbers use plain operators on quoted values. A date typed as
        /// 15/03/2024 is written as '2024-03-15'.
        /// </summary>
        [Theory]
        [InlineData(ECriterioConsulta.Contem, ETipoDado.Texto, "d'a", " WHERE descricao ilike '%d''a%'")]
        [InlineData(ECriterioConsulta.Inicia, ETipoDado.Texto, "ab", " WHERE descricao ilike 'ab%'")]
        [InlineData(ECriterioConsulta.Termina, ETipoDado.Texto, "ab", " WHERE descricao ilike '%ab'")]
        [InlineData(ECriterioConsulta.Igual, ETipoDado.Texto, "ab", " WHERE descricao ilike 'ab'")]
        [InlineData(ECriterioConsulta.Igual, ETipoDado.Numero, "7", " WHERE descricao = '7'")]
        [InlineData(ECriterioConsulta.Diferente, ETipoDado.Numero, "0", " WHERE descricao <> '0'")]
        [InlineData(ECriterioConsulta.Maior, ETipoDado.Data, "15/03/2024", " WHERE descricao > '2024-03-15'")]
        public void Filtro_da_consulta_segue_o_criterio_e_o_tipo_do_campo(ECriterioConsulta criterio, ETipoDado tipo, string valor, string esperado)
        {
            // The culture is switched to pt-BR so "15/03/2024" parses as day 15, month 3. The
            // finally block restores it for later tests on the thread.
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            try
            {
                var consulta = new ConsultaGenerica { CampoDb = "descricao", Criterio = criterio, TipoDado = tipo, Valor = valor };
                // The mapper builds the WHERE text from the field name, the criterion, the type
                // and the value.
                Assert.Equal(esperado, new MapeadorMotivoNaoVenda().ObterFiltragem(consulta));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
        }
    }
}
