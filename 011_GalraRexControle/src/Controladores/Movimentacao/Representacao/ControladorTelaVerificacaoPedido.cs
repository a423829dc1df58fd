/*
 * Checks an order before it is saved and decides whether saving may go ahead. When the order's own
 * verification finds no inconsistencies, permission is granted at once. Otherwise, one overload
 * fills this screen with warnings, flagged items and totals and shows it as a sub-screen. The
 * other overload asks a password screen to grant the permission. Edits to discount and surcharge
 * flow from the screen into the order through Atualizar, which recomputes totals and verifies
 * again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using ITelaSenha = GalraRex.Controle.Interfaces.CIH.Autenticacao.ITelaSenha;
using ESituacaoPedido = SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao
{
	public class ControladorTelaVerificacaoPedido : IControladorTelaVerificacaoPedido, IObservador
	{
		#region Declaracoes

		private readonly ITelaVerificacaoPedido _tela;
		private readonly IPedido _pedido;
		/// <summary>
		/// Starts false. Either overload sets it true when verification is clean; the ITelaSenha
		/// overload may also overwrite it with the password screen's answer.
		/// </summary>
		private bool _permissaoObtida;

		#endregion


		#region Construtores

		public ControladorTelaVerificacaoPedido(ITela tela, IPedido pedido)
		{
			// Throws InvalidCastException if the given screen does not implement
			// ITelaVerificacaoPedido.
			_tela = (ITelaVerificacaoPedido)tela;
			_pedido = pedido;
			_permissaoObtida = false;
		}

		#endregion


		#region Metodos Publicos

		/// <summary>
		/// Returns the flag after checking, so a true left by an earlier call is returned even if
		/// new inconsistencies appear.
		/// </summary>
		public bool ObterPermissaoParaSalvar()
		{
			var inconsistencias = _pedido.Verificar();

			if (inconsistencias.Count.Equals(0))
			{
				_permissaoObtida = true;
			}
			else
			{
				PreencherTelaComDadosPedido();
				_tela.MostrarComoSubTela();
			}

			return _permissaoObtida;
		}

		public void ProcessarMudancaDescontoAcrescimo()
		{
			Atualizar();
		}

		public void CancelarVerificacao()
		{
			_tela.Fechar();
		}

		public void ObterPermissaoParaSalvar(ITelaSenha telaSenha)
		{
			var inconsistencias = _pedido.Verificar();

			if (inconsistencias.Count.Equals(0))
			{
				_permissaoObtida = true;
			}
			else
			{
				// Hands the password screen a log text describing why the permission is being
				// requested.
				telaSenha.MensagemLog = ConstruirMensagemLog(inconsistencias);
				telaSenha.Apresentar();
				_permissaoObtida = telaSenha.PermissaoConcedida;
			}

			// A refused password leaves the verification screen open.
			if (_permissaoObtida) _tela.Fechar();
		}

		#endregion


		#region Metodos Privados

		private string ConstruirMensagemLog(IList<EAvisoPedido> inconsistencias)
		{
			var permissao = ETipoPermissao.SalvarPedidoInconsistente;
			// Identifier 0 marks an unsaved order; an identifier of 42 gives "Pedido Id. 42".
			var identificacaoPedido = _pedido.Identificador == 0 ? "Novo Pedido" : string.Format("Pedido Id. {0}", _pedido.Identificador);
			var countDetalhes = new StringBuilder();

			for (int i = 0; i < inconsistencias.Count; i++)
            {
				// The separator goes only between entries, so warnings A and B become "A / B".
				if (i > 0) countDetalhes.Append(" / ");
				countDetalhes.Append(inconsistencias[i]);
            }

			// Produces, for example, "<permission description> (Pedido Id. 42) (A / B)".
			return string.Format("{0} ({1}) ({2})", permissao.Descricao, identificacaoPedido, countDetalhes);
		}

		private void PreencherTelaComDadosPedido()
		{
			var avisosPedido = _pedido.Verificar();
			_tela.AvisosPedido = ObterRepresentacoesAvisosPedido(avisosPedido);
			_tela.ItensComAviso = ObterRepresentacoesDeItensComAviso();
			PreencherTotaisNaTela();

			// Discount and surcharge stay editable only while the order is neither partially nor
			// fully invoiced.
			var descontoAcrescimoHabilitado = !_pedido.Situacao.Equals(ESituacaoPedido.ParcialmenteFaturado) &&
												!_pedido.Situacao.Equals(ESituacaoPedido.Faturado);

			_tela.HabiliteDescontoAcrescimoPedido(descontoAcrescimoHabilitado);
		}

		private void PreencherTotaisNaTela()
		{	
			_tela.TotalCompra = _pedido.PrecoCompra();
			_tela.TotalVenda = _pedido.PrecoVenda();
			_tela.Diferenca = _pedido.Diferenca();
			_tela.Acrescimos = _pedido.AcrescimoPrecoVenda;
			_tela.Descontos = _pedido.DescontoPrecoVenda;
			_tela.TotalVendaLiquido = _pedido.PrecoVendaLiquido();
		}

		private IList<IRepresentacaoItemPedidoNaTelaVerificacao> ObterRepresentacoesDeItensComAviso()
		{
			var itensComAviso = _pedido.ItensComAviso();
			IList<IRepresentacaoItemPedidoNaTelaVerificacao> itensComAvisoRepresentacao = new List<IRepresentacaoItemPedidoNaTelaVerificacao>();

			foreach (var itemPedido in itensComAviso)
			{
				var itemPedidoComAvisoRepresentacao = CriadorControladorTela.CrieAdaptadorItemPedidoParaVerificacao(itemPedido);
				((IAssunto)itemPedidoComAvisoRepresentacao).Inscrever(this);
				itensComAvisoRepresentacao.Add(itemPedidoComAvisoRepresentacao);
			}

			return itensComAvisoRepresentacao;
		}

		private IList<IRepresentacaoAviso> ObterRepresentacoesAvisosPedido(IList<EAvisoPedido> avisos)
		{
			IList<IRepresentacaoAviso> representacoesAvisos = new List<IRepresentacaoAviso>();
			foreach (var aviso in avisos)
			{
				var representacaoAviso = CriadorControladorTela.CrieAdaptadorAviso(aviso);
				representacoesAvisos.Add(representacaoAviso);
			}
			return representacoesAvisos;
		}

		public void Atualizar()
		{
			// The screen values must reach the order before the totals are refilled, or the net
			// sale total would ignore the edit.
			_pedido.DescontoPrecoVenda = _tela.Descontos;
			_pedido.AcrescimoPrecoVenda = _tela.Acrescimos;

			PreencherTotaisNaTela();

			var inconsistencias = _pedido.Verificar();
			// When nothing is left, a resolved marker is added to the list returned by Verificar
			// so the screen shows a message instead of an empty list.
			if (inconsistencias.Count.Equals(0)) inconsistencias.Add(EAvisoPedido.InconsistenciasSolucionadas);
			_tela.AvisosPedido = ObterRepresentacoesAvisosPedido(inconsistencias);
			// Only the grid is refreshed; the flagged-item list is not rebuilt here.
			_tela.AtualizarGridItens();
		}

		#endregion
	}
}
