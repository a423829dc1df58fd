/*
 * Holds the filter screen for the salesperson positivation summary report and hands the query to a
 * controller that receives this form as its view. The constructor builds the controls, creates the
 * controller, makes this form the Owner of the four search buttons, and then asks the controller
 * for the initial date range. Clicking the emit button collects the salesperson, region, client
 * and city fields plus the date interval into one filter object. It then fetches the rows from the
 * controller and opens a preview only when rows come back.
 */
using System;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda.Relatorios;
using JalteTia.Apresentacao.Win;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Venda.Relatorios;
using GalraRex.Controle.Controladores.Movimentacao.Vendas.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Persistencia;
using JalteTia.Utilitarios;

namespace GalraRex.CIH_WinForms.Movimentacao.Venda.Relatorios
{
	public partial class FrmSumarioPositivacaoVendedor : FormBaseWin, IFrmSumarioPositivacaoVendedor
	{
		/// <summary>
		/// Created in the constructor with this form; every data request of the screen goes through
		/// it.
		/// </summary>
		IControladorSumarioPositivacaoVendedor _controlador;
		/// <summary>
		/// These back the contract properties below; the report click reads the text edits'
		/// ValorObjeto, not these fields.
		/// </summary>
		IFuncionario _vendedor;
		IRegiao _regiao;
		ICliente _cliente;
		ICidade _cidade;

		public FrmSumarioPositivacaoVendedor()
		{
			InitializeComponent();
			_controlador = new ControladorSumarioPositivacaoVendedor(this);

			// The designer leaves Owner null, so it is set here, after InitializeComponent has
			// created the buttons.
			btnPesquisaVendedor.Owner = this;
			btnPesquisaCliente.Owner = this;
			btnPesquisaRegiao.Owner = this;
			btnPesquisaCidade.Owner = this;

			// Needs the controller built above, so it must stay after its creation.
			_controlador.IniciaIntervaloDatas();
		}

		private void sbSimpleButton1_Click(object sender, EventArgs e)
		{
			UtilitarioLogger.EscrevaLogInfo("Executando chamada do relatório de Positivação de Vendedores",
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

			UtilitarioLogger.EscrevaLogDebug("Preenchendo dados de Filtragem - AjudanteDadosFiltragem.",
				System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
			AjudanteDadosFiltragem dadosFiltragem = new AjudanteDadosFiltragem();
			// Each entry is keyed by its identifier's Descricao; a cleared field contributes null.
			dadosFiltragem.AdicioneItemFiltragem(EIdentificadorItemFiltragem.Vendedor.Descricao, txtVendedor.ValorObjeto);
			dadosFiltragem.AdicioneItemFiltragem(EIdentificadorItemFiltragem.Regiao.Descricao, txtRegiao.ValorObjeto);
			dadosFiltragem.AdicioneItemFiltragem(EIdentificadorItemFiltragem.Cliente.Descricao, txtCliente.ValorObjeto);
			dadosFiltragem.AdicioneItemFiltragem(EIdentificadorItemFiltragem.Cidade.Descricao, txtCidade.ValorObjeto);
			// Both date fields are cast to DateTime here and again further below. If ValorObjeto
			// holds null or a non-date, the user is warned and no report is built.
			if (!(txtDataInicial.ValorObjeto is DateTime) || !(txtDataFinal.ValorObjeto is DateTime))
			{
				MessageBox.Show(this, "Informe a data inicial e a data final.");
				return;
			}
			// Only a display string reaches the filter object, made of both short dates joined by
			// " - "; the real dates go to the controller as DateTime arguments.
			dadosFiltragem.AdicioneItemFiltragem("Intervalo de datas", ((DateTime) txtDataInicial.ValorObjeto).ToShortDateString() + " - " + ((DateTime) txtDataFinal.ValorObjeto).ToShortDateString());

			UtilitarioLogger.EscrevaLogDebug("Instanciando relatório", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
			RepSumarioPositivacaoVendedor repDemonstrativoResultado = new RepSumarioPositivacaoVendedor();
			UtilitarioLogger.EscrevaLogDebug("Reltório instanciado", System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

			repDemonstrativoResultado.DadosFiltros.DadoFiltragem = dadosFiltragem.ObtenhaFiltros;
			var listaPosicao = _controlador.ObtenhaDadosSumarioPositivacaoVendedor(dadosFiltragem, (DateTime)txtDataInicial.ValorObjeto, (DateTime)txtDataFinal.ValorObjeto);
			repDemonstrativoResultado.DataSource = listaPosicao;

			// An empty result opens nothing and shows no message; only a debug line is written.
			if (listaPosicao.Count > 0)
			{
				UtilitarioLogger.EscrevaLogDebug("Dados para o relatorios capturados com sucesso",
					System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
				repDemonstrativoResultado.ShowPreview();
			}
			else
			{
				UtilitarioLogger.EscrevaLogDebug("Nenhum informação foi capturada.",
					System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
			}
		}

		#region Métodos de Contrato

		public IFuncionario Vendedor
		{
			get { return _vendedor; }
			// The chained assignment keeps the field and the text edit's Conteudo set to the same
			// object.
			set { txtVendedor.Conteudo = _vendedor = value; }
		}

		public IRegiao Regiao
		{
			get { return _regiao; }
			set { txtRegiao.Conteudo = _regiao = value; }
		}

		public ICliente Cliente
		{
			get { return _cliente; }
			set { txtCliente.Conteudo = _cliente = value; }
		}

		public ICidade Cidade
		{
			get { return _cidade; }
			set { txtCidade.Conteudo = _cidade = value; }
		}

		#endregion

		private void btnLimpaVendedor_Click(object sender, EventArgs e)
		{
			// Resets both the object and the shown text so the next report run sends null for this
			// filter; _vendedor is not touched.
			txtVendedor.ValorObjeto = null;
			txtVendedor.Valor = "";
		}

		private void btnLimpaRegiao_Click(object sender, EventArgs e)
		{
			txtRegiao.ValorObjeto = null;
			txtRegiao.Valor = "";
		}

		private void btnLimpaCliente_Click(object sender, EventArgs e)
		{
			txtCliente.ValorObjeto = null;
			txtCliente.Valor = "";
		}

		private void btnLimpaCidade_Click(object sender, EventArgs e)
		{
			txtCidade.ValorObjeto = null;
			txtCidade.Valor = "";
		}
	}
}
