/*
 * Implements a Windows order-search form on top of an embedded search user control and a search
 * controller obtained from a factory. Searching, filtering and selection are delegated to the
 * control, while the controller runs the query and builds report data from the orders the control
 * returns. The form can run in multiple-selection mode, where "Selecionar Pedidos" closes it, or
 * in report mode, where the "Relatórios" button opens a context menu of reports. Every report
 * handler reads the currently selected orders from the control and passes them, often with the
 * query criteria, to a new report launcher.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Relatorios;
using GalraRex.Controle.Interfaces.CIH.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using GalraRex.CIH_WinForms.Relatorios;
using GalraRex.CIH_WinForms.Papel;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.CIH_WinForms.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    public partial class PesquisaPedido : FormBaseWin, IPesquisaPedido
    {
        /// <summary>
        /// Created before InitializeComponent and shared with the embedded control, so the form and
        /// the control act on the same search state.
        /// </summary>
        private readonly IControladorPesquisaPedido _controlador;

        public PesquisaPedido() : base()
        {
            // The controller is created first and receives this form as its view, so it is already
            // set when the designer code runs and when the filtered constructor uses it.
            _controlador = CriadorControladorPesquisa.CrieControladorPesquisaPedido(this);
            InitializeComponent();
            // These assignments must come after InitializeComponent: the control does not exist
            // before it, and the designer code sets Controlador and Wonner to null.
            PesquisaPedidoUC.Controlador = _controlador;
            PesquisaPedidoUC.Wonner = this;
            // Return and Escape are instead handled by this form's own OnKeyUp override.
            Enter2Tab = false;
        }

        public PesquisaPedido(EFiltroPedidos filtro) : this()
        {
            // Safe only because the chained constructor has already set _controlador.
            _controlador.SomentePedidos = filtro;
        }

        /// <summary>
        /// Reaches the control through its interface, which also carries the three criterion slots;
        /// MostrarSomente and LimparConsultaPedido use the concrete field instead.
        /// </summary>
        private IPesquisaPedido_UC PesquisaPedidoUC => uctPesquisaPedidos;

        public void MostrarSomente(EFiltroPedidos situacoes, EFiltroPedidos tiposPedido)
        {
            uctPesquisaPedidos.MostrarSomente(situacoes, tiposPedido);
        }

        /// <summary>
        /// Switches from selection to reporting: the select button is hidden and the report button,
        /// hidden by default in the designer, is shown.
        /// </summary>
        public void ModoRelatorio()
        {
            btnSelecionar.Visible = false;
            btnExibirRelatorios.Visible = true;
            PesquisaPedidoUC.ModoRelatorio();
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// KeyPreview is enabled in the designer, so keys released inside child controls also reach
        /// this override.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Return moves focus forward, or backward with Shift held.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                ProcessTabKey(!e.Shift);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                ProcessTabKey(e.Shift);
            }
            else
            {
                e.Handled = false;
                base.OnKeyUp(e);
            }
        }

        /// <summary>
        /// The form closes only when the control reports a successful selection, so a false result
        /// leaves the user on the search screen.
        /// </summary>
        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            if (SelecionarPedidos())
            {
                Close();
            }
        }

        private bool SelecionarPedidos()
        {
            return PesquisaPedidoUC.SelecionarPedidos();
        }

        /// <summary>
        /// The menu opens only after a successful selection, so every report handler below works on
        /// the orders chosen at that moment. MousePosition is in screen coordinates, which is what
        /// ContextMenuStrip.Show(Point) expects.
        /// </summary>
        private void btnExibirRelatorios_Click(object sender, EventArgs e)
        {
            if (SelecionarPedidos())
            {
                mRelatorios.Show(MousePosition);
            }
        }

        /// <summary>
        /// Shares its data path with the "SEM PREÇO" handler below, and the two differ only in the
        /// boolean passed to the report. Here it is true, matching the "COM PREÇO" menu text.
        /// </summary>
        private void resumoPorFornecedorToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored only after the report call returns.
            Cursor = Cursors.WaitCursor;
            var lista = _controlador.RetornaResumoFornecedores(PesquisaPedidoUC.ObtemResultados());

            IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
            chamadorRelatorios.ExecuteRelatorioResumoFornecedor(lista, true, _controlador.CriteriosDaConsulta.CriteriosDaConsulta);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The controller groups the selected orders by brand before the report runs.
        /// </summary>
        private void resumoPorMarcaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var lista = _controlador.RetornaResumoMarcas(PesquisaPedidoUC.ObtemResultados());

            IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
            chamadorRelatorios.ExecuteRelatorioResumoPorMarca(lista, _controlador.CriteriosDaConsulta.CriteriosDaConsulta);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same supplier summary as above, with false for the version without prices.
        /// </summary>
        private void resumoPorFornecedorSEMPREÇOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var lista = _controlador.RetornaResumoFornecedores(PesquisaPedidoUC.ObtemResultados());

            IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
            chamadorRelatorios.ExecuteRelatorioResumoFornecedor(lista, false, _controlador.CriteriosDaConsulta.CriteriosDaConsulta);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Because C# evaluates arguments left to right, the selected orders are read first and the
        /// supplier-selection screen opens next, before the report runs.
        /// </summary>
        private void pedidosModeloEnvioPFornecedoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
            chamadorRelatorios.ExecuteRelatorioPedidos(PesquisaPedidoUC.ObtemResultados(), true, PermitirSelecaoFornecedor());
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same as the handler above, but passes false for the model without prices.
        /// </summary>
        private void pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
            chamadorRelatorios.ExecuteRelatorioPedidos(PesquisaPedidoUC.ObtemResultados(), false, PermitirSelecaoFornecedor());
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The orders go straight to the report without controller grouping, together with the
        /// current query criteria.
        /// </summary>
        private void relaçãoDePedidosporClientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
            chamadorRelatorios.ExecuteRelatorioPedidosPorCliente(PesquisaPedidoUC.ObtemResultados(), _controlador.CriteriosDaConsulta.CriteriosDaConsulta);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// A new selection screen is built on each call, and the controller decides whether and how
        /// to show it. The chosen supplier is passed to the orders report.
        /// </summary>
        private IFornecedor PermitirSelecaoFornecedor()
        {
            ITelaSelecaoFornecedor telaSelecaoFornecedor = new TelaSelecaoFornecedor();
            return _controlador.PermitirSelecaoFornecedor(telaSelecaoFornecedor);
        }

        /// <summary>
        /// Opens a stock report window modelessly with Show, so it stays open alongside this form.
        /// No wait cursor is set here.
        /// </summary>
        private void resumoDeEstoquePorVendedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var janelaRelatorio = new RelatorioEstoque(PesquisaPedidoUC.ObtemResultados());
            janelaRelatorio.Show();
        }

        /// <summary>
        /// The controller first turns the selected orders into collection-order data, and only that
        /// list is passed to the report.
        /// </summary>
        private void porReferenciaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var lista = _controlador.RetornaOrdensColeta(PesquisaPedidoUC.ObtemResultados());

            IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
            chamadorRelatorios.ExecuteRelatorioOrdemColeta(lista);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// This handler and the later ones follow the same pattern. Any exception is caught and
        /// discarded once the cursor is restored, so a failed report simply does not appear and the
        /// user sees no message.
        /// </summary>
        private void resumoPorFornecedorComGradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
                // Reads the criteria through ObterCriteriosDaConsulta(), whereas the earlier
                // handlers read the CriteriosDaConsulta property.
                chamadorRelatorios.ExecuteRelatorioPedidosFornecedorPorGrade(PesquisaPedidoUC.ObtemResultados(), _controlador.ObterCriteriosDaConsulta().CriteriosDaConsulta);
                Cursor = Cursors.Default;
            }
            catch (Exception)
            { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// The analytic collection-order report takes the raw selected orders rather than the
        /// controller-built list used by the "Por Referência" item.
        /// </summary>
        private void analiticoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
                chamadorRelatorios.ExecuteRelatorioOrdemColetaAnalitico(PesquisaPedidoUC.ObtemResultados(), _controlador.ObterCriteriosDaConsulta().CriteriosDaConsulta);
                Cursor = Cursors.Default;
            }
            catch (Exception)
            { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Lets the control run its start-up routine once the form has loaded.
        /// </summary>
        private void PesquisaPedido_Load(object sender, EventArgs e)
        {
            PesquisaPedidoUC.ExecutarInicialmente();
        }

        /// <summary>
        /// Runs the control's finishing routine on every close, whether it comes from selection,
        /// SelecionarPedido or the user closing the window.
        /// </summary>
        private void PesquisaPedido_FormClosing(object sender, FormClosingEventArgs e)
        {
            PesquisaPedidoUC.ExecutarFinalmente();
        }

        /// <summary>
        /// The menu item for this handler is labelled "Com Preço de Compra" (with purchase price).
        /// It is its own report call, not a flag on the other per-client reports.
        /// </summary>
        private void relatórioPedidosAnaliticoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
                chamadorRelatorios.ExecuteRelatorioPedidosClienteAnalitico(PesquisaPedidoUC.ObtemResultados(), _controlador.ObterCriteriosDaConsulta().CriteriosDaConsulta);
                Cursor = Cursors.Default;
            }
            catch (Exception)
            { Cursor = Cursors.Default; }
        }

        private void uctPesquisaPedidos_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is the "Sem Preço de Compra" (without purchase price) counterpart, and it has its
        /// own launcher method.
        /// </summary>
        private void relatorioPedidosPorClienteSemPrecoDeCompraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
                chamadorRelatorios.ExecuteRelatorioPedidosPorClienteSemCompra(PesquisaPedidoUC.ObtemResultados(), _controlador.ObterCriteriosDaConsulta().CriteriosDaConsulta);
                Cursor = Cursors.Default;
            }
            catch (Exception)
            { Cursor = Cursors.Default; }
        }

        /// <summary>
        /// Sends the selected orders and the criteria to the item-transfer report.
        /// </summary>
        private void transferenciaDeItensToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                IChamadorRelatorios chamadorRelatorios = new ChamadorRelatorios();
                chamadorRelatorios.ExecuteRelatorioTransferenciaDeItens(PesquisaPedidoUC.ObtemResultados(), _controlador.ObterCriteriosDaConsulta().CriteriosDaConsulta);
                Cursor = Cursors.Default;
            }
            catch (Exception)
            { Cursor = Cursors.Default; }
        }

        #region IPesquisaPedido

        /// <summary>
        /// The controller runs the search; the wait cursor is shown for the duration of that call.
        /// </summary>
        public void ExecutaConsulta()
        {
            Cursor = Cursors.WaitCursor;
            _controlador.PesquisaPedido();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Opens the form modally, so the caller blocks until the form closes. After that, the
        /// caller reads the chosen orders through ObtemResultado or ObtemResultados.
        /// </summary>
        public void Apresentar()
        {
            ShowDialog();
        }

        public void SetFocusGrade()
        {
            PesquisaPedidoUC.SetFocusGrade();
        }

        /// <summary>
        /// Returns the single current order from the control. ObtemResultados returns the whole
        /// selection.
        /// </summary>
        public IPedido ObtemResultado()
        {
            return PesquisaPedidoUC.ObtemResultado();
        }

        public IList<IPedido> ObtemResultados()
        {
            return PesquisaPedidoUC.ObtemResultados();
        }

        #region ICriterioPesquisaPedido Members

        /// <summary>
        /// The three criterion slots (1, 2 and 3) all delegate to the user control. PesquisaPedidoUC
        /// is typed as IPesquisaPedido_UC, which extends ICriterioPesquisaPedido, where these members
        /// belong.
        /// </summary>
        public EFiltrosPesquisa FiltroSelecionado1
        {
            get { return PesquisaPedidoUC.FiltroSelecionado1; }
            set { PesquisaPedidoUC.FiltroSelecionado1 = value; }
        }

        public string CriterioTexto1
        {
            get { return PesquisaPedidoUC.CriterioTexto1; }
            set { PesquisaPedidoUC.CriterioTexto1 = value; }
        }

        public DateTime CriterioDataInicial1
        {
            get { return PesquisaPedidoUC.CriterioDataInicial1; }
            set { PesquisaPedidoUC.CriterioDataInicial1 = value; }
        }

        public DateTime CriterioDataFinal1
        {
            get { return PesquisaPedidoUC.CriterioDataFinal1; }
            set { PesquisaPedidoUC.CriterioDataFinal1 = value; }
        }

        public SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido CriterioSituacao1
        {
            get { return PesquisaPedidoUC.CriterioSituacao1; }
            set { PesquisaPedidoUC.CriterioSituacao1 = value; }
        }

        public ETipoPedido CriterioTipoPedido1
        {
            get { return PesquisaPedidoUC.CriterioTipoPedido1; }
            set { PesquisaPedidoUC.CriterioTipoPedido1 = value; }
        }

        public EFiltrosPesquisa FiltroSelecionado2
        {
            get { return PesquisaPedidoUC.FiltroSelecionado2; }
            set { PesquisaPedidoUC.FiltroSelecionado2 = value; }
        }

        public string CriterioTexto2
        {
            get { return PesquisaPedidoUC.CriterioTexto2; }
            set { PesquisaPedidoUC.CriterioTexto2 = value; }
        }

        public DateTime CriterioDataInicial2
        {
            get { return PesquisaPedidoUC.CriterioDataInicial2; }
            set { PesquisaPedidoUC.CriterioDataInicial2 = value; }
        }

        public DateTime CriterioDataFinal2
        {
            get { return PesquisaPedidoUC.CriterioDataFinal2; }
            set { PesquisaPedidoUC.CriterioDataFinal2 = value; }
        }

        public SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido CriterioSituacao2
        {
            get { return PesquisaPedidoUC.CriterioSituacao2; }
            set { PesquisaPedidoUC.CriterioSituacao2 = value; }
        }

        public ETipoPedido CriterioTipoPedido2
        {
            get { return PesquisaPedidoUC.CriterioTipoPedido2; }
            set { PesquisaPedidoUC.CriterioTipoPedido2 = value; }
        }

        public EFiltrosPesquisa FiltroSelecionado3
        {
            get { return PesquisaPedidoUC.FiltroSelecionado3; }
            set { PesquisaPedidoUC.FiltroSelecionado3 = value; }
        }

        public string CriterioTexto3
        {
            get { return PesquisaPedidoUC.CriterioTexto3; }
            set { PesquisaPedidoUC.CriterioTexto3 = value; }
        }

        public DateTime CriterioDataInicial3
        {
            get { return PesquisaPedidoUC.CriterioDataInicial3; }
            set { PesquisaPedidoUC.CriterioDataInicial3 = value; }
        }

        public DateTime CriterioDataFinal3
        {
            get { return PesquisaPedidoUC.CriterioDataFinal3; }
            set { PesquisaPedidoUC.CriterioDataFinal3 = value; }
        }

        public SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido CriterioSituacao3
        {
            get { return PesquisaPedidoUC.CriterioSituacao3; }
            set { PesquisaPedidoUC.CriterioSituacao3 = value; }
        }

        public ETipoPedido CriterioTipoPedido3
        {
            get { return PesquisaPedidoUC.CriterioTipoPedido3; }
            set { PesquisaPedidoUC.CriterioTipoPedido3 = value; }
        }

        #endregion

        /// <summary>
        /// Closing the form ends the modal loop started by Apresentar.
        /// </summary>
        public void SelecionarPedido()
        {
            Close();
        }

        public void PreencherSituacoes()
        {
            PesquisaPedidoUC.PreencherSituacoes();
        }

        /// <summary>
        /// The select button's visibility follows the flag. The window is maximized only when the
        /// mode is turned on and is not restored when it is turned off.
        /// </summary>
        public void ModoSelecaoMultipla(bool ativar)
        {
            btnSelecionar.Visible = ativar;
            PesquisaPedidoUC.ModoSelecaoMultipla(ativar);
            if (ativar) WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Passed straight through to the control; the designer code sets it to the pedido
        /// representation interface type.
        /// </summary>
        public object FonteDados
        {
            get { return PesquisaPedidoUC.FonteDados; }
            set
            {
                PesquisaPedidoUC.FonteDados = value;
            }
        }

        /// <summary>
        /// Text of the status-bar label, which the designer code sets to "Pronto.".
        /// </summary>
        public string BarraStatus
        {
            get { return lblBarraStatus.Text; }
            set { lblBarraStatus.Text = value; }
        }

        /// <summary>
        /// Criteria of the last query, keyed by filter, as provided by the controller.
        /// </summary>
        public IDictionary<EFiltrosPesquisa, ValoresPesquisa> ObtenhaCriteriosDaConsulta()
        {
            return _controlador.ObterCriteriosDaConsulta().CriteriosDaConsulta;
        }

        #endregion

        /// <summary>
        /// Calls the concrete control directly rather than going through the IPesquisaPedido_UC
        /// interface.
        /// </summary>
        public void LimparConsultaPedido()
        {
            uctPesquisaPedidos.LimparConsultaPedido();
        }
    }
}
