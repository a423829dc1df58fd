/*
 * Turns the report requests of the IChamadorRelatorios contract into DevExpress report previews
 * for the WinForms client. Each method builds one report class from the orders, collection orders,
 * supplier or brand summaries and search criteria it receives, then calls ShowPreview on that
 * report. Five methods first wrap the report in a ReportPrintTool, build its document
 * synchronously and register a SendPdfCommandHandler bound to the report's EnviaEmail, in that
 * order, before the preview. Two methods check a flag on the report and show an informative
 * message through GerenciadorMensagem instead of a preview when it is false. Two of the per-client
 * methods group the orders into DTODadosRelatorioPedidosPorCliente entries before handing them to
 * their report.
 */
using System.Collections.Generic;
using System.Linq;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Uteis;
using GalraRex.PrototipoCriador.Uteis.Delegados;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Gerenciadores;


namespace GalraRex.CIH_WinForms.Relatorios
{
  /// <summary>
  /// Holds no fields; every call creates its own report and print tool, so the methods can be
  /// called in any order and more than once.
  /// </summary>
  public class ChamadorRelatorios : GalraRex.Controle.Interfaces.CIH.Relatorios.IChamadorRelatorios
  {
    #region IChamadorRelatorios Members
    #region ExecuteRelatorioPedidosPorVendedor
    /// <summary>
    /// Builds the per-seller order report with no inputs of its own and shows it only when its
    /// ExistemResultados flag is true; otherwise the user gets an informative message and no
    /// preview opens.
    /// </summary>
    public void ExecuteRelatorioPedidosPorVendedor()
    {
      GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidosPorVendedor relatorioPedidosPorVendedor = new CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidosPorVendedor();
      if (!relatorioPedidosPorVendedor.ExistemResultados)
      {
        GerenciadorMensagem.Instancia.PubliqueMensagem("Não há pedidos selecionados.", "Nenhum pedido foi selecionado. \r\n Não como gerar o relatório!", JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem.INFORMATIVA);
      }
      else
      {
        relatorioPedidosPorVendedor.ShowPreview();
      }
    }
    #endregion
    #region ExecuteRelatorioResumoFornecedor
    public void ExecuteRelatorioResumoFornecedor(IList<IColetaResumoFornecedor> fornecedores, bool exibirValMonetarios, IDictionary<EFiltrosPesquisa, ValoresPesquisa> CriteriosDaConsulta)
    {
      // exibirValMonetarios and CriteriosDaConsulta go straight to the report constructor; this
      // method does not read them itself.
      GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidosPorFornecedor relatorioPedidosPorFornecedor = new CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidosPorFornecedor(fornecedores, exibirValMonetarios, CriteriosDaConsulta);
      // The ReportPrintTool wraps the report, CreateDocument(false) builds the pages synchronously
      // rather than in the background, and only after that is a SendPdfCommandHandler taking the
      // report's EnviaEmail added to the print tool's printing system.
      DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(relatorioPedidosPorFornecedor);
      printTool.Report.CreateDocument(false);
      printTool.PrintingSystem.AddCommandHandler(new SendPdfCommandHandler(relatorioPedidosPorFornecedor.EnviaEmail));

      // The preview is opened from the report object itself, after the handler has been
      // registered.
      relatorioPedidosPorFornecedor.ShowPreview();
    }
    #endregion
    #region ExecuteRelatorioResumoPorMarca
    /// <summary>
    /// Uses the same build, handler and preview sequence as the supplier summary, for the brand
    /// groups and search criteria passed in.
    /// </summary>
    public void ExecuteRelatorioResumoPorMarca(IList<IMarcaResumoPorMarca> grupoMarcas, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
    {
      var relatorio = new GalraRex.CIH_WinForms.Logistica.Relatorios.ResumoPorMarca(grupoMarcas, criteriosDaConsulta);
      DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(relatorio);
      printTool.Report.CreateDocument(false);
      printTool.PrintingSystem.AddCommandHandler(new SendPdfCommandHandler(relatorio.EnviaEmail));      
      relatorio.ShowPreview();
    }
    #endregion
    #region ExecuteRelatorioPedidos
    public void ExecuteRelatorioPedidos(IList<IPedido> pedidos, bool mostrarPreco, IFornecedor fornecedor)
    {
      foreach (var cliente in pedidos.Select(p => p.Cliente).Distinct())
      {
        DTODadosRelatorioPedidosPorCliente dados = new DTODadosRelatorioPedidosPorCliente();
        dados.ClienteLegado = cliente;
        dados.Empresa = pedidos[0].Empresa;
      }
      // The report receives the orders, the price flag and the supplier unchanged.
      GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidos relatorioPedidosPormCliente = new CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidos(pedidos, mostrarPreco, fornecedor);
      relatorioPedidosPormCliente.ShowPreview();
    }
    #endregion
    #region ExecuteRelatorioOrdemColeta
    /// <summary>
    /// Shows the collection-order document for the whole list in one preview, with no prebuilt
    /// document or send-PDF handler.
    /// </summary>
    public void ExecuteRelatorioOrdemColeta(IList<IOrdemColeta> ordemColetas)
    {
      GalraRex.CIH_WinForms.Movimentacao.Relatorios.OrdemDeColeta ordemColeta = new GalraRex.CIH_WinForms.Movimentacao.Relatorios.OrdemDeColeta(ordemColetas);
	  ordemColeta.ShowPreview();
    }
	#endregion
    #region ExecuteRelatorioPedidosFornecedorPorGrade
    /// <summary>
    /// Per-supplier grid report, using the same prebuild and send-PDF handler sequence before the
    /// preview.
    /// </summary>
    public void ExecuteRelatorioPedidosFornecedorPorGrade(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
	  {
      var relatorio = new CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidosPorFornecedorPorGrade(pedidos, criteriosDaConsulta);
      var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(relatorio);
      printTool.Report.CreateDocument(false);
      printTool.PrintingSystem.AddCommandHandler(new SendPdfCommandHandler(relatorio.EnviaEmail));
      relatorio.ShowPreview();
    }
		#endregion
		#region ExecuteRelatorioPedidosPorCliente
		public void ExecuteRelatorioPedidosPorCliente(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
		{

          foreach (var cliente in pedidos.Select(p => p.Cliente).Distinct())
		  {
              DTODadosRelatorioPedidosPorCliente dados = new DTODadosRelatorioPedidosPorCliente();
              dados.ClienteLegado = cliente;
              dados.Empresa = pedidos[0].Empresa;
		  }
          // The orders and criteria go unchanged to the per-client report constructor.
          GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidosPorClientes relatorioPedidosPorClientes = new CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidosPorClientes(pedidos, criteriosDaConsulta);
		  relatorioPedidosPorClientes.ShowPreview();
		}
		#endregion
        #region ExecuteRelatorioOrdemColetaAnalitico
        /// <summary>
        /// The analytic collection report follows the same prebuild, handler and preview sequence.
        /// </summary>
        public void ExecuteRelatorioOrdemColetaAnalitico(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> criteriosDaConsulta)
		{
			var relatorio = new GalraRex.CIH_WinForms.Movimentacao.Relatorios.RelatorioOrdemColetaAnalitico(pedidos, criteriosDaConsulta);
            var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(relatorio);
            printTool.Report.CreateDocument(false);
            printTool.PrintingSystem.AddCommandHandler(new SendPdfCommandHandler(relatorio.EnviaEmail));
			relatorio.ShowPreview();
		}

		#endregion
        #region ExecuteRelatorioPedidosClienteAnalitico
        /// <summary>
        /// Groups the orders by client before building the report: each distinct Cliente, in order
        /// of first appearance, gets one DTO holding that client's orders as DTOPedido objects;
        /// valoresPesquisas is not read here.
        /// </summary>
        public void ExecuteRelatorioPedidosClienteAnalitico(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> valoresPesquisas)
		{
            IList<DTODadosRelatorioPedidosPorCliente> dadosRelatorio = new List<DTODadosRelatorioPedidosPorCliente>();

            // For orders A and C of client X and B of client Y, the list ends as X with [A, C]
            // then Y with [B]; an empty order list gives an empty list and pedidos[0] is never
            // read.
            foreach (var cli in pedidos.Select(p => p.Cliente).Distinct())
            {
                DTODadosRelatorioPedidosPorCliente dados = new DTODadosRelatorioPedidosPorCliente();
                dados.ClienteLegado = cli;
                // Every entry takes the company of the first order in the list, whichever client
                // the entry is for.
                dados.Empresa = pedidos[0].Empresa;
                // Matching relies on the client's Equals, the same equality that Distinct uses
                // through its default comparer, so each order lands in exactly one group.
                dados.Pedidos = pedidos.Where(ped => ped.Cliente.Equals(cli)).Select(ped => new DTOPedido(ped)).ToList();
                dadosRelatorio.Add(dados);
            }

            var relatorio = new GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidoPorClienteComCompra();
            // The report gets its data through DefinaDadosRelatorio after construction rather than
            // through its constructor.
            relatorio.DefinaDadosRelatorio(dadosRelatorio);
			relatorio.ShowPreview();
		}
		#endregion
        #region Método ExecuteRelatorioPedidosPorClienteSemCompra
        /// <summary>
        /// Builds the same per-client grouping as the analytic client report, but hands it to the
        /// no-purchase report and registers the send-PDF handler before the preview.
        /// </summary>
        public void ExecuteRelatorioPedidosPorClienteSemCompra(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> valoresPesquisas)
		{
            IList<DTODadosRelatorioPedidosPorCliente> dadosRelatorio = new List<DTODadosRelatorioPedidosPorCliente>();

            foreach (var cli in pedidos.Select(p => p.Cliente).Distinct())
            {
                DTODadosRelatorioPedidosPorCliente dados = new DTODadosRelatorioPedidosPorCliente();
                dados.ClienteLegado = cli;
                dados.Empresa = pedidos[0].Empresa;
                dados.Pedidos = pedidos.Where(ped => ped.Cliente.Equals(cli)).Select(ped => new DTOPedido(ped)).ToList();
                dadosRelatorio.Add(dados);
            }

            var relatorio = new GalraRex.CIH_WinForms.Movimentacao.Pedidos.Relatorios.RelatorioPedidosPorClienteSemCompra();
            // The data is set before the print tool builds the document, so the prebuilt pages
            // reflect these groups.
            relatorio.DefinaDadosRelatorio(dadosRelatorio);
            var printTool = new DevExpress.XtraReports.UI.ReportPrintTool(relatorio);
            printTool.Report.CreateDocument(false);
            printTool.PrintingSystem.AddCommandHandler(new SendPdfCommandHandler(relatorio.EnviaEmail));
			relatorio.ShowPreview();
		}
        #endregion
        #region ExecuteRelatorioTransferenciaDeItens
        public void ExecuteRelatorioTransferenciaDeItens(IList<IPedido> pedidos, IDictionary<EFiltrosPesquisa, ValoresPesquisa> valoresPesquisas)
		{
			var relatorio = new GalraRex.CIH_WinForms.Logistica.Relatorios.RelatorioTransferenciaDeItens(pedidos, valoresPesquisas);
			// ExistemItens is read right after construction; when it is false an informative
			// message replaces the preview and the report is never shown.
			if (!relatorio.ExistemItens)
			{
                GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "\n\n\n\n\n\n\n\n\n\n\n\r\r\r\r\rNão existem itens de transferência nos pedidos selecionados.", JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem.INFORMATIVA);
			}
			else
			{
				relatorio.ShowPreview();
			}
		}
		#endregion
	}
  #endregion
}
