/*
 * Drives the order-invoicing screen: the user picks finished orders, steps through them one at a
 * time, links an invoice (nota fiscal) to each item group, associates titles and then invoices.
 * Whenever an invoice link changes, AtualizarPedido reloads the current order from the facades and
 * rebuilds its IFaturamentoPedido, which also resets the screen discount. Title association moves
 * entries between the screen's available and associated lists and recomputes shortfall or surplus
 * against the net sale total. The controller subscribes itself to each group shown on screen, and
 * Atualizar copies the selected groups, totals and invoice data from the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.PrototipoCriador.Uteis;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.Controle.Uteis;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis;
using System.Collections;

namespace GalraRex.Controle.Controladores.Financeiro
{
    public class ControladorTelaFaturamentoPedido : IControladorTelaFaturamentoPedido, IObservador
    {
        /// <summary>
        /// Enumerator over the orders chosen in the search. It is null until a search returns
        /// results, and after PrepararProximoPedido it points at the next order still to show, if
        /// any.
        /// </summary>
        IEnumerator _pedidos;
        /// <summary>
        /// Order shown on screen; it is replaced by a fresh copy from the facade each time
        /// AtualizarPedido runs.
        /// </summary>
        IPedido _pedidoAtual;

        private readonly ITelaFaturamentoPedido _tela;
        /// <summary>
        /// Invoicing being built for _pedidoAtual. It is null until the first order is prepared and
        /// is recreated with the screen discount by LimparFaturamento.
        /// </summary>
        private IFaturamentoPedido _faturamentoAtual;

        #region Construtores
        /// <summary>
        /// The screen must implement ITelaFaturamentoPedido; any other ITela makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public ControladorTelaFaturamentoPedido(JalteTia.Apresentacao.Interfaces.ITela tela)
        {
            _tela = (ITelaFaturamentoPedido)tela;
        }
        #endregion

        /// <summary>
        /// Opens the order search in multi-select mode, limited to the Finalizados and
        /// FinalizadosTermoConduta filters.
        /// </summary>
        public void PesquisaPedidos(IPesquisaPedido telaPesquisa)
        {
            telaPesquisa.ModoSelecaoMultipla(true);
            telaPesquisa.MostrarSomente(EFiltroPedidos.Finalizados, EFiltroPedidos.FinalizadosTermoConduta);
            telaPesquisa.Apresentar();

            IList<IPedido> resultados = telaPesquisa.ObtemResultados();

            if (resultados != null)
            {
                _pedidos = resultados.GetEnumerator();

                // MoveNext must run before PrepararProximoPedido because that method reads Current
                // first. A null or empty result leaves the previous order and the button state
                // unchanged.
                if (_pedidos.MoveNext())
                {
                    _tela.HabilitarBotaoProximo(true);
                    PrepararProximoPedido();
                }
                else
                {
                }
            }
        }

        /// <summary>
        /// Looks up the invoice whose identifier is in the current group's grid cell. Text that
        /// does not parse as a long, such as an empty cell, is treated as a request to remove the
        /// group's invoice link.
        /// </summary>
        public void PesquisarNotaFiscal()
        {
            long codigo;

            if (long.TryParse((string)_tela.ConteudoCelulaAtualGridGrupos, out codigo))
            {
                //Pesquisa de Nota fisca
                IFachadaNotaFiscal fachadaNota = CriadorFachadaNotaFiscal.Crie();
                GalraRex.PrototipoCriador.Interfaces.DominioProblema.INotaFiscal resultado = fachadaNota.ObtenhaNotaFiscal(codigo);

                TratarResultadoPesquisa(resultado);
            }
            else
            {
                LimpaNotaFiscal();
            }
        }

        /// <summary>
        /// Ends the same way as the typed lookup, but the invoice comes from a search dialog; a
        /// null result leads to the removal prompt.
        /// </summary>
        public void PesquisarNotaFiscal(IPesquisaNotaFiscal pesquisa)
        {
            pesquisa.Apresentar();

            GalraRex.PrototipoCriador.Interfaces.DominioProblema.INotaFiscal resultado = pesquisa.ObtemResultado();

            TratarResultadoPesquisa(resultado);
        }

        /// <summary>
        /// Applies the discount typed on the screen, then refreshes totals and shortfall/surplus.
        /// Does nothing before an order has been prepared.
        /// </summary>
        public void AtualizarTotais()
        {
            if (_faturamentoAtual == null) return;

            _faturamentoAtual.Desconto = ObtenhaDescontoVendaTela();
            PreencheDadosFaturamentoNaTela();
            CalculeSobreFaltas();
        }

        private IDescontoAcrescimo ObtenhaDescontoVendaTela()
        {
            IDescontoAcrescimo da = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();

            da.Valor = _tela.Desconto;
            da.Tipo = _tela.TipoDesconto;

            return da;
        }

        /// <summary>
        /// Validation failures have already warned the user, so this only returns.
        /// ExecutarFaturamento returns the new record's code. Only a positive code counts as
        /// success and locks the invoicing controls; zero or less shows no message and leaves the
        /// controls enabled.
        /// </summary>
        public void Faturar()
        {
            if (!ValidarDadosFaturamento()) return;

            _faturamentoAtual.Data = DateTime.Now;
            _faturamentoAtual.Usuario = JalteTia.Seguranca.Contexto.ContextoPrincipal.Principal.Credencial;

            IFachadaPedido fachada = CriadorFachadaPedido.Crie();

            _faturamentoAtual.Contas = _tela.TitulosAssociados;

            long codigoRegistroFaturamento = fachada.ExecutarFaturamento(_faturamentoAtual);

            if (codigoRegistroFaturamento > 0)
            {
                _tela.Avisar("Faturamento realizado com sucesso.");
                HabilitarFaturamento(false);
            }
        }

        /// <summary>
        /// Wraps each title that the finance facade reports as not yet associated with the current
        /// order in a dtoTituloFaturamento; a null reply gives an empty list.
        /// </summary>
        public IList<dtoTituloFaturamento> CarregarTitulos()
        {
            IFachadaFinanceiro fachada = CriadorFachadaFinanceiro.Crie();
            IList<dtoTituloFaturamento> list = new List<dtoTituloFaturamento>();
            IList<IConta> resultado = fachada.ObtenhaTitulosNaoAssociados(_pedidoAtual);

            if (resultado != null)
            {
                foreach (IConta c in resultado)
                {
                    dtoTituloFaturamento d = new dtoTituloFaturamento();
                    d.Titulo = c;

                    list.Add(d);
                }
            }

            return list;
        }

        /// <summary>
        /// Appends every available title to a copy of the associated list, which starts empty when
        /// the screen has none. It then assigns the new lists back to the screen, empties the
        /// available list and recomputes shortfall/surplus.
        /// </summary>
        public void AssociarTodosTitulos()
        {
            IList<dtoTituloFaturamento> disponiveis = _tela.TitulosDisponives;
            IList<IConta> associados = new List<IConta>(_tela.TitulosAssociados ?? new List<IConta>());

            foreach (var disponivel in disponiveis)
            {
                associados.Add(disponivel.Titulo);
            }

            _tela.TitulosAssociados = associados;

            _tela.TitulosDisponives = new List<dtoTituloFaturamento>();

            CalculeSobreFaltas();
        }

        /// <summary>
        /// Splits the available list by each entry's Associar flag: flagged titles move to the
        /// associated list, and the rest stay available in their original order.
        /// </summary>
        public void AssociarTitulosSelecionados()
        {
            IList<dtoTituloFaturamento> disponiveis = _tela.TitulosDisponives;
            IList<dtoTituloFaturamento> disponivelModificado = new List<dtoTituloFaturamento>();
            IList<IConta> associados = new List<IConta>(_tela.TitulosAssociados ?? new List<IConta>());

            foreach (var disponivel in disponiveis)
            {
                if(disponivel.Associar)
                    associados.Add(disponivel.Titulo);
                else
                    disponivelModificado.Add(disponivel);
            }

            _tela.TitulosAssociados = associados;
            _tela.TitulosDisponives = disponivelModificado;

            CalculeSobreFaltas();
        }

        /// <summary>
        /// Moves one title back to the available list inside a new dto. A null title is ignored.
        /// List.Remove drops only the first associated entry equal to it and does nothing if none
        /// matches.
        /// </summary>
        public void DesassociatTitulo(IConta conta)
        {
            if (conta == null) return;
            IList<IConta> associados = new List<IConta>(_tela.TitulosAssociados);
            IList<dtoTituloFaturamento> disponiveis = new List<dtoTituloFaturamento>(_tela.TitulosDisponives);

            dtoTituloFaturamento d = new dtoTituloFaturamento();
            d.Titulo = conta;
            disponiveis.Add(d);
            associados.Remove(conta);

            _tela.TitulosAssociados = associados;
            _tela.TitulosDisponives = disponiveis;

            CalculeSobreFaltas();
        }

        /// <summary>
        /// Sums the associated titles and compares them with the net sale total. For example, a net
        /// total of 1000 with titles of 300 and 500 gives falta 200, shown as Faltas; titles
        /// totalling 1200 give -200, shown as Sobras 200. A difference of exactly zero is written
        /// to Sobras as 0. Each call writes only one of the two fields, and it returns early when
        /// the screen has no associated list.
        /// </summary>
        private void CalculeSobreFaltas()
        {
            decimal somaDeTitulos = new decimal();
            if (_tela.TitulosAssociados == null) return;

            foreach (IConta c in _tela.TitulosAssociados)
            {
                somaDeTitulos += c.Valor;
            }

            // falta real é V(total liquido)-S(titulos)
            decimal falta = _faturamentoAtual.TotalVendaLiquido() - somaDeTitulos;

            _tela.TotalTitulos = somaDeTitulos;
            if (falta > decimal.Zero)
                _tela.Faltas = falta;
            else
                _tela.Sobras = falta * decimal.MinusOne;
        }

        private void HabilitarFaturamento(bool habilitar)
        {
            // Desabilitar os campos da tela para
            _tela.HabilitarControlesFaturamento(habilitar);
        }

        /// <summary>
        /// Checks in this order: at least one group is selected; every selected group has an
        /// invoice that passes ValidarNotaFiscal; the relevant total is positive. The sale total is
        /// checked for Venda orders and the purchase total for any other type. The first failure
        /// warns the user and returns false.
        /// </summary>
        private bool ValidarDadosFaturamento()
        {
            if (_faturamentoAtual.GruposItens.Count < 1)
            {
                _tela.Avisar("Selecione os itens do pedido a faturar.");
                return false;
            }

            foreach (IGrupoItensPedido grupoItens in _faturamentoAtual.GruposItens)
            {
                if (grupoItens.NotaFiscal == null)
                {
                    _tela.Avisar("É obrigatório informar a NOTA FISCAL para os itens selecionados para faturamento.");
                    return false;
                }

                if (!ValidarNotaFiscal(grupoItens))
                {
                    return false;
                }
            }

            if (_faturamentoAtual.Pedido.Tipo.Equals(ETipoPedido.Venda))
            {
                if (_faturamentoAtual.TotalVenda() <= 0)
                {
                    _tela.Avisar("É necessário ter um valor venal maior do que zero para realizar o faturamento.");
                    return false;
                }
            }
            else
            {
                if (_faturamentoAtual.TotalCompra() <= 0)
                {
                    _tela.Avisar("É necessário possuir um valor de compra maior do que zero para realizar o faturamento.");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reloads the group's invoice from the facade by identifier and replaces the object the
        /// group holds, so the checks use stored data. DateTime.MinValue marks an unset date. The
        /// payment method is required only for Compra orders and the receipt method only for Venda.
        /// All missing fields are reported together in one warning, one per line.
        /// </summary>
        private bool ValidarNotaFiscal(IGrupoItensPedido grupoItens)
        {
            IFachadaNotaFiscal fachadaNota = CriadorFachadaNotaFiscal.Crie();
            grupoItens.NotaFiscal = fachadaNota.ObtenhaNotaFiscal(grupoItens.NotaFiscal.Identificador);

            IList<string> mensagens = new List<string>();
            GalraRex.PrototipoCriador.Interfaces.DominioProblema.INotaFiscal nota = grupoItens.NotaFiscal;

            if (nota.DataEmissao == DateTime.MinValue) mensagens.Add("DATA DE EMISSÃO");
            if (nota.Frete.DataDespacho == DateTime.MinValue) mensagens.Add("DATA DE DESPACHO");

            if (_pedidoAtual.Tipo.Equals(ETipoPedido.Compra))
            {
                if (nota.FormaPagamento == null) mensagens.Add("FORMA DE PAGAMENTO");
            }
            else if (_pedidoAtual.Tipo.Equals(ETipoPedido.Venda))
            {
                if (nota.FormaRecebimento == null) mensagens.Add("FORMA DE RECEBIMENTO");
            }

            if (mensagens.Count > 0)
            {
                StringBuilder mensagem = new StringBuilder();
                mensagem.Append("É preciso cadastrar as seguintes informações para a nota fiscal\r\n");
                mensagem.Append(
                    string.Format("Id. {0}:\r\n",
                                  nota.Identificador));
                foreach (string erro in mensagens)
                {
                    mensagem.Append(string.Format("- {0}\r\n",
                                                  erro));
                }

                _tela.Avisar(mensagem.ToString());

                return false;
            }

            return true;
        }

        /// <summary>
        /// A found invoice is linked to the current group; null is handled as a request to clear
        /// the link.
        /// </summary>
        private void TratarResultadoPesquisa(GalraRex.PrototipoCriador.Interfaces.DominioProblema.INotaFiscal resultado)
        {
            if (resultado != null)
                AssociarNotaFiscalAoGrupoAtual(resultado);
            else
                LimpaNotaFiscal();
        }

        /// <summary>
        /// Links an invoice to the group selected in the grid. After ValidarNotaFiscal passes, the
        /// user must confirm if the group had no invoice or had a different one; choosing the same
        /// invoice again skips the question. The link is written to the grid cell and saved for the
        /// group's items. AtualizarPedido then reloads the order, rebuilds the groups and resets
        /// the discount and the invoicing.
        /// </summary>
        private void AssociarNotaFiscalAoGrupoAtual(GalraRex.PrototipoCriador.Interfaces.DominioProblema.INotaFiscal nota)
        {
            IGrupoItensPedidoNaTelaFaturamento grupo = _tela.GrupoAtual;
            IGrupoItensPedido grupoGenerico = grupo.GrupoItens;

            if (!ValidarNotaFiscal(nota, grupoGenerico)) return;

            if (grupoGenerico.NotaFiscal == null)
            {
                bool confirmado = _tela.Questionar("Confirmar mudança de nota fiscal?");
                if (!confirmado) return;
            }
            else
            {
                if (!grupoGenerico.NotaFiscal.Identificador.Equals(nota.Identificador))
                {
                    bool confirmado = _tela.Questionar("Confirmar mudança de nota fiscal?");
                    if (!confirmado) return;
                }
            }

            _tela.ConteudoCelulaAtualGridGrupos = nota.Identificador.ToString();
            _tela.AtualizarGrupoAtualGridGrupos();
            grupoGenerico.NotaFiscal = nota;

            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            fachada.AtualizeNotasFiscaisDosItensPedido(grupoGenerico);

            AtualizarPedido();
        }
        
        /// <summary>
        /// Calls the invoice facade with this order's identifier and type and warns, then rejects,
        /// at the first of these: the invoice is linked to another order; it was already invoiced
        /// for this order type; for any item in the group, it is linked to a supplier other than
        /// that item's product supplier.
        /// </summary>
        private bool ValidarNotaFiscal(GalraRex.PrototipoCriador.Interfaces.DominioProblema.INotaFiscal nota, IGrupoItensPedido grupo)
        {
            IFachadaNotaFiscal fachadaNota = CriadorFachadaNotaFiscal.Crie();

            bool associada = fachadaNota.VerifiqueAssociacaoDeNotaComOutroPedido(nota.Identificador, _pedidoAtual.Identificador, _pedidoAtual.Tipo);
            if (associada)
            {
                string mensagem = string.Format("A nota fiscal selecionada já está associada a outro pedido de {0}.", _pedidoAtual.Tipo.Descricao);
                _tela.Avisar(mensagem);
                return false;
            }

            bool mesmaOrigem = fachadaNota.VerifiqueSeNotaFoiFaturadaParaTipoDePedido(nota.Identificador, _pedidoAtual.Tipo);
            if (mesmaOrigem)
            {
                string mensagem = string.Format("Não é permitido selecionar a nota fiscal escolhida, pois a mesma já foi faturada para {0}.", _pedidoAtual.Tipo.Descricao);
                _tela.Avisar(mensagem);
                return false;
            }

            foreach (IItemPedido item in grupo.Itens)
            {
                bool origemErrada = fachadaNota.VerifiqueSeNotaEstaAssociadaOutroFornecedor(nota.Identificador, item.Produto.Fornecedor.Codigo);
                if (origemErrada)
                {
                    _tela.Avisar("A nota fiscal selecionada já foi associada a outro fornecedor.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Clears the current group's invoice only when it has one and the user confirms. The empty
        /// grid cell, the null link and the saved items are kept in step by the facade update and
        /// the order reload that follow.
        /// </summary>
        private void LimpaNotaFiscal()
        {
            IGrupoItensPedidoNaTelaFaturamento grupo = _tela.GrupoAtual;
            IGrupoItensPedido gruposGenerico = grupo.GrupoItens;

            if (gruposGenerico.NotaFiscal == null) return;

            bool confirmado = _tela.Questionar("Excluir a associação com a nota fiscal?");
            if (!confirmado) return;

            _tela.ConteudoCelulaAtualGridGrupos = string.Empty;
            gruposGenerico.NotaFiscal = null;

            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            fachada.AtualizeNotasFiscaisDosItensPedido(gruposGenerico);

            AtualizarPedido();
        }

        /// <summary>
        /// Shows the order at the enumerator's Current position, reloaded from the facade, with
        /// every non-associated title available and none associated. The enumerator is then
        /// advanced, and the next button is disabled once no order remains, so the next call picks
        /// up the following order.
        /// </summary>
        public void PrepararProximoPedido()
        {
            if (_pedidos == null) return;
            _pedidoAtual = (IPedido)_pedidos.Current;

            AtualizarPedido();

            _tela.TitulosDisponives = CarregarTitulos();
            _tela.TitulosAssociados = new List<IConta>();
            CalculeSobreFaltas();
            HabilitarFaturamento(true);

            if (!_pedidos.MoveNext()) _tela.HabilitarBotaoProximo(false);
        }

        /// <summary>
        /// Totals reach the screen as text from each value's default ToString.
        /// </summary>
        private void PreencheDadosFaturamentoNaTela()
        {
            _tela.QuantidadeTotalFaturamento = _faturamentoAtual.TotalProdutos().ToString();
            _tela.CaixasTotalFaturamento = _faturamentoAtual.TotalCaixas().ToString();
            _tela.PrecoCompraTotalFaturamento = _faturamentoAtual.TotalCompra().ToString();
            _tela.PrecoVendaTotalFaturamento = _faturamentoAtual.TotalVendaLiquido().ToString();
        }

        /// <summary>
        /// The order of steps matters. The order is reloaded before its invoiceable groups are
        /// fetched. The screen discount is reset before LimparFaturamento reads it, so each new
        /// invoicing starts with a zero absolute discount. Totals are filled last, from that new
        /// invoicing.
        /// </summary>
        private void AtualizarPedido()
        {
            _tela.Itens = new List<IRepresentacaoItemPedidoNaTelaFaturamento>();
            ObterDadosAtualizadosDoPedidoAtual();
            IList<IGrupoItensPedido> gruposItens = ObtenhaGruposItensDoPedidoAtual();
            IList<IGrupoItensPedidoNaTelaFaturamento> representacoesGrupos = ObtenhaListaRepresentacoesGrupo(gruposItens);
            AtualizaGruposItensDaTela(representacoesGrupos);
            PreencheDadosPedidoNaTela();

            LimparDescontoTela();
            LimparFaturamento();
            PreencheDadosFaturamentoNaTela();
        }

        private void LimparDescontoTela()
        {
            _tela.Desconto = decimal.Zero;
            _tela.TipoDesconto = ETipoDesconto.ValorAbsoluto;
        }

        private void LimparFaturamento()
        {
            IDescontoAcrescimo da = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            da.Tipo = _tela.TipoDesconto;
            da.Valor = _tela.Desconto;

            _faturamentoAtual = CriadorConceitosPedido.CrieFaturamentoPedido(_pedidoAtual, da);
        }

        private void ObterDadosAtualizadosDoPedidoAtual()
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            _pedidoAtual = fachada.ObtenhaPedido(_pedidoAtual.Identificador);
        }

        private IList<IGrupoItensPedido> ObtenhaGruposItensDoPedidoAtual()
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            return fachada.ObtenhaGruposItensPedidoFaturaveis(_pedidoAtual);
        }

        /// <summary>
        /// Subscribes this controller to each group representation now on the screen.
        /// </summary>
        private void AtualizaGruposItensDaTela(IList<IGrupoItensPedidoNaTelaFaturamento> lista)
        {
            _tela.GruposItens = lista;

            foreach (IAssunto assunto in _tela.GruposItens)
            {
                assunto.Inscrever(this);
            }
        }

        /// <summary>
        /// Wraps each domain group in a screen adapter from
        /// CriadorControladorTelaFaturamentoPedido, keeping the facade's order.
        /// </summary>
        private IList<IGrupoItensPedidoNaTelaFaturamento> ObtenhaListaRepresentacoesGrupo(IList<IGrupoItensPedido> listaGrupos)
        {
            IList<IGrupoItensPedidoNaTelaFaturamento> resultado = new List<IGrupoItensPedidoNaTelaFaturamento>();

            foreach (IGrupoItensPedido grupo in listaGrupos)
            {
                IGrupoItensPedidoNaTelaFaturamento representacao = CriadorControladorTelaFaturamentoPedido.CrieAdaptadorGrupoItensPedido(grupo);

                resultado.Add(representacao);
            }
            
            return resultado;
        }

        private void PreencheDadosPedidoNaTela()
        {
            _tela.IdPedido = _pedidoAtual.Identificador.ToString();
            _tela.NumeroPedido = _pedidoAtual.Numero;
            _tela.TipoPedido = _pedidoAtual.Tipo;
            _tela.CodigoCliente = _pedidoAtual.Cliente.Codigo.ToString();
            _tela.NomeCliente = _pedidoAtual.Cliente.RazaoSocial;
            _tela.CodigoVendedor = _pedidoAtual.Vendedor.Codigo.ToString();
            _tela.NomeVendedor = _pedidoAtual.Vendedor.Nome;
            _tela.AcrescimoPedido = _pedidoAtual.AcrescimoPrecoVenda;
            _tela.DescontoPedido = _pedidoAtual.DescontoPrecoVenda;
            _tela.QuantidadeTotalPedido = _pedidoAtual.TotalPares().ToString();
            _tela.CaixasTotalPedido = _pedidoAtual.TotalCaixas().ToString();
            _tela.PrecoCompraTotalPedido = _pedidoAtual.PrecoCompra().ToString();
            _tela.PrecoVendaTotalPedido = _pedidoAtual.PrecoVendaLiquido().ToString();

            _tela.AjustarParaTipoDePedido(_pedidoAtual.Tipo);
        }

        /// <summary>
        /// Rebuilds the invoicing's group list from scratch, so it holds exactly the groups
        /// currently ticked on the screen.
        /// </summary>
        private void AtualizaGruposItensFaturamento()
        {
            _faturamentoAtual.GruposItens.Clear();

            IList<IGrupoItensPedidoNaTelaFaturamento> grupos = _tela.GruposItens;

            foreach (IGrupoItensPedidoNaTelaFaturamento grupo in grupos)
            {
                if (grupo.Selecionado)
                    _faturamentoAtual.GruposItens.Add(grupo.GrupoItens);
            }
        }

        /// <summary>
        /// Saves, through AlterarNotaFiscal, the invoice attached to each on-screen group that has
        /// one, whether or not the group is selected.
        /// </summary>
        private void AtualizaDatasNotas()
        {
            IFachadaNotaFiscal fachada = CriadorFachadaNotaFiscal.Crie();

            foreach (IGrupoItensPedidoNaTelaFaturamento grupo in _tela.GruposItens)
            {
                if (grupo.Nota != null)
                    fachada.AlterarNotaFiscal(grupo.Nota);
            }
        }

        /// <summary>
        /// The order of steps matters: the selected groups are copied into the invoicing before
        /// totals and shortfall/surplus are computed from it. Invoice data is saved and the item
        /// grid redrawn between those steps.
        /// </summary>
        public void Atualizar()
        {
            AtualizaGruposItensFaturamento();
            PreencheDadosFaturamentoNaTela();
            AtualizaDatasNotas();
            _tela.AtualizarGridItens();
            CalculeSobreFaltas();
        }
    }
}
