/*
 * Runs an order entry screen. One order object is kept in memory, and the screen's grid is the
 * working source for its items. Lookups for salesman, client, product, invoice and responsible
 * user go through facades or search dialogs, and each result is written to both the order and the
 * screen. Saving follows a fixed sequence: validate the screen, copy the screen into the order,
 * ask the screen for permission, then either create the order or alter it along with the items
 * removed since it was loaded. Item and order status changes are spread across items that share an
 * invoice. Totals are recalculated from the grid whenever the screen asks for a refresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using JalteTia.Seguranca;
using JalteTia.Seguranca.Contexto;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;

using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.Controle.Interfaces.CIH;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Autenticacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using CriadorConceitosPedido = GalraRex.PrototipoCriador.Criadores.Metadados.CriadorConceitosPedido;
using CriadorConceitosFinanceiro = GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro.CriadorConceitosFinanceiro;
using CriadorFachadaCliente = GalraRex.PrototipoCriador.Criadores.Fachada.CriadorFachadaCliente;
using CriadorFachadaCredencial = DradaRix.PrototipoCriador.Criadores.Fachada.CriadorFachadaCredencial;
using CriadorFachadaFornecedor = GalraRex.PrototipoCriador.Criadores.Fachada.CriadorFachadaFornecedor;
using CriadorFachadaFuncionario = GalraRex.PrototipoCriador.Criadores.Fachada.CriadorFachadaFuncionario;
using CriadorFachadaNotaFiscal = GalraRex.PrototipoCriador.Criadores.Fachada.CriadorFachadaNotaFiscal;
using CriadorFachadaPedido = GalraRex.PrototipoCriador.Criadores.Fachada.CriadorFachadaPedido;
using CriadorFachadaProdutoGrade = GalraRex.PrototipoCriador.Criadores.Fachada.CriadorFachadaProdutoGrade;
using CriadorNotaFiscal = GalraRex.PrototipoCriador.Criadores.DominioProblema.CriadorNotaFiscal;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao
{
    /// <summary>
    /// The controller works on the order in _pedido and the ITelaPedido it was built with. Most
    /// item operations act on _tela.ItemAtual and scan _tela.ListaItens instead of _pedido.Itens,
    /// which is only refreshed from the grid in AtualizarTotais, PreeencherPedidoComDadosTela and
    /// PrepararCopia.
    /// </summary>
    public class ControladorTelaPedido :
        IControladorTelaPedido, IObservador
    {
        /// <summary>
        /// Set once in the constructor by casting the given ITela. Construction fails with an
        /// InvalidCastException if the screen does not implement ITelaPedido.
        /// </summary>
        readonly ITelaPedido _tela;
        /// <summary>
        /// Holds the order being edited. It is replaced by PesquisaPedido, Limpar and
        /// PrepararCopia, and many methods dereference it without a null check, so it must always
        /// hold an order.
        /// </summary>
        IPedido _pedido;
        /// <summary>
        /// Application.StartupPath is an absolute path. Path.Combine returns a rooted second
        /// argument as it is, so the observation file that is read and written is the one under the
        /// startup folder's Resources subfolder.
        /// </summary>
        String strEnderecoArquivoObservacao = Application.StartupPath + @"\Resources\ObservacaoPadrao.txt";
        /// <summary>
        /// Re-entry guard for Atualizar. It is true only while that method's body is running.
        /// </summary>
        bool _executandoAtualizacao = false;
        /// <summary>
        /// Holds persisted items (Codigo &gt; 0) that the user removed from the grid. The list is
        /// sent with AlterarPedido and emptied after a successful alteration, and also whenever
        /// another order is loaded or the screen is cleared.
        /// </summary>
        IList<IItemPedido> _itensExcluidos = new List<IItemPedido>();

        #region Construtor

        /// <summary>
        /// Fills the grid's box list and the reference field's product list before anything else
        /// runs. It then starts with an empty order and sets whether the responsible user can be
        /// changed.
        /// </summary>
        public ControladorTelaPedido(JalteTia.Apresentacao.Interfaces.ITela tela)
        {
            _tela = (ITelaPedido)tela;
            InicializarCaixasItens();
            // Gives _pedido an initial object, because later lookups such as PesquisarVendedor
            // assign to it directly.
            _pedido = CriadorConceitosPedido.CriePedido();
            BuscaProdutosParaCampoReferencia();
            // Reads the "Credencial" item from the current session, so a user must be logged in
            // when the screen is built.
            DefinirUsuario();
        }

        /// <summary>
        /// Loads the basic data of every product into the screen, which uses it as the source for
        /// typing a product reference.
        /// </summary>
        void BuscaProdutosParaCampoReferencia()
        {
            IFachadaProdutoGrade fachadaProdutoGrade = CriadorFachadaProdutoGrade.Crie();
            IList<IProdutoGradeSimples> produtos = fachadaProdutoGrade.ObtenhaDadosBasicosDosProdutos();
            _tela.DadosBasicosProdutos = produtos; 
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Loads every box from the product facade into the item grid's box choices.
        /// </summary>
        void InicializarCaixasItens()
        {
            IFachadaProdutoGrade fachadaProdutoGrade = CriadorFachadaProdutoGrade.Crie();
            IList<ICaixa> listaCaixa = fachadaProdutoGrade.ObtenhaTodasAsCaixas();
            _tela.ListaCaixaGridItens = listaCaixa;
        }

        /// <summary>
        /// Collects every box whose Unidades is zero or negative and shows one alert listing all of
        /// them. An empty or fully valid list shows nothing.
        /// </summary>
        void ValidarCaixas(IList<ICaixa> caixas)
        {
            IList<ICaixa> caixasComProblemas = new List<ICaixa>();
            foreach (ICaixa caixa in caixas)
            {
                if (caixa.Unidades <= 0)
                {
                    caixasComProblemas.Add(caixa);
                }

            }
            if (caixasComProblemas.Count > 0)
            {
                _tela.ExibaAlertaCaixasInvalidas(caixasComProblemas);
            }
        }

        /// <summary>
        /// Clears the salesman from the screen and from the order, so the two never disagree after
        /// a failed lookup.
        /// </summary>
        void LimpaVendedor()
        {
            _tela.CodigoVendedor = String.Empty;
            _tela.NomeVendedor = String.Empty;
            _pedido.Vendedor = null;
        }

        #endregion

        #region Métodos Públicos

        #region Acoes pesquisa

        /// <summary>
        /// Looks up a salesman from the code typed on the screen. For example, "12a" fails to parse
        /// and a code that matches no employee returns null; both clear the salesman instead of
        /// keeping the previous one.
        /// </summary>
        public void PesquisarVendedor()
        {
            long codigo;
            if (long.TryParse(_tela.CodigoVendedor, out codigo))
            {
                var fachada = CriadorFachadaFuncionario.Crie();
                IFuncionario vendedor = fachada.ObtenhaFuncionario(codigo);
                if (vendedor != null)
                {
                    _pedido.Vendedor = vendedor;
                    PreencherVendedorNaTela();
                }
                else
                {
                    LimpaVendedor();
                }
            }
            else
            {
                LimpaVendedor();
            }

        }

        /// <summary>
        /// Dialog version of the salesman lookup. If the dialog returns null, the current salesman
        /// is kept instead of being cleared.
        /// </summary>
        public void PesquisarVendedor(IPesquisaFuncionario tela)
        {
            tela.Apresentar();
            IFuncionario vendedor = tela.ObtemResultado();
            if (vendedor != null)
            {
                _pedido.Vendedor = vendedor;
                PreencherVendedorNaTela();
            }
        }

        /// <summary>
        /// Handles the product reference field. An unknown or inactive product is ignored without
        /// clearing anything, which differs from PesquisarProduto, where the current item's product
        /// is cleared.
        /// </summary>
        public void SelecionarProdutoPeloCampoReferencia(string codigo)
        {
            IFachadaProdutoGrade fachadaProdutoGrade = CriadorFachadaProdutoGrade.Crie();
            IProdutoGrade produto = fachadaProdutoGrade.ObtenhaProdutoGrade(codigo);
            if ((produto != null) && (!produto.Inativo))
                AssociarProdutoSelecionadoPelaReferenciaAoItemAtual(produto);
        }

        /// <summary>
        /// Creates invoices for the grid's items, grouped by the supplier code of each item's
        /// product. Each supplier gets at most one new invoice, shared by all of its items that
        /// have none, and invoices already linked to items get their payment data refreshed. For
        /// example: A (supplier 1, no invoice), B (supplier 1, invoice 50) and C (supplier 2,
        /// invoice 60) produce one new invoice for A, while invoices 50 and 60 are updated.
        /// </summary>
        public void GerarNotasFiscaisAutomaticamente()
        {
            // This is a deferred LINQ query, so each later use re-scans _tela.ListaItens. Items
            // without a product are never given an invoice here.
            IEnumerable<IItemPedido> itensComProdutos = _tela.ListaItens.Where(i => i.Produto != null);

            // Reads Produto.Fornecedor.Codigo for each item, so every product in the grid must
            // have a supplier. ValidarProdutoParaAssociacaoItemPedido enforces this when products
            // are picked through this controller.
            IList<long> codigosDeFornecedores = itensComProdutos
                .Select(i => i.Produto)
                .Select(p => p.Fornecedor.Codigo)
                .Distinct().ToList();

            // The keys come from a Distinct list, so Add never meets a duplicate supplier code.
            IDictionary<long, IList<IItemPedido>> itensPorFornecedor = new Dictionary<long, IList<IItemPedido>>();
            foreach (long codigoFornecedor in codigosDeFornecedores)
            {
                IList<IItemPedido> itens = itensComProdutos
                    .Where(i => i.Produto.Fornecedor.Codigo == codigoFornecedor).ToList();
                itensPorFornecedor.Add(codigoFornecedor, itens);
            }

            foreach (KeyValuePair<long, IList<IItemPedido>> par in itensPorFornecedor)
            {
                IFachadaFornecedor fachadaFornecedor = CriadorFachadaFornecedor.Crie();
                IFornecedor fornecedor = fachadaFornecedor.ObtenhaFornecedor(par.Key);
                // _pedido.Cliente is the selected client, or null if none was accepted. It is used
                // for the receipt terms of every invoice filled in below.
                IClienteLegado cliente = _pedido.Cliente;

                INotaFiscal novaNota = null;
                IFachadaNotaFiscal fachadaNota = CriadorFachadaNotaFiscal.Crie();
                // A new invoice is saved only when at least one item of this supplier lacks an
                // invoice. Otherwise novaNota stays null and is never assigned.
                if(par.Value.Any(item => item.NotaFiscal == null))
                {
                    novaNota = CriadorNotaFiscal.Crie();
                    // The save returns the new identifier, and 0 is treated as failure. The
                    // exception stops the loop, but groups handled before it keep their saved
                    // invoices and item assignments.
                    novaNota.Identificador = fachadaNota.SalvarNotaFiscal(novaNota);

                    if (novaNota.Identificador == 0)
                        throw new Exception("Erro ao criar nota fiscal automaticamente.");

                    // Fills the new invoice's payment terms and dates, then saves it a second time
                    // through AlterarNotaFiscal.
                    PreencherCondicoesPagamentoNotaFiscal(novaNota, fornecedor, cliente);
                }

                foreach (IItemPedido item in par.Value)
                {
                    if (item.NotaFiscal == null)
                    {
                        // Every invoice-less item of this supplier receives the same invoice
                        // instance.
                        item.NotaFiscal = novaNota;
                    }
                    else
                    {
                        // An existing invoice is refilled and saved once for each item that
                        // carries it. An invoice shared by three items is therefore altered three
                        // times.
                        PreencherCondicoesPagamentoNotaFiscal(item.NotaFiscal, fornecedor, cliente);
                    }
                }
            }
        }

        /// <summary>
        /// Sets payment terms from the supplier and receipt terms from the client. Emission and
        /// dispatch dates both come from _pedido.DataSaida, which holds the screen's value only
        /// after PreeencherPedidoComDadosTela has run. Each call persists the invoice with
        /// AlterarNotaFiscal.
        /// </summary>
        private void PreencherCondicoesPagamentoNotaFiscal(INotaFiscal nota, IFornecedor fornecedor, IClienteLegado cliente)
        {
            nota.PreencherFormaPagamento(fornecedor);
            nota.PreencherFormaRecebimento(cliente);
            nota.DataEmissao = _pedido.DataSaida;
            nota.Frete.DataDespacho = _pedido.DataSaida;
            IFachadaNotaFiscal fachadaNota = CriadorFachadaNotaFiscal.Crie();
            fachadaNota.AlterarNotaFiscal(nota);
        }

        /// <summary>
        /// Reference-field path: validate, then associate, without rewriting the grid cell's text.
        /// </summary>
        private void AssociarProdutoSelecionadoPelaReferenciaAoItemAtual(IProdutoGrade produto)
        {
            if (!ValidarProdutoParaAssociacaoItemPedido(produto))
                return;

            AssociarProdutoAoItemAtual(produto);
        }

        /// <summary>
        /// Opens the product search dialog. A null result (cancel) goes to the same handling as an
        /// unknown code, which clears the current item's product.
        /// </summary>
        public void PesquisarProduto(IPesquisaProdutoGrade pesquisa)
        {
            pesquisa.Apresentar();
            IProdutoGrade produto = pesquisa.ObtemResultado();
            ProcessarResultadoPesquisaProduto(produto);
        }

        /// <summary>
        /// Looks up the code typed in the grid's current cell.
        /// </summary>
        public void PesquisarProduto()
        {
            IFachadaProdutoGrade fachadaProdutoGrade = CriadorFachadaProdutoGrade.Crie();
            IProdutoGrade produto = fachadaProdutoGrade.ObtenhaProdutoGrade(_tela.ConteudoCelulaAtualGridItens);
            ProcessarResultadoPesquisaProduto(produto);
        }

        /// <summary>
        /// Clears the product, color and invoice of the current item when no active product was
        /// found.
        /// </summary>
        private void ProcessarResultadoPesquisaProduto(IProdutoGrade produto)
        {
            if (produto == null || produto.Inativo)
                LimpaProduto();
            else
                AssociarProdutoSelecionadoPeloCodigoAoItemAtual(produto);
        }

        /// <summary>
        /// After validation, the cell is overwritten with the product's own code, so the grid shows
        /// the stored code instead of the text the user typed.
        /// </summary>
        private void AssociarProdutoSelecionadoPeloCodigoAoItemAtual(IProdutoGrade produto)
        {
            if (!ValidarProdutoParaAssociacaoItemPedido(produto))
                return;

            _tela.ConteudoCelulaAtualGridItens = produto.Codigo;

            AssociarProdutoAoItemAtual(produto);
        }

        /// <summary>
        /// Commits the grid's pending edit first so that ItemAtual reflects the current row. It
        /// then sets the product and its default box, picks the first color, loads the default
        /// quantities and drops the invoice. The invoice is dropped because ValidarNotaFiscal ties
        /// invoices to the product's supplier.
        /// </summary>
        private void AssociarProdutoAoItemAtual(IProdutoGrade produto)
        {
            _tela.AtualizarItemAtualGridItens();

            IItemPedido itemAtual = _tela.ItemAtual;
            itemAtual.Produto = produto;
            itemAtual.Caixa = produto.Caixa;

            IFachadaProdutoGrade fachadaProdutoGrade = CriadorFachadaProdutoGrade.Crie();
            IList<ICor> lCores = fachadaProdutoGrade.ObtenhaCores(itemAtual.Produto.Codigo);
            // The first color returned becomes the default. A product without colors leaves the
            // item with no color, and SelecionarQuantidades later refuses to open until one is
            // chosen.
            if (lCores.Count > 0)
            {
                itemAtual.Cor = lCores[0];
            }
            else
            {
                itemAtual.Cor = null;
            }
            _tela.ListaCoresGridItens = lCores;

            var fachada = CriadorFachadaPedido.Crie();
            IList<IQuantidadeItemPedido> quantidades = fachada.ObtenhaQuantidadesPadrao(produto);

            itemAtual.Quantidades = quantidades;
            itemAtual.NotaFiscal = null;
            AtualizarTelaDadosItem();
        }

        /// <summary>
        /// A product needs both a supplier and a manufacturer: GerarNotasFiscaisAutomaticamente and
        /// invoice validation read the supplier. On failure, the user is warned and the current
        /// item's product is cleared.
        /// </summary>
        private bool ValidarProdutoParaAssociacaoItemPedido(IProdutoGrade produto)
        {
            if ((produto.Fornecedor == null) || (produto.Fabricante == null))
            {
                _tela.Avisar("É necessário cadastrar o fornecedor e o fabricante do produto antes de associá-lo a um pedido.");
                LimpaProduto();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shows the colors of the current item's product, or an empty list when there is no item
        /// or no product.
        /// </summary>
        private void AtualizarTelaCoresItem()
        {
            IItemPedido item = _tela.ItemAtual;
            IList<ICor> cores = new List<ICor>();
            if ((item != null) && (item.Produto != null))
            {
                IFachadaProdutoGrade fachadaProdutoGrade = CriadorFachadaProdutoGrade.Crie();
                cores = fachadaProdutoGrade.ObtenhaCores(item.Produto.Codigo);
            }
            _tela.ListaCoresGridItens = cores;
        }

        /// <summary>
        /// Links the invoice whose identifier is typed in the current cell. A product must be
        /// chosen first, and text that does not parse or an identifier with no invoice clears the
        /// item's invoice.
        /// </summary>
        public void PesquisarNotaFiscal()
        {
            if (!ValidarItemParaPesquisaNotaFiscal())
                return;
            long codigo;
            if (long.TryParse(_tela.ConteudoCelulaAtualGridItens, out codigo))
            {
                IFachadaNotaFiscal fachada = CriadorFachadaNotaFiscal.Crie();
                INotaFiscal nota = fachada.ObtenhaNotaFiscal(codigo);
                if (nota != null)
                    AssociarNotaFiscalAoItemAtual(nota);
                else
                    LimpaNotaFiscal();
            }
            else
            {
                LimpaNotaFiscal();
            }
        }

        /// <summary>
        /// Both invoice lookups run this check first, and ValidarNotaFiscal relies on it when it
        /// reads item.Produto.Fornecedor. ItemAtual itself must not be null.
        /// </summary>
        private bool ValidarItemParaPesquisaNotaFiscal()
        {
            if (_tela.ItemAtual.Produto == null)
            {
                _tela.Avisar("Escolha primeiro o produto deste item.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dialog version of the invoice lookup. Here a null result (cancel) clears the item's
        /// invoice, unlike the salesman and client dialogs, which keep the current value.
        /// </summary>
        public void PesquisarNotaFiscal(IPesquisaNotaFiscal pesquisa)
        {
            if (!ValidarItemParaPesquisaNotaFiscal())
                return;
            pesquisa.Apresentar();
            INotaFiscal nota = pesquisa.ObtemResultado();
            if (nota != null)
                AssociarNotaFiscalAoItemAtual(nota);
            else
                LimpaNotaFiscal();
        }

        /// <summary>
        /// The identifier is written into the cell and the grid edit is committed before the
        /// invoice is set on the item. The item's status is then aligned with other items sharing
        /// that invoice.
        /// </summary>
        private void AssociarNotaFiscalAoItemAtual(INotaFiscal nota)
        {
            if (!ValidarNotaFiscal(nota))
                return;
            _tela.ConteudoCelulaAtualGridItens = nota.Identificador.ToString();
            _tela.AtualizarItemAtualGridItens();
            IItemPedido item = _tela.ItemAtual;
            item.NotaFiscal = nota;
            AtualizarSituacaoItemAtualDeAcordoComNotas();
        }

        /// <summary>
        /// Copies the status of the first other item that has the same invoice identifier and is
        /// not Cancelado, Devolvido or Faturado. For example, if item 2 has invoice 50 and status
        /// EmAberto, the current item linked to invoice 50 becomes EmAberto. If every other item on
        /// that invoice is Faturado, the status is left unchanged.
        /// </summary>
        private void AtualizarSituacaoItemAtualDeAcordoComNotas()
        {
            var itemAtual = _tela.ItemAtual;
            if (itemAtual.NotaFiscal == null) return;

            foreach (var outroItem in _tela.ListaItens)
            {
                if (outroItem != itemAtual && outroItem.NotaFiscal != null &&
                    !outroItem.Situacao.Equals(ESituacaoPedido.Cancelado) &&
                    !outroItem.Situacao.Equals(ESituacaoPedido.Devolvido) &&
                    !outroItem.Situacao.Equals(ESituacaoPedido.Faturado))
                {
                    if (itemAtual.NotaFiscal.Identificador.Equals(outroItem.NotaFiscal.Identificador))
                    {
                        itemAtual.Situacao = outroItem.Situacao;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs four checks in a fixed order: linked to another order of this type, already
        /// invoiced for this type, tied to another supplier, and shared in this order with an item
        /// of a different supplier. The first failure warns, clears the item's invoice and returns
        /// false, so only one message is shown.
        /// </summary>
        private bool ValidarNotaFiscal(INotaFiscal nota)
        {
            IFachadaNotaFiscal fachadaNota = CriadorFachadaNotaFiscal.Crie();

            // A new order passes identifier 0 here.
            bool estaNotaFoiAssociadaAeOutroPedido = fachadaNota.VerifiqueAssociacaoDeNotaComOutroPedido(nota.Identificador, _pedido.Identificador, _tela.TipoPedido);
            if (estaNotaFoiAssociadaAeOutroPedido)
            {
                string mensagem = string.Format("A nota fiscal selecionada já está associada a outro pedido de {0}.",
                    _tela.TipoPedido.Descricao);
                _tela.Avisar(mensagem);
                LimpaNotaFiscal();
                return false;
            }
            bool notaFoiFaturadaParaTipoDePedido = fachadaNota.VerifiqueSeNotaFoiFaturadaParaTipoDePedido(nota.Identificador, _tela.TipoPedido);
            if (notaFoiFaturadaParaTipoDePedido)
            {
                string mensagem = string.Format("Não é permitido selecionar a nota fiscal escolhida, pois a mesma já foi faturada para {0}.",
                    _tela.TipoPedido.Descricao);
                _tela.Avisar(mensagem);
                LimpaNotaFiscal();
                return false;
            }

            // item.Produto is non-null because both callers run ValidarItemParaPesquisaNotaFiscal
            // first.
            IItemPedido item = _tela.ItemAtual;
            IFornecedor fornecedor = item.Produto.Fornecedor;
            bool notaEstaAssociadaAOutroFornecedor = fachadaNota.VerifiqueSeNotaEstaAssociadaOutroFornecedor(nota.Identificador, fornecedor.Codigo);
            if (notaEstaAssociadaAOutroFornecedor)
            {
                _tela.Avisar("A nota fiscal selecionada já foi associada a outro fornecedor.");
                LimpaNotaFiscal();
                return false;
            }
            else if (ExisteItemDeOutroFornecedorAssociadoANotaFiscalNestePedido(nota))
            {
                _tela.Avisar("Não pode haver dois itens de fornecedores diferentes associados a uma mesma nota fiscal.");
                LimpaNotaFiscal();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true if any grid item already carries this invoice identifier with a product
        /// from a different supplier than the current item's. For example, item A from supplier 1
        /// has invoice 50, and the current item from supplier 2 picks invoice 50, so this returns
        /// true. The current item itself never conflicts, because its supplier matches its own.
        /// </summary>
        private bool ExisteItemDeOutroFornecedorAssociadoANotaFiscalNestePedido(INotaFiscal nota)
        {
            IItemPedido item = _tela.ItemAtual;
            foreach (IItemPedido i in _tela.ListaItens)
            {
                if (i.NotaFiscal != null)
                {
                    if (i.NotaFiscal.Identificador.Equals(nota.Identificador))
                    {
                        if (!item.Produto.Fornecedor.Codigo.Equals(i.Produto.Fornecedor.Codigo))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Empties the current cell and unlinks the current item's invoice. Product, color and
        /// quantities stay.
        /// </summary>
        private void LimpaNotaFiscal()
        {
            IItemPedido item = _tela.ItemAtual;
            _tela.ConteudoCelulaAtualGridItens = string.Empty;
            item.NotaFiscal = null;
        }

        /// <summary>
        /// Empties the cell and removes the product, color and invoice. The box and quantities
        /// already on the item are not reset.
        /// </summary>
        private void LimpaProduto()
        {
            IItemPedido item = _tela.ItemAtual;
            _tela.ConteudoCelulaAtualGridItens = string.Empty;
            item.Produto = null;
            item.Cor = null;
            item.NotaFiscal = null;
        }

        /// <summary>
        /// Same parsing and clearing rules as the typed salesman lookup, but a found client also
        /// goes through the open-accounts check in SelecionarCliente.
        /// </summary>
        public void PesquisarCliente()
        {
            long codigo;
            if (long.TryParse(_tela.CodigoCliente, out codigo))
            {
                var fachada = CriadorFachadaCliente.Crie();
                IClienteLegado cliente = fachada.ObtenhaClienteLegado(codigo);
                if (cliente != null)
                {
                    SelecionarCliente(cliente);
                }
                else
                {
                    LimpaClienteDaTela();
                }
            }
            else
            {
                LimpaClienteDaTela();
            }
        }

        /// <summary>
        /// A null dialog result keeps the current client.
        /// </summary>
        public void PesquisarCliente(IPesquisaClienteLegado tela)
        {
            tela.Apresentar();
            IClienteLegado cliente = tela.ObtemResultado();

            if (cliente != null)
            {
                SelecionarCliente(cliente);
            }

        }

        /// <summary>
        /// A client with open accounts is accepted only if the screen grants the
        /// LiberarClienteEmDebitoParaPedido permission, with a log description attached. Refusal
        /// clears the client from both the screen and the order.
        /// </summary>
        private void SelecionarCliente(IClienteLegado cliente)
        {
            IFachadaCliente fachada = CriadorFachadaCliente.Crie();
            bool existem = fachada.VerifiqueSeClientePossuiContasEmAberto(cliente.Codigo);
            if (!existem)
            {
                AceitarCliente(cliente);
            }
            else
            {
                ETipoPermissao tipoPermissao = ETipoPermissao.LiberarClienteEmDebitoParaPedido;
                string descricao = ConstruirMensagemLogLiberarCliente(cliente);

                if (_tela.ObterPermissao(tipoPermissao, descricao))
                {
                    AceitarCliente(cliente);
                }
                else
                {
                    LimpaClienteDaTela();
                }
            }
        }

        /// <summary>
        /// Builds the permission log text. For example, an unsaved order (identifier 0) ends with
        /// "(Novo Pedido)", and order 37 ends with "(Pedido Id. 37)".
        /// </summary>
        private string ConstruirMensagemLogLiberarCliente(IClienteLegado cliente)
        {
            ETipoPermissao tipoPermissao = ETipoPermissao.LiberarClienteEmDebitoParaPedido;

            string pedido = _pedido.Identificador == 0 ? "Novo Pedido" : $"Pedido Id. {_pedido.Identificador}";
            return $"{tipoPermissao.Descricao} {cliente.RazaoSocial} ({pedido})";

        }

        /// <summary>
        /// Sets the client, then handles the client's salesman. With no current salesman, the
        /// client's salesman is adopted. With a different code, the user is asked first, and
        /// declining keeps the current salesman. With the same code, the client's salesman is
        /// reassigned without asking.
        /// </summary>
        private void AceitarCliente(IClienteLegado cliente)
        {
            _pedido.Cliente = cliente;
            PreencherClienteNaTela();
            if (_pedido.Cliente.Vendedor != null)
            {
                if (_pedido.Vendedor != null)
                {
                    if (!_pedido.Vendedor.Codigo.Equals(_pedido.Cliente.Vendedor.Codigo))
                    {
                        bool aceitar = _tela.Questionar("Selecionar vendedor associado ao cliente?");
                        if (!aceitar)
                            return;
                    }
                }
                AceitarVendedor(_pedido.Cliente.Vendedor);
            }
        }

        private void AceitarVendedor(IFuncionario vendedor)
        {
            _pedido.Vendedor = vendedor;
            PreencherVendedorNaTela();
        }

        /// <summary>
        /// A null client falls back to LimpaClienteDaTela, which also sets _pedido.Cliente to null.
        /// </summary>
        private void PreencherClienteNaTela()
        {
            if (_pedido.Cliente != null)
            {
                _tela.CodigoCliente = _pedido.Cliente.Codigo.ToString();
                _tela.NomeCliente = _pedido.Cliente.RazaoSocial;
                _tela.EnderecoCliente = _pedido.Cliente.Endereco;
                _tela.BairroCliente = _pedido.Cliente.Bairro;
                _tela.CidadeCliente = _pedido.Cliente.Cidade;
                _tela.UfCliente = _pedido.Cliente.Uf;
            }
            else
            {
                LimpaClienteDaTela();
            }

        }

        private void LimpaClienteDaTela()
        {
            _tela.CodigoCliente = String.Empty;
            _tela.NomeCliente = String.Empty;
            _tela.EnderecoCliente = String.Empty;
            _tela.BairroCliente = String.Empty;
            _tela.CidadeCliente = String.Empty;
            _tela.UfCliente = String.Empty;
            _pedido.Cliente = null;
        }

        /// <summary>
        /// Sets the responsible user from the dialog and shows its login. A null result keeps the
        /// current one.
        /// </summary>
        public void PesquisarResponsavel(IPesquisaUsuario telaPesquisa)
        {
            telaPesquisa.Apresentar();
            ICredencial credencial = telaPesquisa.ObtemResultado();
            if (credencial != null)
            {
                _pedido.ResponsavelAcompanhamento = credencial;
                _tela.NomeResponsavel = _pedido.ResponsavelAcompanhamento.Login;
            }
        }

        /// <summary>
        /// The dialog is limited to single selection and the given filters. A chosen order replaces
        /// _pedido, discards pending item removals and refills the screen. The return value tells
        /// the caller whether an order was loaded.
        /// </summary>
        public Boolean PesquisaPedido(IPesquisaPedido telaPesquisa)
        {
            telaPesquisa.ModoSelecaoMultipla(false);

            telaPesquisa.MostrarSomente(EFiltroPedidos.Todos, EFiltroPedidos.Origem);
            telaPesquisa.Apresentar();
            IPedido pedido = telaPesquisa.ObtemResultado();
            if (pedido != null)
            {
                _pedido = pedido;
                _itensExcluidos.Clear();
                PreenchaTelaComDadosPedido();
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Overwrites the observation file with the screen's text, creating the file if needed. The
        /// Resources folder must already exist.
        /// </summary>
        public void SalvarObservacao()
        {
            String inTxtObservacao = _tela.Observacao;
            StreamWriter sw =
                new StreamWriter(Path.Combine(JalteTia.Utilitarios.UtilitarioSistema.PastaConfiguracao,
                    strEnderecoArquivoObservacao));
            sw.Write(inTxtObservacao);
            sw.Close();

        }

        /// <summary>
        /// Returns an empty string when the file does not exist, and otherwise its full content.
        /// </summary>
        public String ObterTextoPadrao()
        {
            if (!File.Exists(Path.Combine(JalteTia.Utilitarios.UtilitarioSistema.PastaConfiguracao,
                strEnderecoArquivoObservacao)))
                return "";
            StreamReader sr =
                new StreamReader(Path.Combine(JalteTia.Utilitarios.UtilitarioSistema.PastaConfiguracao,
                    strEnderecoArquivoObservacao));
            string result = sr.ReadToEnd();
            sr.Close();
            return result;
        }

        /// <summary>
        /// Shows the password screen and returns the permission flag it exposes.
        /// </summary>
        public bool ObterPermissao(ITelaSenha telaSenha)
        {
            telaSenha.Apresentar();
            return telaSenha.PermissaoConcedida;
        }

        #endregion

        /// <summary>
        /// Reloads the order whose identifier is on the screen, and is used by Recarregar. When the
        /// text does not parse, identificador is 0 and that value is looked up. The loaded order
        /// replaces any unsaved edits.
        /// </summary>
        void PesquisaPedido()
        {
            long identificador;
            bool conseguiu = long.TryParse(_tela.Identificador, out identificador);
            var fachada = CriadorFachadaPedido.Crie();
            IPedido pedido = fachada.ObtenhaPedido(identificador);
            _pedido = pedido;
            _itensExcluidos.Clear();
            PreenchaTelaComDadosPedido();
        }

        /// <summary>
        /// Copies the order into the screen. ResponsavelAcompanhamento must be set, because its
        /// Login is read without a check. A null Numero and a NumeroOrdemColeta of 0 appear as
        /// empty text, and PreeencherPedidoComDadosTela reads empty text back by leaving those
        /// fields unchanged.
        /// </summary>
        private void PreenchaTelaComDadosPedido()
        {
            _tela.Identificador = _pedido.Identificador.ToString();
            _tela.Numero = _pedido.Numero ?? string.Empty;
            _tela.TipoPedido = _pedido.Tipo;
            _tela.DataCadastro = _pedido.DataCadastro;
            _tela.NomeResponsavel = _pedido.ResponsavelAcompanhamento.Login;

            _tela.SituacaoPedido = _pedido.Situacao;
            _tela.DataUltimaMudancaSituacao = _pedido.DataUltimaMudancaSituacao;
            _tela.NomeResponsavelFaturamento = _pedido.ResponsavelFaturamento != null ? _pedido.ResponsavelFaturamento.Login : string.Empty;

            _tela.DataPedido = _pedido.DataPedido;
            _tela.DataPrevisaoEntrega = _pedido.DataPrevisaoEntrega;
            _tela.DataColeta = _pedido.DataColeta;
            _tela.NumeroColeta = _pedido.NumeroOrdemColeta != 0 ? _pedido.NumeroOrdemColeta.ToString() : string.Empty;
            _tela.DataSaida = _pedido.DataSaida;

            PreencherClienteNaTela();
            PreencherVendedorNaTela();

            _tela.Observacao = _pedido.Observacoes;

            // The screen's discount and surcharge events are switched off while the four values
            // are set, so they are not raised with a half-updated pair. They are switched back on
            // before the items are loaded.
            _tela.HabiliteEventosDescontoAcrescimoPedido(false);
            _tela.Descontos = _pedido.DescontoPrecoVenda.Valor;
            _tela.TipoDescontos = _pedido.DescontoPrecoVenda.Tipo;
            _tela.Acrescimos = _pedido.AcrescimoPrecoVenda.Valor;
            _tela.TipoAcrescimos = _pedido.AcrescimoPrecoVenda.Tipo;
            _tela.HabiliteEventosDescontoAcrescimoPedido(true);

            _tela.ListaItens = _pedido.Itens;
            // Totals are computed from the grid items that were just loaded.
            AtualizarTotais();
        }

        /// <summary>
        /// Shows the order's salesman, or clears both the screen and the order when there is none.
        /// </summary>
        private void PreencherVendedorNaTela()
        {
            if (_pedido.Vendedor != null)
            {
                _tela.CodigoVendedor = _pedido.Vendedor.Codigo.ToString();
                _tela.NomeVendedor = _pedido.Vendedor.Nome;
            }
            else
            {
                LimpaVendedor();
            }
        }

        /// <summary>
        /// Save sequence: validate the screen, copy the screen into _pedido, ask the screen for
        /// permission with the filled order, then persist. When permission is denied, the screen is
        /// refilled from _pedido, which by then holds the screen's own values. Success and failure
        /// are both reported to the user.
        /// </summary>
        public bool SalvarPedido()
        {
            if (!ValidarDadosTela())
                return false;

            PreeencherPedidoComDadosTela();

            if (!_tela.ObterPermissaoParaSalvar(_pedido))
            {
                PreenchaTelaComDadosPedido();
                return false;
            }

            if (ConcretizarPersistenciaPedido())
            {
                _tela.Avisar("Pedido salvo com sucesso!");
                return true;
            }
            _tela.Avisar("Não foi possível salvar o pedido.");
            return false;
        }

        /// <summary>
        /// Identificador 0 means the order has not been saved yet. Any other value goes to the
        /// alteration path, which also sends the removed items.
        /// </summary>
        private bool ConcretizarPersistenciaPedido()
        {
            if (_pedido.Identificador == 0)
            {
                return SalvarNovoPedido();
            }
            else
                return AlterarPedido();
        }
        #region validacoes

        /// <summary>
        /// Gathers every problem before showing them, so the user sees all of them in one list.
        /// Client and salesman are checked on _pedido, while the date and items are checked on the
        /// screen.
        /// </summary>
        private bool ValidarDadosTela()
        {
            IList<string> inconsistencias = new List<string>();
            if (!ValidarData(_tela.DataPedido))
            {
                inconsistencias.Add("Data de pedido não informada.");
            }
            if (_pedido.Cliente == null)
            {
                inconsistencias.Add("Cliente não informado.");
            }
            if (_pedido.Vendedor == null)
            {
                inconsistencias.Add("Vendedor não informado.");
            }
            if (_tela.ListaItens.Count < 1)
            {
                inconsistencias.Add("Nenhum item de pedido foi informado.");
            }
            if (ExistemItensSemProdutoEscolhido())
            {
                inconsistencias.Add("Há itens de pedido para os quais não foi escolhido produto.");
            }
            if (ExistemItensComQuantidadeZerada())
            {
                inconsistencias.Add("Há itens de pedido com quantidade zerada.");
            }
            if (inconsistencias.Count > 0)
            {
                _tela.ExibaInconsistencias(inconsistencias);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A total of zero or any negative total counts as "zerada", because the test is "not
        /// greater than 0".
        /// </summary>
        private bool ExistemItensComQuantidadeZerada()
        {
            foreach (IItemPedido i in _tela.ListaItens)
            {
                if (!(i.TotalPares() > 0))
                {
                    return true;
                }
            }
            return false;
        }

        private bool ExistemItensSemProdutoEscolhido()
        {
            foreach (IItemPedido i in _tela.ListaItens)
            {
                if (i.Produto == null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// DateTime.MinValue stands for a date that was not entered. Any other value passes,
        /// including dates far in the past.
        /// </summary>
        private bool ValidarData(DateTime data)
        {
            return (!data.Equals(DateTime.MinValue));

        }
        #endregion

        /// <summary>
        /// Deletes the order after confirmation. long.Parse runs before the try, so an empty or
        /// non-numeric identifier, as on an unsaved order, throws FormatException out of this
        /// method. Exceptions from the facade are published as a failure message and return false.
        /// </summary>
        public bool ExcluirPedido()
        {
            if (_tela.Questionar("Deseja realmente excluir este pedido?"))
            {
                IFachadaPedido fachada = CriadorFachadaPedido.Crie();
                long cod = long.Parse(_tela.Identificador);
                try
                {
                    return fachada.ExcluirPedido(cod);
                }
                catch (Exception ex)
                {
                    GerenciadorMensagem.Instancia.PubliqueMensagem("Problema ao excluir pedido", ex.Message, EnumeradorTipoMensagem.FALHA);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns the loaded order into a new copy. The grid items are attached to _pedido first so
        /// that CriePedido receives them. The header is reset with a blank identifier, no
        /// registration date, EmAberto status, the current time and no billing responsible. The
        /// copy's items are then shown again.
        /// </summary>
        public void PrepararCopia()
        {
            _pedido.Itens = _tela.ListaItens;
            _pedido = CriadorConceitosPedido.CriePedido(_pedido);
            // With a blank identifier, PreeencherPedidoComDadosTela does not overwrite
            // _pedido.Identificador from the screen, so the copy keeps the identifier CriePedido
            // gave it.
            _tela.Identificador = String.Empty;
            _tela.DataCadastro = DateTime.MinValue;
            _tela.NomeResponsavel = _pedido.ResponsavelAcompanhamento.Login;
            _tela.SituacaoPedido = ESituacaoPedido.EmAberto;
            _tela.DataUltimaMudancaSituacao = DateTime.Now;
            _tela.NomeResponsavelFaturamento = string.Empty;
            _tela.ListaItens = _pedido.Itens;
            _tela.AtualizarGridItens();
        }

        /// <summary>
        /// A key greater than 0 means success. It is written to the screen, and the next save
        /// copies it into _pedido.Identificador, so later saves of the same order go through
        /// AlterarPedido.
        /// </summary>
        private bool SalvarNovoPedido()
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            var pk = fachada.SalvarPedido(_pedido);
            if (pk > 0)
            {
                _tela.Identificador = pk.ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only items with Codigo &gt; 0, meaning already persisted, are recorded. Removing a row
        /// that was never saved needs nothing from the database.
        /// </summary>
        public void AdcioneItensExcluidos(IRepresentacaoItemPedidoNaTelaPedido item)
        {
            if (item.ObtenhaItem().Codigo > 0)
            {
                _itensExcluidos.Add(item.ObtenhaItem());
            }
        }

        /// <summary>
        /// The removal list is cleared only when the alteration succeeds, so a failed save sends
        /// the same removals again on the next attempt.
        /// </summary>
        private bool AlterarPedido()
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            bool alterou = fachada.AlterarPedido(_pedido, _itensExcluidos);
            if (alterou)
                _itensExcluidos.Clear();
            return alterou;
        }

        /// <summary>
        /// Copies the screen into the order. An empty Identificador, Numero or NumeroColeta keeps
        /// the order's previous value instead of clearing it. A non-empty NumeroColeta that is not
        /// a number throws FormatException. Each item gets a reference back to this order. Discount
        /// and surcharge are always replaced by new objects built from the screen.
        /// </summary>
        private void PreeencherPedidoComDadosTela()
        {
            if (!String.IsNullOrEmpty(_tela.Identificador))
            {
                _pedido.Identificador = long.Parse(_tela.Identificador);
            }
            if (!String.IsNullOrEmpty(_tela.Numero))
            {
                _pedido.Numero = _tela.Numero;
            }
            _pedido.Tipo = _tela.TipoPedido;
            _pedido.DataCadastro = _tela.DataCadastro;
            _pedido.Situacao = _tela.SituacaoPedido;
            _pedido.DataUltimaMudancaSituacao = _tela.DataUltimaMudancaSituacao;
            _pedido.DataPedido = _tela.DataPedido;
            _pedido.DataPrevisaoEntrega = _tela.DataPrevisaoEntrega;
            _pedido.DataColeta = _tela.DataColeta;
            if (!String.IsNullOrEmpty(_tela.NumeroColeta))
            {
                _pedido.NumeroOrdemColeta = long.Parse(_tela.NumeroColeta);
            }
            _pedido.DataSaida = _tela.DataSaida;
            _pedido.Observacoes = _tela.Observacao;
            _pedido.Itens = _tela.ListaItens;
            foreach (IItemPedido item in _pedido.Itens)
            {
                item.Pedido = _pedido;
            }

            IDescontoAcrescimo acrescimo = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            acrescimo.Valor = _tela.Acrescimos;
            acrescimo.Tipo = _tela.TipoAcrescimos;
            _pedido.AcrescimoPrecoVenda = acrescimo;

            IDescontoAcrescimo desconto = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            desconto.Valor = _tela.Descontos;
            desconto.Tipo = _tela.TipoDescontos;
            _pedido.DescontoPrecoVenda = desconto;
        }

        #region acoes edição tela
        /// <summary>
        /// Starts a new blank order and discards pending removals. The current logged-in credential
        /// becomes the responsible user, and the screen shows an empty name if there is none.
        /// </summary>
        public void Limpar()
        {
            _pedido = CriadorConceitosPedido.CriePedido();
            _itensExcluidos.Clear();
            _tela.LimparCampos();
            _pedido.ResponsavelAcompanhamento = ContextoPrincipal.Principal.Credencial;
            _tela.NomeResponsavel = _pedido.ResponsavelAcompanhamento != null ? _pedido.ResponsavelAcompanhamento.Login : string.Empty;
        }

        /// <summary>
        /// Locks every field, then sets the Alterar and Excluir buttons. A user with
        /// ReabrirPedidoEntradaSaida on an Entrada or Saida order can alter it, and can delete it
        /// only while the screen's status is EmAberto. Otherwise only a Faturado order has both
        /// buttons disabled, and the buttons keep their state for any other status.
        /// </summary>
        public void SomenteLeitura()
        {
            var fachadaRH = CriadorFachadaCredencial.Crie();

            _tela.TravarEdicaoCampos();
            if (fachadaRH.VerifiquePermissao(ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo, ETipoPermissao.ReabrirPedidoEntradaSaida) &&
                    !EnumeradorAbstrato<ETipoPedido>.IsNull(_pedido.Tipo) &&
                    (_pedido.Tipo.Equals(ETipoPedido.Entrada) || (_pedido.Tipo.Equals(ETipoPedido.Saida))))
            {
                _tela.HabilitarBotaoAlterar(true);
                if (_tela.SituacaoPedido.Equals(ESituacaoPedido.EmAberto))
                    _tela.HabilitarBotaoExcluir(true);
                else
                {
                    _tela.HabilitarBotaoExcluir(false);
                }
            }
            else
            {
                if (_pedido.Situacao.Equals(ESituacaoPedido.Faturado))
                {
                    _tela.HabilitarBotaoAlterar(false);
                    _tela.HabilitarBotaoExcluir(false);
                }
            }
        }

        /// <summary>
        /// A ParcialmenteFaturado order gets the screen's restricted editing mode, and every other
        /// status unlocks all fields.
        /// </summary>
        public void Edicao()
        {
            if (!_pedido.Situacao.Equals(ESituacaoPedido.ParcialmenteFaturado))
                _tela.LiberarEdicaoCampos();
            else
                _tela.LiberarEdicaoCamposParaPedidoParcialmenteFaturado();
        }

        /// <summary>
        /// Discards screen edits by reloading the order whose identifier the screen shows.
        /// </summary>
        public void Recarregar()
        {
            PesquisaPedido();
        }

        /// <summary>
        /// Rebuilds the order's items from the grid and shows the totals as text.
        /// AtualizarTotalVendaLiquido runs before Diferenca, so the difference uses the discount
        /// and surcharge currently on the screen.
        /// </summary>
        public void AtualizarTotais()
        {
            _pedido.Itens = _tela.ListaItens;
            _tela.TotalCaixas = _pedido.TotalCaixas().ToString();
            _tela.TotalPares = _pedido.TotalPares().ToString();
            _tela.TotalCompra = _pedido.PrecoCompra().ToString();
            _tela.TotalVenda = _pedido.PrecoVenda().ToString();
            AtualizarTotalVendaLiquido();
            _tela.Diferenca = _pedido.Diferenca();
        }

        /// <summary>
        /// Only a Faturado current item is blocked. No current item, or any other status, allows
        /// editing.
        /// </summary>
        public bool PermitirEdicaoItem()
        {
            IItemPedido itemAtual = _tela.ItemAtual;
            if (itemAtual != null)
            {
                if (itemAtual.Situacao.Equals(ESituacaoPedido.Faturado))
                {
                    // Item já faturado não pode ser editado.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Enables changing the responsible user only when the session credential has
        /// ModificarAcompanhantePedido.
        /// </summary>
        public void DefinirUsuario()
        {
            var fachadaRh = CriadorFachadaCredencial.Crie();
            bool aceitaMudancaUsuario = fachadaRh.VerifiquePermissao(ContextoPrincipal.Principal.Sessao.ObtenhaItem<ICredencial>("Credencial").Codigo, ETipoPermissao.ModificarAcompanhantePedido);
            _tela.HabilitarMudancaResponsavel(aceitaMudancaUsuario);
        }

        /// <summary>
        /// Builds new discount and surcharge objects from the screen on every call and stores them
        /// on the order, so the net sale total always reflects the screen, even before a save.
        /// </summary>
        private void AtualizarTotalVendaLiquido()
        {

            IDescontoAcrescimo descontoVenda = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            descontoVenda.Valor = _tela.Descontos;
            descontoVenda.Tipo = _tela.TipoDescontos;

            IDescontoAcrescimo acrescimoVenda = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            acrescimoVenda.Valor = _tela.Acrescimos;
            acrescimoVenda.Tipo = _tela.TipoAcrescimos;

            _pedido.DescontoPrecoVenda = descontoVenda;
            _pedido.AcrescimoPrecoVenda = acrescimoVenda;

            _tela.TotalVendaLiquido = _pedido.PrecoVendaLiquido().ToString();
        }

        /// <summary>
        /// Applies a status chosen in the grid's editor to the current item. An item leaving
        /// Cancelado or Devolvido is blocked if its invoice was already invoiced for this order
        /// type. A new status other than Cancelado or Devolvido spreads to items sharing the same
        /// invoice. For example, items 1, 2 and 3 share invoice 50 and item 3 is Faturado; setting
        /// item 1 to EmAberto moves item 2 to EmAberto and leaves item 3 as it is.
        /// </summary>
        public void MudancaSituacaoItemPedido()
        {
            IItemPedido itemAtual = _tela.ItemAtual;

            ESituacaoPedido situacaoNova = (ESituacaoPedido)_tela.ValorEditorAtualGridItens;
            ESituacaoPedido situacaoAnterior = (ESituacaoPedido)_tela.ValorAnteriorEditorAtualGridItens;

            if (situacaoAnterior.Equals(ESituacaoPedido.Cancelado) || situacaoAnterior.Equals(ESituacaoPedido.Devolvido))
            {
                if (itemAtual.NotaFiscal != null)
                {
                    IFachadaNotaFiscal fachadaNota = CriadorFachadaNotaFiscal.Crie();
                    bool notaFoiFaturadaParaTipoDePedido = fachadaNota.VerifiqueSeNotaFoiFaturadaParaTipoDePedido(itemAtual.NotaFiscal.Identificador, _tela.TipoPedido);
                    if (notaFoiFaturadaParaTipoDePedido)
                    {
                        // Restores the previous status on the item and leaves before the manual
                        // flag or any propagation is applied.
                        itemAtual.Situacao = situacaoAnterior;
                        StringBuilder mensagem = new StringBuilder();
                        mensagem.Append("Não é permitido modificar a situação deste item de pedido, pois a nota fiscal ");
                        mensagem.Append(string.Format("associada a ele já foi faturada para {0}.", _tela.TipoPedido.Descricao));
                        _tela.Avisar(mensagem.ToString());
                        return;
                    }
                }
            }

            itemAtual.Situacao = situacaoNova;

            if (!situacaoNova.Equals(ESituacaoPedido.Cancelado) && !situacaoNova.Equals(ESituacaoPedido.Devolvido))
            {
                foreach (IItemPedido item in _tela.ListaItens)
                {
                    // Without an invoice on the current item, nothing is propagated and only the
                    // current item is flagged manual.
                    if (item.NotaFiscal != null && itemAtual.NotaFiscal != null)
                    {
                        if (item.NotaFiscal.Identificador.Equals(itemAtual.NotaFiscal.Identificador))
                        {
                            if (!item.Situacao.Equals(ESituacaoPedido.Cancelado) && !item.Situacao.Equals(ESituacaoPedido.Devolvido) &&
                                !item.Situacao.Equals(ESituacaoPedido.Faturado))
                            {
                                item.Situacao = itemAtual.Situacao;
                            }
                            // Every item on the invoice is flagged manual, even one whose status
                            // was kept. AtualizarSituacaoItens then skips it, unless the
                            // Entrada/Saida override applies.
                            item.UltimaMudancaSituacaoManual = true;
                        }
                    }
                }
            }
            itemAtual.UltimaMudancaSituacaoManual = true;
        }

        /// <summary>
        /// Order-level statuses Faturado and ParcialmenteFaturado cannot be chosen by hand, and the
        /// screen reverts to the previous status. Any other real change updates the change date and
        /// the items that are not manual.
        /// </summary>
        public void MudancaSituacaoPedido()
        {
            ESituacaoPedido situacaoNova = _tela.SituacaoPedido;
            if (!situacaoNova.Equals(_tela.SituacaoAnteriorPedido))
            {

                if (situacaoNova.Equals(ESituacaoPedido.Faturado) || situacaoNova.Equals(ESituacaoPedido.ParcialmenteFaturado))
                {
                    _tela.SituacaoPedido = _tela.SituacaoAnteriorPedido;
                }
                else
                {
                    _tela.SituacaoPedido = situacaoNova;
                    AtualizarDataUltimaMudancaSituacao();
                    AtualizarSituacaoItens();
                }
            }
        }

        /// <summary>
        /// Selecting Entrada or Saida forces the order to Faturado and updates the items first.
        /// After that, if any item has an invoice and the type really changed, the user must
        /// confirm. Confirming removes every item's invoice, and declining restores the previous
        /// type.
        /// </summary>
        public void MudancaTipoPedido()
        {
            if (PedidoDeEntradaOuSaida())
            {
                AtualizarSituacaoPedido(ESituacaoPedido.Faturado);
                AtualizarSituacaoItens();
            }

            if (!ExistemItensComNotaFiscalAssociada())
                return;

            ETipoPedido tipoPedidoAtual = _tela.TipoPedido;
            if (!tipoPedidoAtual.Equals(_tela.TipoAnteriorPedido))
            {
                StringBuilder questionamento = new StringBuilder();
                questionamento.Append("Confirmar mudança de tipo de pedido?\r\n\r\n");
                questionamento.Append("As associações dos itens de pedido com as notas fiscais serão perdidas.");

                if (_tela.Questionar(questionamento.ToString()))
                {
                    LimparAssociacaoDeItensANotasFiscais();
                }
                else
                {
                    _tela.TipoPedido = _tela.TipoAnteriorPedido;
                }
            }
        }

        /// <summary>
        /// Changes only the screen's status. _pedido takes it on the next copy from the screen.
        /// </summary>
        private void AtualizarSituacaoPedido(ESituacaoPedido situacao)
        {
            _tela.SituacaoPedido = situacao;
        }

        /// <summary>
        /// Reads the type from the screen, not from _pedido.
        /// </summary>
        public bool PedidoDeEntradaOuSaida()
        {
            if (_tela.TipoPedido == ETipoPedido.Entrada ||
                _tela.TipoPedido == ETipoPedido.Saida)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the type from the screen, not from _pedido.
        /// </summary>
        public bool PedidoDeCompraOuVenda()
        {
            if (_tela.TipoPedido == ETipoPedido.Compra ||
                _tela.TipoPedido == ETipoPedido.Venda)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true as soon as one grid item has an invoice.
        /// </summary>
        private bool ExistemItensComNotaFiscalAssociada()
        {
            foreach (IItemPedido item in _tela.ListaItens)
            {
                if (item.NotaFiscal != null)
                {
                    return true;
                }
            }
            return false;
        }

        private void LimparAssociacaoDeItensANotasFiscais()
        {
            foreach (IItemPedido item in _tela.ListaItens)
            {
                item.NotaFiscal = null;
            }
        }

        /// <summary>
        /// Restores the stored change date only when the order is saved and the screen status
        /// equals the stored status. For example, a saved EmAberto order switched to Cancelado gets
        /// the current time, and switching back to EmAberto restores the stored date.
        /// </summary>
        public void AtualizarDataUltimaMudancaSituacao()
        {
            if (!_pedido.Identificador.Equals(0) && _tela.SituacaoPedido.Equals(_pedido.Situacao))
            {
                _tela.DataUltimaMudancaSituacao = _pedido.DataUltimaMudancaSituacao;
            }
            else
            {
                _tela.DataUltimaMudancaSituacao = DateTime.Now;
            }
        }

        /// <summary>
        /// Returns true when the screen's type is Entrada or Saida and any grid item is Faturado.
        /// The result does not depend on which item is being processed.
        /// </summary>
        private bool ItemEntradaOuSaidaFaturado()
        {
            IList<IItemPedido> itens = _tela.ListaItens;
            foreach (IItemPedido item in itens)
                if (PedidoDeEntradaOuSaida() && item.Situacao == ESituacaoPedido.Faturado) { return true;}
            return false;

        }

        /// <summary>
        /// Copies the screen's order status to the items. Normally this skips items changed by hand
        /// and items already Faturado. When ItemEntradaOuSaidaFaturado is true, every item is
        /// overwritten, manual or Faturado alike. For example, on a Saida order with one Faturado
        /// item, all items take the order status.
        /// </summary>
        public void AtualizarSituacaoItens()
        {
            IList<IItemPedido> itens = _tela.ListaItens;
            foreach (IItemPedido item in itens)
            {
                if (ItemEntradaOuSaidaFaturado() || (!item.UltimaMudancaSituacaoManual && !item.Situacao.Equals(ESituacaoPedido.Faturado)))
                {
                    item.Situacao = _tela.SituacaoPedido;
                }
            }
        }

        /// <summary>
        /// Refreshes everything the screen shows for the current row: colors, product details and
        /// whether the row can be deleted.
        /// </summary>
        public void AtualizarItem()
        {
            AtualizarTelaCoresItem();
            AtualizarTelaDadosItem();
            ConcederPermissaoParaDelecao();
        }

        /// <summary>
        /// Deletion is allowed when there is no current row or its item is not Faturado.
        /// </summary>
        private void ConcederPermissaoParaDelecao()
        {
            IItemPedido itemAtual = _tela.ItemAtual;
            bool permissao = itemAtual == null || !itemAtual.Situacao.Equals(ESituacaoPedido.Faturado);
            _tela.HabilitarDeleteGridItens(permissao);
        }

        /// <summary>
        /// Shows the current item's product code, manufacturer, supplier and retail price, using
        /// empty text for missing parts. With no item or no product, every field is cleared.
        /// </summary>
        private void AtualizarTelaDadosItem()
        {
            IItemPedido item = _tela.ItemAtual;
            if (item != null && item.Produto != null)
            {
                _tela.CodigoProdutoItem = item.Produto.Codigo;
                _tela.MarcaProdutoItem = item.Produto.Fabricante != null ? item.Produto.Fabricante.Nome : string.Empty;
                _tela.FornecedorProdutoItem = item.Produto.Fornecedor != null ? item.Produto.Fornecedor.RazaoSocial : string.Empty;
                _tela.ValorUnitarioItem = item.Produto.PrecoVarejo.ToString();
            }
            else
            {
                _tela.CodigoProdutoItem = string.Empty;
                _tela.MarcaProdutoItem = string.Empty;
                _tela.FornecedorProdutoItem = string.Empty;
                _tela.ValorUnitarioItem = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// The quantities screen opens only after both a product and a color are chosen, and it
        /// edits the current item directly.
        /// </summary>
        public void SelecionarQuantidades(ITelaQuantidadesGrade telaQuantidades)
        {
            var item = _tela.ItemAtual;
            if (item.Produto == null)
            {
                _tela.Avisar("Escolha um produto para o item.");
            }
            else if (item.Cor == null)
            {
                _tela.Avisar("Escolha uma cor para o item.");
            }
            else
            {
                telaQuantidades.ItemPedido = _tela.ItemAtual;
                telaQuantidades.Apresentar();
            }
        }

        /// <summary>
        /// Copies the screen into the order, recomputes totals and redraws the item grid. The flag
        /// makes any call that arrives while a refresh is already running return at once instead of
        /// starting another one.
        /// </summary>
        public void Atualizar()
        {
            if (_executandoAtualizacao)
                return;
            _executandoAtualizacao = true;
            PreeencherPedidoComDadosTela();
            AtualizarTotais();
            _tela.AtualizarGridItens();
            _executandoAtualizacao = false;
        }

        #endregion
    }
}
