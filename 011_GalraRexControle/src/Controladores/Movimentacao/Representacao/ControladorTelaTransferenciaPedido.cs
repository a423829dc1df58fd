/*
 * Drives a screen that moves items from an origin order to other orders, using the origin order,
 * the destination order, the chosen seller and the screen's destination item list as shared state.
 * The user picks the origin through a search screen, which reloads origin data and the grid of
 * earlier transfers. Items are then added one at a time from a quantity screen into the
 * destination list. ExecutarTransferencia then clones the origin into up to three saved orders
 * that all carry that item list, and can also append the items to a searched destination order.
 * EstornarTransferencia reverses transfers ticked in the grid through the order facade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Enumeradores;
using JalteTia.Enumeradores.Apresentacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Uteis;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao
{
    internal class ControladorTelaTransferenciaPedido : IControladorTelaTransferenciaPedido
    {
        private ITelaTransferenciaPedido _telaTransferencia;
        /// <summary>
        /// _novoPedido holds the latest copy built by CopiaPedido and is overwritten on each call;
        /// _pedidoPesquisaDestino is needed by entry copies without the seller option and by the
        /// destination step.
        /// </summary>
        private IPedido _pedidoPesquisaOrigem, _novoPedido, _pedidoPesquisaDestino;
        /// <summary>
        /// Set only by a successful search or code lookup; LimpaVendedor clears the screen fields
        /// but leaves this value in place.
        /// </summary>
        private IFuncionario _resultadoPesquisaVendedor;
        /// <summary>
        /// Results of the last ExecutarTransferencia; _pedidoDevolucao and _pedidoDestino are set
        /// to null when their step does not run.
        /// </summary>
        private IPedido _pedidoEntradaEstoque, _pedidoSaidaEstoque, _pedidoOrigem, _pedidoDevolucao, _pedidoDestino;
        /// <summary>
        /// Recreated at the start of each ExecutarTransferencia and filled only by the entry copy
        /// with origin item to copied item pairs.
        /// </summary>
        IDictionary<IItemPedido, IItemPedido> mapaItensDeEntrada;

        // Associa os itens do pedido de destino com os itens do pedido de origem
        private IDictionary<IItemPedido, IItemPedido> mapaItens = new Dictionary<IItemPedido, IItemPedido>();

        public ControladorTelaTransferenciaPedido(ITelaTransferenciaPedido telaTransferencia)
        {
            _telaTransferencia = telaTransferencia;
            // PreenchaTelaComDadosPedidoOrigem reads Cliente.RazaoSocial and Vendedor.Nome from
            // this order, so calling it before any search depends on what CriePedido fills in.
            _pedidoPesquisaOrigem = CriadorConceitosPedido.CriePedido();
        }

        public void SelecionarQuantidade(ITelaGradeQuantidadeTransferencia telaQuantidade)
        {
            // The quantity screen works on the item selected in the origin grid and receives this
            // controller so it can call back into it.
            telaQuantidade.ItemPedido = _telaTransferencia.ItemAtualOrigem;
            telaQuantidade.ControladorTransferencia = this;
            telaQuantidade.Apresentar();
        }

        public void PreenchaTelaComDadosPedidoDeTransferencia()
        {
            // Resets the screen around the current origin: origin data and the reversal grid are
            // reloaded, destination search fields and seller fields are emptied.
            PreenchaTelaComDadosPedidoOrigem();
            LimpaPesquisaPedidoDestino();
            LimpaVendedor();
        }

        private void PreencheGridPedidosEstorno(IPedido pedido)
        {
            IFachadaPedido fachadaPedido = CriadorFachadaPedido.Crie();
	        // Loads the transfers already made from this order into the grid that
	        // EstornarTransferencia later reads.
	        _telaTransferencia.ListaItensParaEstorno = fachadaPedido.ObtenhaPedTrasferenciaParaEstorno(pedido);
        }

        public Boolean PesquisaPedidoOrigem(IPesquisaPedido telaPesquisa)
        {
	        // Single selection with the PedidosEntradaSaida filter; a null result leaves the
	        // previous origin and the screen untouched and returns false.
	        telaPesquisa.ModoSelecaoMultipla(false);
	        telaPesquisa.MostrarSomente(EFiltroPedidos.PedidosEntradaSaida, EFiltroPedidos.SemFiltro);
            telaPesquisa.Apresentar();
	        IPedido resultado = telaPesquisa.ObtemResultado();
	        if (resultado != null)
	        {
		        _pedidoPesquisaOrigem = resultado;
                PreenchaTelaComDadosPedidoOrigem();
		        return true;
	        }
	        return false;
        }

        public void PreenchaTelaComDadosPedidoOrigem()
        {
	        // When destination items are listed, their binding source is detached before origin
	        // data changes.
	        if (_telaTransferencia.ListaItensPedidoDestino.Count > 0)
		        _telaTransferencia.BindingSourcePedidoDestino = null;
	        _telaTransferencia.IdentificadorOrigem = _pedidoPesquisaOrigem.Identificador.ToString();
	        _telaTransferencia.NumeroOrigem = _pedidoPesquisaOrigem.Numero ?? String.Empty;
	        _telaTransferencia.TipoPedidoOrigem = _pedidoPesquisaOrigem.Tipo;		
	        _telaTransferencia.DataCadastroOrigem = _pedidoPesquisaOrigem.DataCadastro;
	        _telaTransferencia.SituacaoOrigem = _pedidoPesquisaOrigem.Situacao;
	        _telaTransferencia.ClienteOrigem = _pedidoPesquisaOrigem.Cliente.RazaoSocial;
	        _telaTransferencia.NomeVendedorPedidoOrigem = _pedidoPesquisaOrigem.Vendedor.Nome;
	        _telaTransferencia.ListaItensPedidoOrigem = _pedidoPesquisaOrigem.Itens;
            PreencheGridPedidosEstorno(_pedidoPesquisaOrigem);
        }

		public Boolean PesquisaPedidoDestino(IPesquisaPedido telaPesquisa)
		{
			telaPesquisa.ModoSelecaoMultipla(false);
			// Same flow as the origin search but with the PedidosCompraVenda filter; a null result
			// keeps the previous destination.
			telaPesquisa.MostrarSomente(EFiltroPedidos.PedidosCompraVenda, EFiltroPedidos.SemFiltro);
			telaPesquisa.Apresentar();
			IPedido resultado = telaPesquisa.ObtemResultado();
			if (resultado != null)
			{
				_pedidoPesquisaDestino = resultado;
				PreenchaTelaComDadosPedidoDestino();
				return true;
			}
			return false;
		}

        private void PreenchaTelaComDadosPedidoDestino()
        {
            _telaTransferencia.IdentificadorDestino = _pedidoPesquisaDestino.Identificador.ToString();
            _telaTransferencia.NumeroDestino = _pedidoPesquisaDestino.Numero ?? String.Empty;
	        _telaTransferencia.NomeVendedorPedidoDestino = _pedidoPesquisaDestino.Vendedor.Nome;
        }

        public void LimpaPesquisaPedidoDestino()
        {
	        _telaTransferencia.IdentificadorDestino = String.Empty;
	        _telaTransferencia.NumeroDestino = String.Empty;
	        _telaTransferencia.NomeVendedorPedidoDestino = null;
        }

        public IFuncionario PesquisaVendedor(IPesquisaFuncionario tela)
        {
	        // Returns the search result even when null; on null the previous seller and screen
	        // fields are kept.
	        tela.Apresentar();
	        var funcionario = tela.ObtemResultado();
	        if (funcionario != null)
	        {
		        _resultadoPesquisaVendedor = funcionario;
                PreencherVendedorNaTela();
	        }
	        return funcionario;
        }

        public IFuncionario PesquisarVendedorPorCodigo()
        {
            long codigo;
	        IFachadaFuncionario fachada = CriadorFachadaFuncionario.Crie();
	        IFuncionario funcionario = null;
	        // Text that is not a valid Int64 (for example empty or "12a") and a code with no
	        // employee both clear the seller fields and return null.
	        if (Int64.TryParse(_telaTransferencia.CodigoVendedor, out codigo))
	        {
		        funcionario = fachada.ObtenhaFuncionario(codigo);
		        if (funcionario != null)
		        {
			        _resultadoPesquisaVendedor = funcionario;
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
	        return funcionario;
        }

        private void PreencherVendedorNaTela()
        {
    	    if (_resultadoPesquisaVendedor != null)
	        {
                _telaTransferencia.CodigoVendedor = _resultadoPesquisaVendedor.Codigo.ToString();
                _telaTransferencia.VendedorDestinoTransferencia = _resultadoPesquisaVendedor.Nome;
            }
            else
            {
                LimpaVendedor();
            }
        }

        public void LimpaVendedor()
        {
	        _telaTransferencia.CodigoVendedor = String.Empty;
	        _telaTransferencia.VendedorDestinoTransferencia = String.Empty;
        }

        /// <summary>
        /// Copy without recording origin-to-copy item pairs.
        /// </summary>
        public IPedido CopiaPedido(ESituacaoPedido alterarSituacao, ETipoPedido alterarTipo)
        {
            return CopiaPedido(alterarSituacao, alterarTipo, null);
        }

        public IPedido CopiaPedido(ESituacaoPedido alterarSituacao, ETipoPedido alterarTipo, IDictionary<IItemPedido, IItemPedido> mapaCopia)
        {
            // Header fields come from a clone of the origin order, but the items come from the
            // screen's destination list rather than from the origin.
            IList<IItemPedido> listaItensDestino = _telaTransferencia.ListaItensPedidoDestino;

            _novoPedido = (IPedido)_pedidoPesquisaOrigem.Clone();
            _novoPedido.IsCloned = true;
            _novoPedido.PedidoDeTransferencia = true;
            _novoPedido.DataUltimaMudancaSituacao = DateTime.Now;
            _novoPedido.Tipo = alterarTipo;
            _novoPedido.Situacao = alterarSituacao;
            
            _novoPedido.Itens = listaItensDestino.Select(it => (IItemPedido)it.Clone()).ToList();

            // Only entry copies change seller: the searched seller when the seller option is on,
            // otherwise the destination order's seller, which needs PesquisaPedidoDestino to have
            // run first.
            if (_novoPedido.Tipo.Equals(ETipoPedido.Entrada))
            {
                if(_telaTransferencia.RadioBtnVendedor)
                    _novoPedido.Vendedor = _resultadoPesquisaVendedor;
                else
                {
                    _novoPedido.Vendedor = _pedidoPesquisaDestino.Vendedor;
                }
            }

            // A proxy has its identifier cleared on the copy itself; otherwise the identifier is
            // set to zero directly on the copy.
            if (_novoPedido is IPedidoVirtualProxy)
                (_novoPedido as IPedidoVirtualProxy).ZerarID();
            else
                _novoPedido.Identificador = 0;

            // Codigo 0 and the back-reference prepare each item to be saved with this copy. With a
            // map, the origin item is found by IndexOf, so each copied item must match an origin
            // item by Equals (a -1 index makes the indexer throw); Dictionary.Add throws on a
            // repeated origin item.
            foreach (IItemPedido itemPedido in _novoPedido.Itens)
            {
                if (mapaCopia != null)
                    mapaCopia.Add(_pedidoPesquisaOrigem.Itens[_pedidoPesquisaOrigem.Itens.IndexOf(itemPedido)], itemPedido);
                itemPedido.Codigo = 0;
                itemPedido.Pedido = _novoPedido;
            }            
            
            return _novoPedido;
        }

        public void PreecheListaItensParaTransferencia(IItemPedido itemPedido)
        {
	        // Adds the item from the quantity screen, or, when an equal item is already listed and
	        // the user confirms, replaces it; answering No leaves both the list and mapaItens
	        // unchanged.
	        String mensagemInterrogacao = "Este item já foi transferido. Deseja substitui-lo?";
            IItemPedido itemOrigem = _telaTransferencia.ItemAtualOrigem;
            IItemPedido itemDestino = itemPedido;
            IList<IItemPedido> listaItensDestino = _telaTransferencia.ListaItensPedidoDestino;

            if (!_telaTransferencia.ListaItensPedidoDestino.Contains(itemPedido))
            {                
                listaItensDestino.Add(itemPedido);
            }
            else
            {
                if (GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", mensagemInterrogacao, EnumeradorTipoMensagem.INTERROGATIVA).Equals(EnumeradorResultadoDialogo.RESULTADO_NAO))
                {
                    return;
                }

		        // Only the first equal item is replaced; the loop breaks right after changing the
		        // list it iterates.
		        foreach (IItemPedido itemPedidoLocal in listaItensDestino)
		        {
			        if (itemPedidoLocal.Equals(itemPedido))
			        {
				        listaItensDestino.Remove(itemPedidoLocal);
				        listaItensDestino.Add(itemPedido);
				        break;
			        }
		        }
            }

	        _telaTransferencia.ListaItensPedidoDestino = listaItensDestino;
            // Pairs an origin item with its destination item only the first time; a later
            // replacement keeps the first pairing.
            if (!mapaItens.Keys.Contains(itemOrigem))
                mapaItens.Add(itemOrigem, itemDestino);
        }

        /// <summary>
        /// Does anything only when the screen shows a Compra or Venda origin. In order: an invoiced
        /// sale gets a Venda copy marked Devolvido, then a Saida copy and an Entrada copy, both
        /// Entregue, are saved; with the destination option the items are finally appended to the
        /// destination order.
        /// </summary>
        public void ExecutarTransferencia()
        {
            mapaItensDeEntrada = new Dictionary<IItemPedido, IItemPedido>();
            _pedidoOrigem = _pedidoPesquisaOrigem;
            IPedido pedido;
            
            ESituacaoPedido situacao = ESituacaoPedido.Entregue;
            ETipoPedido tipo = ETipoPedido.Entrada;

            if (PedidoDeCompraOuVenda())
            {
                // Se for uma venda faturada, criar um pedido de devolução.
                if (((EnumeradorAbstrato<ETipoPedido>)_telaTransferencia.TipoPedidoOrigem == ETipoPedido.Venda)
                    && ((EnumeradorAbstrato<ESituacaoPedido>)_telaTransferencia.SituacaoOrigem == ESituacaoPedido.Faturado))
                {
                    tipo = ETipoPedido.Venda;
                    situacao = ESituacaoPedido.Devolvido;
                    // Item situations are set before each copy, since CopiaPedido takes its items
                    // from the screen list, so each copy carries the situation of its own step.
                    AtualizarSituacaoItens(situacao);
                    pedido = SalvarNovoPedido(CopiaPedido(situacao, tipo));
                    _pedidoDevolucao = pedido;
                }
                else
                {
                    _pedidoDevolucao = null;
                }

                tipo = ETipoPedido.Saida;
                situacao = ESituacaoPedido.Entregue;
                AtualizarSituacaoItens(situacao);
                pedido = SalvarNovoPedido(CopiaPedido(situacao, tipo));
                _pedidoSaidaEstoque = pedido;

                tipo = ETipoPedido.Entrada;
                situacao = ESituacaoPedido.Entregue;
                AtualizarSituacaoItens(situacao);
                // Only the entry copy records origin-to-copy item pairs, in mapaItensDeEntrada.
                pedido = SalvarNovoPedido(CopiaPedido(situacao, tipo, mapaItensDeEntrada));
                _pedidoEntradaEstoque = pedido;

                if (_telaTransferencia.RadioBtnPedidoDestino)
                {
                    // The screen's item objects themselves, not clones, are appended to the
                    // destination order, which is then updated through AlterarPedido.
                    IPedido p = TransfereItensPedidoDestino();
                    pedido = AlteraPedido(p);
                    _pedidoDestino = pedido;
                }
                else
                {
                    _pedidoDestino = null;
                }
            }
        }

        private IPedido TransfereItensPedidoDestino()
        {
            // Items get situation Entregue, Codigo 0 and the destination as owner before being
            // added; IsCloned is then set on the destination order.
            IList<IItemPedido> listaItensDestino = _telaTransferencia.ListaItensPedidoDestino;
            ESituacaoPedido situacao = ESituacaoPedido.Entregue;
            AtualizarSituacaoItens(situacao);

            foreach (IItemPedido item in listaItensDestino)
            {
                item.Codigo = 0;
                item.Pedido = _pedidoPesquisaDestino;
                _pedidoPesquisaDestino.Itens.Add(item);
            }

            _pedidoPesquisaDestino.IsCloned = true;
            return _pedidoPesquisaDestino;
        }

        public void MapearTransferencia()
        {
			
        }

        /// <summary>
        /// Used before every copy in ExecutarTransferencia; changes the situation of the screen's
        /// destination items, which the next copy takes.
        /// </summary>
        public void AtualizarSituacaoItens(ESituacaoPedido situacaoPedido)
        {
            IList<IItemPedido> listaItensDestino = _telaTransferencia.ListaItensPedidoDestino;
			foreach (IItemPedido item in listaItensDestino)
				item.Situacao = situacaoPedido;
        }

        /// <summary>
        /// For each ticked transfer: reverses every destination item that is not invoiced, then the
        /// return order if one exists, then the entry and exit orders, and reloads the grid.
        /// </summary>
        public void EstornarTransferencia()
        {
            String mensagemDeAviso = "\n\r\n\r\n\r\n\rOs itens deste pedido estão faturados. Favor estornar o pedido antes";
            IList<DTOTransferencia> listaPedidosEstornar = _telaTransferencia.ListaItensParaEstorno;
            IFachadaPedido fachadaPedido = CriadorFachadaPedido.Crie();

            foreach (var dtOTransferencia in listaPedidosEstornar)
            {
                if (dtOTransferencia.Selecionar)
                {
                    foreach (var itensTransferenc in dtOTransferencia.PedidoTransferencia.ItensPedidoTransferencia)
                    {
                        if (itensTransferenc.ItemDestino != null)
                        {
                            // An invoiced destination item shows the warning and ends the whole
                            // method at once, so later items, this transfer's orders and later
                            // selected transfers are not reversed.
                            if (!ESituacaoPedido.Faturado.Equals(itensTransferenc.ItemDestino.Situacao))
                                fachadaPedido.EstornarItens(itensTransferenc.ItemDestino);
                            else
                            {
                                _telaTransferencia.MensagemDeAviso(mensagemDeAviso);
                                return;
                            }
                        }
                    }

                    if (dtOTransferencia.PedidoTransferencia.PedidoDevolucao != null)
                    {
                        fachadaPedido.EstornarPedidoTransferencia(dtOTransferencia.PedidoTransferencia.PedidoDevolucao);
                    }

                    fachadaPedido.EstornarPedidoTransferencia(dtOTransferencia.PedidoTransferencia.EntradaEstoque);
                    fachadaPedido.EstornarPedidoTransferencia(dtOTransferencia.PedidoTransferencia.SaidaEstoque);
                    // Grid reloaded after each processed transfer, always from the current origin
                    // order.
                    PreencheGridPedidosEstorno(_pedidoPesquisaOrigem);
                }
            }
        }

        /// <summary>
        /// The parameter hides the _novoPedido field; the order is updated through the facade and
        /// the same object returned.
        /// </summary>
        public IPedido AlteraPedido(IPedido _novoPedido)
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
	        fachada.AlterarPedido(_novoPedido);
            return _novoPedido;
        }

        public IPedido SalvarNovoPedido(IPedido _novoPedido)
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();

            // Only orders with Identificador 0 are saved; one that already has an identifier is
            // returned with no facade call. CopiaPedido clears the identifier before its copies
            // reach here.
            if (_novoPedido.Identificador == 0)
            {       
                fachada.SalvarPedido(_novoPedido);                
            }
	        return _novoPedido;
        }

        public Boolean PedidoDeEntradaOuSaida()
        {
            // Reads the type shown on the screen, not the stored origin order, cast to
            // EnumeradorAbstrato for the comparison.
            if ((EnumeradorAbstrato<ETipoPedido>)_telaTransferencia.TipoPedidoOrigem == ETipoPedido.Entrada
                || (EnumeradorAbstrato<ETipoPedido>)_telaTransferencia.TipoPedidoOrigem == ETipoPedido.Saida)
            {
                return true;
            }
            return false;
        }

        public Boolean PedidoDeCompraOuVenda()
        {
            if ((EnumeradorAbstrato<ETipoPedido>)_telaTransferencia.TipoPedidoOrigem == ETipoPedido.Compra
                || (EnumeradorAbstrato<ETipoPedido>)_telaTransferencia.TipoPedidoOrigem == ETipoPedido.Venda)
            {
                return true;
            }
            return false;
        }
    }
}
