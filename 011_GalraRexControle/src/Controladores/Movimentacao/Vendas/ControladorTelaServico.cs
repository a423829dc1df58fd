/*
 * Drives a service invoice screen: lookup dialogs, resolving tax rates, validation, and building a
 * movement on save. The client, billing method and tax property are cached in fields and fetched
 * again only when the selected code changes. Changing the client also drops the cached billing
 * method. PreenchaAliquotasPropriedadeTributacao works through a chain: client, then the first
 * service's tax registration, then the billing method with state properties, then the tax
 * property. If any step finds nothing, it clears the rate labels. Salvar checks those cached
 * fields, builds one item per grid row using the cached rate, and fills the movement totals, so
 * the tax fill must run before saving.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.Apresentacao;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Venda;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Acoes;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Controladores.Movimentacao.Vendas
{
    public class ControladorTelaServico : ControladorAbstratoApresentacao, IControladorTelaServico
    {
        private IEmpresa _empresaAtual { get; set; }
        private IFormaFaturamento _formaFaturamento { get; set; }
        private IClienteLegado _cliente { get; set; }
        private IPropriedadeTributacao _propriedadeTributacao { get; set; }
        /// <summary>
        /// Rebuilt from the grid on every save.
        /// </summary>
        private List<IItemMovimentacao> _itensMovimentacao { get; set; }
        private IMovimentacao _movimentacao { get; set; }
        /// <summary>
        /// These totals are reset and summed by ObtenhaValoresTotais from the current items.
        /// </summary>
        private double _valorTotal { get; set; }
        private double _valorTotalPis { get; set; }
        private double _valorTotalCofins { get; set; }
        private double _valorTotalIss { get; set; }
        private double _valorTotalDesconto { get; set; }

        #region Construtors

        /// <summary>
        /// The logged-in company is read from the session item "EmpresaLogada"; the two-argument
        /// constructor leaves it null, which ValidarTelaServico reports.
        /// </summary>
        public ControladorTelaServico(ITela tela)
            : base(tela)
        {
            _empresaAtual = JalteTia.Seguranca.Contexto.ContextoPrincipal
                .Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada");
        }
        public ControladorTelaServico(ITela tela, bool EhControladorPadrao)
            : base(tela, EhControladorPadrao) { }

        #endregion

        #region Actions

        /// <summary>
        /// Each lookup method shows its dialog and returns whatever the dialog selected.
        /// </summary>
        public IVendedor PesquiseVendedor(IPesquisaVendedor pesquisa)
        {
            pesquisa.Apresentar();
            return pesquisa.ObtemResultado();
        }
        public INotaFiscal PesquisarNotaFiscal(IPesquisaNotaFiscal pesquisa)
        {
            pesquisa.Apresentar();
            return pesquisa.ObtemResultado();
        }
        public IServicoGrade PesquisarServico(IPesquisaServico pesquisa)
        {
            pesquisa.Apresentar();
            return pesquisa.ObtemResultado();
        }
        public IFormaFaturamentoGrade PesquisarFormaFaturamento(IPesquisaFormaFaturamento pesquisa)
        {
            pesquisa.Apresentar();
            return pesquisa.ObtemResultado();
        }

        public IClienteLegado PesquiseCliente(IPesquisaClienteLegado tela)
        {
            tela.Apresentar();
            return tela.ObtemResultado();
        }

        private void ObtenhaCliente(long codigoCliente)
        {
            // The client is fetched again only when none is cached or the code differs; the
            // billing method is cleared because it is loaded with the client's state.
            if (_cliente == null || !_cliente.Codigo.Equals(codigoCliente))
            {
                var fachadaCliente = CriadorFachadaCliente.Crie();
                _cliente = fachadaCliente.ObtenhaClienteLegado(codigoCliente);
                _formaFaturamento = null;
            }
        }

        private void ObtenhaFormaFaturamento()
        {
            var codigoFormaFaturamento = ((ITelaServico)_tela).CodigoFormaFaturamentoSelecionado;

            // Needs _cliente already set, because the billing method is fetched with properties
            // for the client's state (Uf).
            if (_formaFaturamento == null || !_formaFaturamento.Codigo.Equals(codigoFormaFaturamento))
            {
                var fachadaFormaFaturamento = CriadorFachadaConceitosTributacao
                    .CrieFachadaFormaFaturamento();
                _formaFaturamento = fachadaFormaFaturamento
                    .ObtenhaFormaFaturamentoComPropriedadesDoEstado(codigoFormaFaturamento,
                    _cliente.Uf);
            }
        }

        public void PreenchaAliquotasPropriedadeTributacao()
        {
            var codigoCliente = ((ITelaServico)_tela).CodigoClienteSelecionado;
            var produto = ((ITelaServico)_tela).Servicos;

            // A client code of zero or an empty service grid clears the rates and leaves the tax
            // property null.
            if (codigoCliente.Equals(0) || produto.Count == 0)
            {
                LimpeInformacoesTributacao();
                return;
            }

            ObtenhaCliente(codigoCliente);
            var codigoCadastroTributacaoServicos = ObtenhaCadastroTributacaoServicos();

            // A zero code means no service in the grid has a tax registration, so no property can
            // be looked up.
            if (codigoCadastroTributacaoServicos == 0)
            {
                LimpeInformacoesTributacao();
                return;
            }

            ObtenhaFormaFaturamento();

            // Selects the property that matches both the client's state and the tax registration
            // code; null means no match, and the labels are cleared.
            _propriedadeTributacao = _formaFaturamento.PropriedadesTributacaoPorEstadoMaisCadastroTributacao(
                                                                                    _cliente.Uf,  codigoCadastroTributacaoServicos);
             
            if (_propriedadeTributacao == null)
            {
                LimpeInformacoesTributacao();
                return;
            }

            PreenchaInformacoesTributacao();
        }

        private long ObtenhaCadastroTributacaoServicos()
        {
            var itensGrade = ((ITelaServico)_tela).Servicos;
            var fachadaProduto = CriadorFachadaProduto.CrieFachadaProduto();
            
            // Returns the first service in grid order whose product lookup gives a nonzero
            // registration code; if the first code is 0 and the second is 7, the result is 7.
            foreach(KeyValuePair<string, IServicoGrade> item in itensGrade)
            {
                var servico  = fachadaProduto.Consultar(item.Value.Codigo);
                if (servico != null)
                    if (servico.CadastroTributacao.Codigo != 0)
                        return servico.CadastroTributacao.Codigo;
            }
            
            return 0;
        }

        private void PreenchaInformacoesTributacao()
        {
            // Format "P2" multiplies by 100 and shows two decimals in the current culture's style,
            // so 0.05 is shown as about 5.00 %.
            ObtenhaComponente("lbAliquotaPis").Valor = _propriedadeTributacao.AliquotaPis.ToString("P2");
            ObtenhaComponente("lbAliquotaCofins").Valor = _propriedadeTributacao.AliquotaCofins.ToString("P2");
            // The ISS label shows AliquotaIcms, the same value that
            // ObtenhaItensDeMovimentacaoDosServico stores as PorcentagemIssIcms.
            ObtenhaComponente("lbAliquotaIss").Valor = _propriedadeTributacao.AliquotaIcms.ToString("P2");
        }

        private void LimpeInformacoesTributacao()
        {
            // Clearing shows a freshly created property's blank rates, then sets the property to
            // null so ValidarTelaServico's null check fires.
            _propriedadeTributacao = CriadorConceitosTributacao.CriePropriedadeTributacao();
            PreenchaInformacoesTributacao();
            _propriedadeTributacao = null;
        }

        public String GetNumeroNotaFiscalServico()
        {
            // The next number is the company's stored number plus one; for example, 120 gives
            // "121". Nothing is incremented or saved here.
            return (_empresaAtual.NumeroNotaFiscalServico + 1).ToString();
        }

        public String GetSerieNotaFiscalServico()
        {
            return _empresaAtual.SerieNotaFiscalServico;
        }

        /// <summary>
        /// The checks run in order, and the first one that fails publishes its message and returns
        /// false.
        /// </summary>
        public bool ValidarTelaServico()
        {
            if (_empresaAtual == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Nortevia Software",
                    "Problemas ao obter loja utilizada", EnumeradorTipoMensagem.FALHA);
                return false;
            }

            // The billing method is loaded only by PreenchaAliquotasPropriedadeTributacao, so it
            // stays null until that method has run with a client and services.
            if (_formaFaturamento == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Nortevia Software",
                    "É necessário selecionar uma forma de faturamento para a nota atual",
                    EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }

            if (_cliente == null)
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Nortevia Software",
                    "É necessário selecionar um tomador para a nota atual", 
                    EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }

            if (_propriedadeTributacao == null)
            {
                StringBuilder sbMensagem = new StringBuilder();
                sbMensagem.Append("Propriedade de tributação não encontrada: Não foi localizado nenhuma propriedade de tributação ")
                          .Append("do produto para a forma de faturamento selecionada, no estado do tomador. ")
                          .Append("Certifique-se de que os cadastros de tributação foram feitos corretamente");

                GerenciadorMensagem.Instancia.PubliqueMensagem("Nortevia Software",
                    sbMensagem.ToString(), EnumeradorTipoMensagem.INFORMATIVA);
                return false;
            }
            
            return true;
        }

        #endregion

        #region Overrides

        public override void Novo()
        {
            ((ITelaServico)_tela).LimparAutoCompletes();
            ((ITelaServico)_tela).LimparGridServicos();
            ObtenhaComponente("txtObservacoes").Valor = ""; 
        }

        public override void Salvar()
        {
            // Validation runs first, so nothing is built when a required cached value is missing.
            if (!ValidarTelaServico()) return;

            var codigoCliente = ((ITelaServico)_tela).CodigoClienteSelecionado;
            ObtenhaCliente(codigoCliente);

            // Items must be built before the movement, because ObtenhaMovimentacao counts and sums
            // them.
            ObtenhaItensDeMovimentacaoDosServico();
            ObtenhaMovimentacao();

            GereNotaFiscalServicoEletronica();
        }

        public override void Excluir() { base.Excluir(); }

        public override void Pesquisar()
        {
            var notaFisca = PesquisarNotaFiscal(((ITelaServico)_tela).ObtenhaTelaPesquisaNotaFiscal());

            if (notaFisca != null)
            {

            }
        }

        #endregion

        #region Outros Metodos

        public IActPesquisaProduto GetActPesquisaProduto()
        {
            return CriadorConceitosProduto.CrieActPesquisaProduto();
        }

        /// <summary>
        /// Returns null when no product matches the code.
        /// </summary>
        public IServicoGrade ObtenhaItemGrid(string codigo)
        {
            var produtoFachada = CriadorFachadaProduto.CrieFachadaProduto();
            var produto = produtoFachada.Consultar(codigo);

            if (produto != null)
                return CrieServicoGradePorDominioProduto(produto);
            else
            {

                return null;
            }   
        }

        private void ObtenhaItensDeMovimentacaoDosServico()
        {
            var itensGrid = ((ITelaServico)_tela).Servicos;
            // A new list on each call keeps repeated saves from accumulating items.
            _itensMovimentacao = new List<IItemMovimentacao>();

            foreach (KeyValuePair<string, IServicoGrade> item in itensGrid)
            {
                var servico = item.Value;
                var itemMov = CriadorConceitosMovimentacao.CrieItemMovimentacao();
                itemMov.Quantidade = servico.Quantidade;
                itemMov.Valor = (double)servico.ValorUnitario;
                // Every item gets the same rate, taken from the single cached tax property.
                itemMov.PorcentagemIssIcms = (double)_propriedadeTributacao.AliquotaIcms;
                itemMov.DescontoProduto = (double)servico.Desconto;

                // Sets the code on the Produto object that the item factory provides, rather than
                // assigning a new product.
                itemMov.Produto.Codigo = servico.Codigo;

                _itensMovimentacao.Add(itemMov);
            }
        }


        private void GereNotaFiscalServicoEletronica()
        {
        }

        private IVenda ObtenhaVenda()
        {
            // The cast requires the movement to implement IVenda; the number string from
            // GetNumeroNotaFiscalServico is parsed back into a long.
            var venda = (IVenda) _movimentacao;
            venda.NumeroNota = long.Parse(GetNumeroNotaFiscalServico());
            venda.SerieNota = GetSerieNotaFiscalServico();
            return venda;
        }

        private void ObtenhaValoresTotais()
        {
            // Zeroing first keeps a repeated call from adding onto earlier totals.
            _valorTotal = 0;
            _valorTotalCofins = 0;
            _valorTotalDesconto = 0;
            _valorTotalIss = 0;
            _valorTotalPis = 0;

            foreach (IItemMovimentacao item in _itensMovimentacao)
            {
                _valorTotal += item.ValorTotal;
                _valorTotalCofins += item.ValorCofins;
                // The discount total is the sum of the per-item DescontoProduto values.
                _valorTotalDesconto += item.DescontoProduto;
                _valorTotalIss += item.ValorIssIcms;
                _valorTotalPis += item.ValorPis;

            }
        }

        private void ObtenhaMovimentacao()
        {
            _movimentacao.Cliente = (ICliente)_cliente;
            _movimentacao.DataEmissao = DateTime.Now;
            _movimentacao.Empresa = _empresaAtual;
            // Counts grid lines, not units: two lines with quantity 3 each give 2.
            _movimentacao.QuantidadeTotal = _itensMovimentacao.Count;
            _movimentacao.Status = EStatusMovimentacao.Faturada;
            _movimentacao.Tipo = ETipoMovimentacao.Venda;
            ObtenhaValoresTotais();
            _movimentacao.ValorCofins = _valorTotalCofins;
            _movimentacao.ValorDescontoServico = _valorTotalDesconto;
            _movimentacao.ValorIss = _valorTotalIss;
            // The net value and the total value are both set from the same summed item total.
            _movimentacao.ValorLiquido = _valorTotal;
            _movimentacao.ValorPis = _valorTotalPis;
            _movimentacao.ValorTotal = _valorTotal;
        }

        /// <summary>
        /// Builds a grid row with quantity 1, no discount, and both unit and total price set to the
        /// product's retail price.
        /// </summary>
        private IServicoGrade CrieServicoGradePorDominioProduto(IProduto produto)
        {
            IServicoGrade servicoGrade = CriadorServico.CrieServicoGrade();
            servicoGrade.Codigo = produto.Codigo;
            servicoGrade.Descricao = produto.Nome;
            servicoGrade.Desconto = 0;
            servicoGrade.Quantidade = 1;
            servicoGrade.ValorTotal = produto.PrecoVarejo;
            servicoGrade.ValorUnitario = produto.PrecoVarejo;
            return servicoGrade;
        }

        #endregion
    }
}
