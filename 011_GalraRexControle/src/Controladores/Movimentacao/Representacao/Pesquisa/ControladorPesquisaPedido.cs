/*
 * Backs an order search screen by reading up to three filter slots from the screen, turning them
 * into a dictionary of criteria keyed by filter, and storing that dictionary in a search context.
 * It then asks the order facade for matching orders, wraps each one for display and writes a count
 * and timing line to the status bar. The criteria live in _criteriosDaConsulta and in _contexto:
 * the constructor restores them from the context, and RecuperarCriteriosConsulta writes them back
 * into the screen slots through reflection on property names. Later summary calls reuse the
 * dictionary saved by the last search rather than the screen's current values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Papel;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using GalraRex.PrototipoCriador.Uteis.Valorados;

using DradaRix.Controle;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.DominioProblema.Valorados;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Enumeradores.DominioProblema;
using JalteTia.Utilitarios.UnitOfWork;

using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao.Pesquisa
{
	public class ControladorPesquisaPedido : IControladorPesquisaPedido
	{
		/// <summary>
		/// Criteria of the last search; ExecutaPesquisaPedido replaces its inner dictionary on each
		/// search, and the summary methods and RecuperarCriteriosConsulta read it.
		/// </summary>
		private CriteriosConsulta _criteriosDaConsulta;
        private IPesquisaPedido _tela;
        private EFiltroPedidos _somentePedidos = EFiltroPedidos.TODOS;
		private ContextoPesquisa _contexto = new ContextoPesquisa();

		public ControladorPesquisaPedido(ITela tela)
		{
			_tela = (IPesquisaPedido)tela;
			// When the context holds no item, a new CriteriosConsulta is used, so
			// CriteriosDaConsulta is not null after construction.
			var criteriosConsulta = _contexto.ObtenhaItem();
			CriteriosDaConsulta = criteriosConsulta ?? new CriteriosConsulta();
		}

		/// <summary>
		/// The finalizer runs on the garbage collector's schedule, so the moment Aceitar is called
		/// on the context cannot be predicted.
		/// </summary>
		~ControladorPesquisaPedido()
		{
			_contexto.Aceitar();
		}

		/// <summary>
		/// Clears only the context; CriteriosDaConsulta and the screen fields keep their values,
		/// unlike LimparContextoPesquisa.
		/// </summary>
		public void LimparConsulta() 
		{
			_contexto.Limpar();
		}
		#region IControladorPesquisaPedido Members

		public CriteriosConsulta CriteriosDaConsulta
		{
			get { return _criteriosDaConsulta; }
			set { _criteriosDaConsulta = value; }
		}

		public EFiltroPedidos SomentePedidos
		{
			get { return _somentePedidos; }
			set
			{
				// Stores the value first, then updates the screen and reloads its situations; the
				// next search passes the stored value to the facade.
				_somentePedidos = value;
				_tela.MostrarSomente(value, EFiltroPedidos.TODOS);
                _tela.PreencherSituacoes();
			}
		}

		/// <summary>
		/// Keeps a filter in at most one slot: for example, with slot 1 set to Numero, choosing
		/// Numero elsewhere returns false, while Vazio may repeat. This matters because
		/// AdicionarValoresNoDicionarioDeCriterios uses Add, which throws on a duplicate key. Both
		/// combo boxes need an EFiltrosPesquisa selected, because unboxing a null SelectedItem
		/// throws.
		/// </summary>
		public bool ValidarCriterioEscolhido(EFiltrosPesquisa filtro, ComboBox ComboBoxComparacao1, ComboBox ComboBoxComparacao2)
		{
			EFiltrosPesquisa selItem1 = (EFiltrosPesquisa)ComboBoxComparacao1.SelectedItem;
			EFiltrosPesquisa selItem2 = (EFiltrosPesquisa)ComboBoxComparacao2.SelectedItem;

			if (filtro == EFiltrosPesquisa.Vazio)
			{
				return true;
			}
			if (filtro == selItem1 || filtro == selItem2)
			{
				return false;
			}
			return true;
		}

		public void PesquisaPedido()
		{
			// Timing covers the query and the building of the display list, and stops before the
			// status text is written.
			Stopwatch cronometro = Stopwatch.StartNew();

			IList<IPedido> resultados = ExecutaPesquisaPedido();

			// A null result counts as zero records; CriarListaRepresentacoes also turns null into
			// an empty list.
			long numeroRegistros = 0;
			if (resultados != null)
			{
				numeroRegistros = resultados.Count;
			}

			IList<IRepresentacaoPedidoNaPesquisaPedido> resultPedido = CriarListaRepresentacoes(resultados);

			_tela.FonteDados = resultPedido;

			//Apresenta os dados da pesquisa
			cronometro.Stop();
			GeraInformacaoSobreResultados(cronometro, numeroRegistros);
		}

		private void GeraInformacaoSobreResultados(Stopwatch cronometro, long numeroRegistros)
		{
			if (numeroRegistros == 0)
				_tela.BarraStatus = "Nenhum registro encontrado.";
			else
			{
				// Example: one record found in 0.347 s gives "1 registro em 0.35 segundos."; the
				// "#0.00" format rounds to two places and uses the current culture's decimal
				// separator.
				string registros = (numeroRegistros == 1) ? "registro" : "registros";
				_tela.BarraStatus = string.Format("{0} {1} em {2} segundos.",
					numeroRegistros,
					registros,
					cronometro.Elapsed.TotalSeconds.ToString("#0.00"));
			}
		}

		private IList<IPedido> ExecutaPesquisaPedido()
		{
			IFachadaPedido fachada = CriadorFachadaPedido.Crie();

			var parametros = CriarDicionarioCriterios();

			// The criteria are saved to the context before the facade is called, so they are kept
			// even if the query fails; the context item is replaced when one exists and added
			// otherwise.
			CriteriosDaConsulta.CriteriosDaConsulta = parametros;

			if (_contexto.Existe())
				_contexto.Substituir(CriteriosDaConsulta);
			else
				_contexto.Incluir(CriteriosDaConsulta);

			return fachada.ObtenhaPedidos(parametros, SomentePedidos);
		}

		private IDictionary<EFiltrosPesquisa, ValoresPesquisa> CriarDicionarioCriterios()
		{
			var filtroSelecionado1 = _tela.FiltroSelecionado1;
			var criterioTexto1 = _tela.CriterioTexto1;
			var dataInicial1 = _tela.CriterioDataInicial1;
			var dataFinal1 = _tela.CriterioDataFinal1;
            var situacao1 = _tela.CriterioSituacao1;
            var tipoPedido1 = _tela.CriterioTipoPedido1;

			var filtroSelecionado2 = _tela.FiltroSelecionado2;
			var criterioTexto2 = _tela.CriterioTexto2;
			var dataInicial2 = _tela.CriterioDataInicial2;
			var dataFinal2 = _tela.CriterioDataFinal2;
            var situacao2 = _tela.CriterioSituacao2;
            var tipoPedido2 = _tela.CriterioTipoPedido2;

			var filtroSelecionado3 = _tela.FiltroSelecionado3;
			var criterioTexto3 = _tela.CriterioTexto3;
			var dataInicial3 = _tela.CriterioDataInicial3;
			var dataFinal3 = _tela.CriterioDataFinal3;
            var situacao3 = _tela.CriterioSituacao3;
            var tipoPedido3 = _tela.CriterioTipoPedido3;

			// Slots are added in order 1, 2, 3, and a slot that yields no entry is skipped.
			// RecuperarCriteriosConsulta numbers entries by position, so if slot 1 is empty and
			// slot 2 holds Numero, Numero comes back in slot 1.
			IDictionary<EFiltrosPesquisa, ValoresPesquisa> dicionario = new Dictionary<EFiltrosPesquisa, ValoresPesquisa>();

            AdicionarValoresNoDicionarioDeCriterios(dicionario, filtroSelecionado1, criterioTexto1, dataInicial1, dataFinal1, situacao1, tipoPedido1);
			AdicionarValoresNoDicionarioDeCriterios(dicionario, filtroSelecionado2, criterioTexto2, dataInicial2, dataFinal2, situacao2, tipoPedido2);
			AdicionarValoresNoDicionarioDeCriterios(dicionario, filtroSelecionado3, criterioTexto3, dataInicial3, dataFinal3, situacao3, tipoPedido3);

			return dicionario;
		}

		public void RecuperarCriteriosConsulta()
		{
			// Nothing to restore when no search has stored criteria yet.
			var crit = CriteriosDaConsulta.CriteriosDaConsulta;
			if (crit == null || !crit.Any())
				return;

			// The counter follows enumeration order, not the slot the criterion first came from.
			int contCrit = 1;
			foreach (var item in crit)
			{
				PreencheDadosCriteriosTela(item.Key, contCrit, item.Value);
				contCrit++;
			}
		}

		public void LimparContextoPesquisa()
		{
			// Empties the dictionary in place, clears the context and then resets the screen
			// fields.
			CriteriosDaConsulta.CriteriosDaConsulta.Clear();
			_contexto.Limpar();
			_tela.LimparConsultaPedido();
		}

		private void PreencheDadosCriteriosTela(EFiltrosPesquisa key, int contCrit, ValoresPesquisa value)
		{
			// Property names are built from the slot number: for example, slot 2 with key Situacao
			// sets FiltroSelecionado2 and then CriterioSituacao2.
			PreencheDadosCamposCriterio(_tela, "FiltroSelecionado" + contCrit.ToString(), key);

			if (key == EFiltrosPesquisa.DataCadastro ||
				key == EFiltrosPesquisa.DataPedido ||
				key == EFiltrosPesquisa.DataPrevisaoEntrega ||
				key == EFiltrosPesquisa.DataColeta)
			{
				PreencheDadosCamposCriterio(_tela, "CriterioDataInicial" + contCrit.ToString(), value.DataInicial);
				PreencheDadosCamposCriterio(_tela, "CriterioDataFinal" + contCrit.ToString(), value.DataFinal);
			}

			if (key == EFiltrosPesquisa.Situacao)
				PreencheDadosCamposCriterio(_tela, "CriterioSituacao" + contCrit.ToString(), value.Situacao);

			if (key.Equals(EFiltrosPesquisa.TipoPedido))
				PreencheDadosCamposCriterio(_tela, "CriterioTipoPedido" + contCrit.ToString(), value.TipoPedido);

			if (key == EFiltrosPesquisa.Numero ||
				key == EFiltrosPesquisa.NumeroColeta ||
				key == EFiltrosPesquisa.NumeroIdentificador ||
				key == EFiltrosPesquisa.NomeCliente ||
				key == EFiltrosPesquisa.NomeVendedor ||
				key == EFiltrosPesquisa.NotaFiscal ||
				key == EFiltrosPesquisa.Fornecedor ||
				key == EFiltrosPesquisa.Marca ||
				key == EFiltrosPesquisa.CodigoOrignal)
				PreencheDadosCamposCriterio(_tela, "CriterioTexto" + contCrit.ToString(), value.Criterio);
		}

		private void PreencheDadosCamposCriterio(object objeto, string metodo, object valor)
		{
			// The lookup uses the runtime type of _tela, so that type must expose a public
			// property with exactly this name; otherwise GetProperty returns null and SetValue
			// throws.
			PropertyInfo prop = objeto.GetType().GetProperty(metodo);
			prop.SetValue(objeto, valor, BindingFlags.SetProperty, null, null, System.Globalization.CultureInfo.CurrentCulture);
		}

        private void AdicionarValoresNoDicionarioDeCriterios(IDictionary<EFiltrosPesquisa, ValoresPesquisa> dic,
            EFiltrosPesquisa filtroSelecionado, string criterioTexto, DateTime dataInicial, DateTime dataFinal, ESituacaoPedido situacao,
            ETipoPedido tipoPedido)
        {
            // Only filters in the date, situation, order-type and text groups add an entry; any
            // other filter, such as Vazio, leaves the dictionary unchanged.
            ValoresPesquisa valoresPesquisa = new ValoresPesquisa();

            EFiltrosPesquisa filtro = filtroSelecionado;
            valoresPesquisa.Filtro = filtro;

            if (filtroSelecionado == EFiltrosPesquisa.DataCadastro ||
                filtroSelecionado == EFiltrosPesquisa.DataPedido ||
                filtroSelecionado == EFiltrosPesquisa.DataPrevisaoEntrega ||
                filtroSelecionado == EFiltrosPesquisa.DataColeta)
            {
                valoresPesquisa.DataInicial = dataInicial;
                valoresPesquisa.DataFinal = dataFinal;
                dic.Add(filtro, valoresPesquisa);
            }

            if (filtroSelecionado == EFiltrosPesquisa.Situacao)
            {
                valoresPesquisa.Situacao = situacao;
                dic.Add(filtro, valoresPesquisa);
            }

            if (filtroSelecionado.Equals(EFiltrosPesquisa.TipoPedido))
            {
                valoresPesquisa.TipoPedido = tipoPedido;
                dic.Add(filtro, valoresPesquisa);
            }

            if (filtroSelecionado == EFiltrosPesquisa.Numero ||
                filtroSelecionado == EFiltrosPesquisa.NumeroColeta ||
                filtroSelecionado == EFiltrosPesquisa.NumeroIdentificador ||
                filtroSelecionado == EFiltrosPesquisa.NomeCliente ||
                filtroSelecionado == EFiltrosPesquisa.NomeVendedor ||
                filtroSelecionado == EFiltrosPesquisa.NotaFiscal ||
                filtroSelecionado == EFiltrosPesquisa.Fornecedor ||
                filtroSelecionado == EFiltrosPesquisa.Marca ||
                filtroSelecionado == EFiltrosPesquisa.CodigoOrignal)
            {
                // Non-numeric text for these two filters becomes "0", so an entry is still added;
                // for example, "abc" searches for "0".
                if (filtroSelecionado == EFiltrosPesquisa.NumeroColeta || filtroSelecionado == EFiltrosPesquisa.NumeroIdentificador)
                {
                    if (!ValorMonetario.EhNumerico(criterioTexto))
                    {
                        criterioTexto = "0";
                    }
                }

                // For the other text filters, empty text adds no entry, so that slot does not
                // restrict the search.
                if (criterioTexto.Length > 0)
                {
                    valoresPesquisa.Criterio = criterioTexto;
                    dic.Add(filtro, valoresPesquisa);
                }
            }
        }

		/// <summary>
		/// The body is empty, so calling this has no effect.
		/// </summary>
		public void MostrarApenasPedidosFaturaveis(bool mostrar) 
		{
			
		}

		public IList<IColetaResumoFornecedor> RetornaResumoFornecedores(IList<IPedido> Pedidos)
		{
			IFachadaPedido fachada = CriadorFachadaPedido.Crie();
			return fachada.ObtenhaResumosPorFornecedorPorColeta(Pedidos);
		}

        public IList<IMarcaResumoPorMarca> RetornaResumoMarcas(IList<IPedido> pedidos)
        {
            IFachadaFabricante fachada = CriadorFachadaFabricante.Crie();
            // Uses the criteria saved by the last search, not the values now on the screen.
            return fachada.ObtenhaResumoPorMarcas(pedidos, _criteriosDaConsulta.CriteriosDaConsulta);
        }

        public IList<IFornecedor> RetornaFornecedor()
        {
            IFachadaFornecedor fachada = CriadorFachadaFornecedor.Crie();
            // Passes an empty text and null to the fornecedor facade.
            return fachada.ObtenhaFornecedores("", null);
        }

		private IList<IRepresentacaoPedidoNaPesquisaPedido> CriarListaRepresentacoes(IList<IPedido> pedidos)
		{
			IList<IRepresentacaoPedidoNaPesquisaPedido> listaRepr = new List<IRepresentacaoPedidoNaPesquisaPedido>();

			// A null order list produces an empty list rather than an exception.
			foreach (var item in pedidos ?? Enumerable.Empty<IPedido>())
			{
				IRepresentacaoPedidoNaPesquisaPedido adaptadorPedido = CriadorControladorPesquisa.CrieAdaptadorPedido(item);
				listaRepr.Add(adaptadorPedido);
			}

			return listaRepr;
		}

        public IList<IOrdemColeta> RetornaOrdensColeta(IList<IPedido> pedidos)
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            // Like RetornaResumoMarcas, this reuses the criteria from the last search.
            return fachada.ObtenhaOrdensColeta(pedidos, CriteriosDaConsulta.CriteriosDaConsulta);
        }

		public CriteriosConsulta ObterCriteriosDaConsulta()
		{
			// Shows an informational message when there are no criteria, but still returns the
			// object.
			if (CriteriosDaConsulta == null || CriteriosDaConsulta.CriteriosDaConsulta.Count == 0)
			{
				GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Não há critérios de consulta!", EnumeradorTipoMensagem.INFORMATIVA);
			}

			return CriteriosDaConsulta;
		}

		public IFornecedor PermitirSelecaoFornecedor(ITelaSelecaoFornecedor telaSelecao)
		{
			// Obtem pedidos selecionados
			IList<IPedido> pedidosSelecionados = _tela.ObtemResultados();

			IFachadaPedido fachada = CriadorFachadaPedido.Crie();

			// Procura fornecedores dos pedidos selecionados
			IList<IFornecedor> fornecedoresDisponiveis = fachada.ObtenhaFornecedores(pedidosSelecionados);

			// Instancia a tela para mostrar os fornecedores
			telaSelecao.Fornecedores = fornecedoresDisponiveis;
			// ObtemSelecao is read only after Apresentar returns, and the list comes from the
			// orders currently held in the screen's results.
			telaSelecao.Apresentar();

			return telaSelecao.ObtemSelecao();
		}
		#endregion
	}
}
