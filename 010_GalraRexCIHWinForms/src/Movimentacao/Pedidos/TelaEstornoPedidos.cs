/*
 * Runs a three-step modal flow for the estorno of orders inside one TabControl, and keeps only the
 * current step's page in that control. Step one embeds the order search control. Its Próximo
 * button reads the selected IPedido list, asks the estorno controller which of those orders have
 * estornable items, and binds the resulting dtoPedidoEstorno rows to bdsPedidosSelecionados so the
 * user can tick Estornar. Step three rebinds only the ticked rows and loads the titles of the
 * current row through the same controller. Confirmar passes the ticked rows to Estornar and
 * returns to step one. Most search-screen members are forwarded to the embedded control.
 */
namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using GalraRex.Controle.Criadores;
    using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
    using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
    using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;
    using GalraRex.PrototipoCriador.Uteis.Valorados;

    using DradaRix.PrototipoCriador.Uteis.Enumeradores;

    using JalteTia.Apresentacao.Gerenciadores;
    using JalteTia.Apresentacao.Interfaces;
    using JalteTia.Apresentacao.Win;
    using JalteTia.Apresentacao.Win.Controles;
    using JalteTia.Enumeradores.Apresentacao;

    using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

    /// <summary>
    /// Classe TelaEstornoPedidos 
    /// </summary>
    public class TelaEstornoPedidos : FormBaseWin, ITelaEstornoPedidos, IPesquisaPedido
    {
        /// <summary>
        /// O _controlador
        /// </summary>
        private readonly IControladorTelaEstornoPedido _controlador = null;

        /// <summary>
        /// O _controlador pesquisa
        /// </summary>
        private readonly IControladorPesquisaPedido _controladorPesquisa;

        /// <summary>
        /// O components
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// O pnl selecao pedidos
        /// </summary>
        private TableLayoutPanel pnlSelecaoPedidos;

        /// <summary>
        /// O tab estorno pedidos
        /// </summary>
        private TabControl tabEstornoPedidos;

        /// <summary>
        /// O tab page1
        /// </summary>
        private TabPage tabPage1;

        /// <summary>
        /// O tab page2
        /// </summary>
        private TabPage tabPage2;

        /// <summary>
        /// O tab page3
        /// </summary>
        private TabPage tabPage3;

        /// <summary>
        /// O pnl manutecao financeiro
        /// </summary>
        private TableLayoutPanel pnlManutecaoFinanceiro;

        /// <summary>
        /// O pnl estorno pedidos
        /// </summary>
        private TableLayoutPanel pnlEstornoPedidos;

        /// <summary>
        /// O uct pesquisa pedido uc
        /// </summary>
        private PesquisaPedido_UC uctPesquisaPedidoUC;

        /// <summary>
        /// O btn Proximo estorno
        /// </summary>
        private SbSimpleButton btnProximoEstorno;

        /// <summary>
        /// O btn Anterior estorno
        /// </summary>
        private SbSimpleButton btnAnteriorEstorno;

        /// <summary>
        /// O btn manut financ
        /// </summary>
        private SbSimpleButton btnManutFinanc;

        /// <summary>
        /// O btn confimar estorno
        /// </summary>
        private SbSimpleButton btnConfimarEstorno;

        /// <summary>
        /// O btn proximo selecionar
        /// </summary>
        private SbSimpleButton btnProximoSelecionar;

        /// <summary>
        /// O grd pedidos estorno
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdPedidosEstorno;

        /// <summary>
        /// O grid view1
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        /// <summary>
        /// O grid view2
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;

        /// <summary>
        /// The BDS pedidos selecionados
        /// </summary>
        private BindingSource bdsPedidosSelecionados;

        /// <summary>
        /// The col estornar
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colEstornar;

        /// <summary>
        /// The col numero
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colNumero;

        /// <summary>
        /// The col identificador
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colIdentificador;

        /// <summary>
        /// The grd titulos pedidos
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdTitulosPedidos;

        /// <summary>
        /// The grid view3
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;

        /// <summary>
        /// The BDS pedidos estorno
        /// </summary>
        private BindingSource bdsPedidosEstorno;

        /// <summary>
        /// The col ordem coleta
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colOrdemColeta;

        /// <summary>
        /// The grid control1
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1;

        /// <summary>
        /// The grid view4
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;

        /// <summary>
        /// The col situacao pedido
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colSituacaoPedido;

        /// <summary>
        /// The col tipo pedido
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colTipoPedido;

        /// <summary>
        /// The col numero1
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colNumero1;

        /// <summary>
        /// The col identificador1
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colIdentificador1;

        /// <summary>
        /// The col ordem coleta1
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colOrdemColeta1;

        /// <summary>
        /// The col situacao
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colSituacao;

        /// <summary>
        /// The col tipo
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colTipo;

        /// <summary>
        /// The BDS titulos pedido
        /// </summary>
        private BindingSource bdsTitulosPedido;

        /// <summary>
        /// The col numero duplicata
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colNumeroDuplicata;

        /// <summary>
        /// The col data emissao
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDataEmissao;

        /// <summary>
        /// The col data vencimento
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDataVencimento;

        /// <summary>
        /// The col status
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;

        /// <summary>
        /// The col banco
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colBanco;

        /// <summary>
        /// The col agencia
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colAgencia;

        /// <summary>
        /// The col conta corrente
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colContaCorrente;

        /// <summary>
        /// The col numero nota fiscal
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colNumeroNotaFiscal;

        /// <summary>
        /// Caption in row 0 of the step-three panel, above the grid of ticked orders that is bound
        /// to bdsPedidosEstorno.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Caption in row 2 of the step-three panel, above the titles grid that is fed by
        /// bdsTitulosPedido.
        /// </summary>
        private Label label2;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelaEstornoPedidos"/> class.
        /// </summary>
        public TelaEstornoPedidos()
        {
            // Both controllers are created from this form before InitializeComponent runs, so no
            // designer-created control exists yet at this point. The readonly fields can only be
            // assigned here or in their initialisers.
            this._controlador = CriadorControladorTela.CrieTelaEstornoPedido(this);
            // The search controller is kept in its own field because two things use it: the
            // embedded search control, which receives it below, and MostrarSomente, which writes
            // to it directly.
            this._controladorPesquisa = CriadorControladorPesquisa.CrieControladorPesquisaPedido(this);

            // Creates uctPesquisaPedidoUC, the three tab pages and the three binding sources. It
            // also sets the control's Controlador and Wonner to null and every criterion to an
            // empty default.
            this.InitializeComponent();

            // Must come after InitializeComponent. Before that call the control does not exist,
            // and the designer code would overwrite these values with null.
            this.PesquisaPedidoUC.Controlador = this._controladorPesquisa;
            // Points Wonner at this form, replacing the null value the designer code assigned.
            this.PesquisaPedidoUC.Wonner = this;

            // Removes tabs two and three, so the form opens on order selection with a single tab
            // header.
            this.ApresentarPainelSelecao();

            // Passing true switches the search control to multiple selection and also maximises
            // this window, as ModoSelecaoMultipla does.
            this.ModoSelecaoMultipla(true);
        }

        #region Propriedades
        /// <summary>
        /// Obtém PesquisaPedidoUC
        /// </summary>
        public IPesquisaPedido_UC PesquisaPedidoUC
        {
            // Exposes the concrete search control through its interface. The criterion properties
            // below read this value as ICriterioPesquisaPedido.
            get { return this.uctPesquisaPedidoUC; }
        }

        #endregion Propriedades

        #region Métodos Públicos

        /// <summary>
        /// Executa a consulta
        /// </summary>
        public void ExecutaConsulta()
        {
            this.Cursor = Cursors.WaitCursor;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Apresenta
        /// </summary>
        public void Apresentar()
        {
            // ShowDialog blocks the caller until the form closes, for example through
            // SelecionarPedido. The caller's next statement runs only after that.
            this.ShowDialog();
        }

        /// <summary>
        /// Sets the focus grade
        /// </summary>
        public void SetFocusGrade()
        {
            // Passed unchanged to the embedded search control.
            this.PesquisaPedidoUC.SetFocusGrade();
        }

        /// <summary>
        /// Obtem o resultado.
        /// </summary>
        /// <returns>O(a) IPedido.</returns>
        public IPedido ObtemResultado()
        {
            // The single result and the list of results both come from the search control, not
            // from the dtoPedidoEstorno lists bound on steps two and three.
            return this.PesquisaPedidoUC.ObtemResultado();
        }

        /// <summary>
        /// Obtem os resultados.
        /// </summary>
        /// <returns>O(a) IList{IPedido}.</returns>
        public IList<IPedido> ObtemResultados()
        {
            return this.PesquisaPedidoUC.ObtemResultados();
        }

        /// <summary>
        /// Seleciona o pedido
        /// </summary>
        public void SelecionarPedido()
        {
            // Closing the form ends the ShowDialog started in Apresentar and returns control to
            // the code that called it.
            this.Close();
        }

        /// <summary>
        /// Preenches the situacoes
        /// </summary>
        public void PreencherSituacoes()
        {
            // Filling the situation choices is left entirely to the search control.
            this.PesquisaPedidoUC.PreencherSituacoes();
        }

        /// <summary>
        /// Modoes the selecao multipla
        /// </summary>
        /// <param name="ativar">if set to <c>true</c> [ativar].</param>
        public void ModoSelecaoMultipla(bool ativar)
        {
            // The flag reaches the search control whether it is true or false.
            this.PesquisaPedidoUC.ModoSelecaoMultipla(ativar);

            // Only true changes the window. False leaves WindowState as it already is and does not
            // restore a maximised form.
            if (ativar)
            {
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Obtém ou define FonteDados
        /// </summary>
        public object FonteDados
        {
            // Both accessors go straight to the search control, so this form keeps no copy. The
            // designer code seeds the control's value with the type
            // IRepresentacaoPedidoNaPesquisaPedido.
            set
            {
                this.PesquisaPedidoUC.FonteDados = value;
            }

            get
            {
                return this.PesquisaPedidoUC.FonteDados;
            }
        }

        /// <summary>
        /// Obtém ou define BarraStatus
        /// </summary>
        public string BarraStatus
        {
            set { }
            get { return string.Empty; }
        }

        /// <summary>
        /// Mostrars the somente
        /// </summary>
        /// <param name="situacoes">The situacoes.</param>
        /// <param name="tipoPedido">The tipo pedido.</param>
        public void MostrarSomente(EFiltroPedidos situacoes, EFiltroPedidos tipoPedido)
        {
            // The situation filter is stored on the search controller, which the embedded control
            // was given in the constructor.
            this._controladorPesquisa.SomentePedidos = situacoes;
        }

        /// <summary>
        /// Obtens the criterios da consulta
        /// </summary>
        /// <returns>The <see cref="IDictionary{EFiltrosPesquisa, ValoresPesquisa}"/></returns>
        public IDictionary<EFiltrosPesquisa, ValoresPesquisa> ObtenhaCriteriosDaConsulta()
        {
            return null;
        }

        /// <summary>
        /// Limpars the consulta pedido
        /// </summary>
        public void LimparConsultaPedido()
        {
            // Uses the concrete field directly. This is the same object that PesquisaPedidoUC
            // returns through its interface.
            this.uctPesquisaPedidoUC.LimparConsultaPedido();
        }

        #endregion

        /// <summary>
        /// Obtém ou define FiltroSelecionado1
        /// </summary>
        public EFiltrosPesquisa FiltroSelecionado1 
        {
            get
            {
                // The search control is read as ICriterioPesquisaPedido, which IPesquisaPedido_UC
                // extends. Every criterion property below reads it the same way.
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.FiltroSelecionado1;
            }
            // Writes go straight to the control, so the form holds no criterion values of its own.
            // Every setter below behaves the same way.
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.FiltroSelecionado1 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioTexto1
        /// </summary>
        public string CriterioTexto1 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioTexto1;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioTexto1 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioDataInicial1
        /// </summary>
        public DateTime CriterioDataInicial1 
        {
            // InitializeComponent sets each date criterion to new DateTime(0L), which is
            // DateTime.MinValue, and this getter returns whatever the control currently holds.
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioDataInicial1;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioDataInicial1 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioDataFinal1
        /// </summary>
        public DateTime CriterioDataFinal1 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioDataFinal1;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioDataFinal1 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioSituacao1
        /// </summary>
        public ESituacaoPedido CriterioSituacao1
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioSituacao1;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioSituacao1 = value;
            }

        }

        /// <summary>
        /// Obtém ou define CriterioTipoPedido1
        /// </summary>
        public ETipoPedido CriterioTipoPedido1 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioTipoPedido1;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioTipoPedido1 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define FiltroSelecionado2
        /// </summary>
        public EFiltrosPesquisa FiltroSelecionado2 
        {
            // The properties ending in 2 repeat the pattern of those ending in 1 for the second
            // set of criteria on the same control.
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.FiltroSelecionado2;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.FiltroSelecionado2 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioTexto2
        /// </summary>
        public string CriterioTexto2 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioTexto2;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioTexto2 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioDataInicial2
        /// </summary>
        public DateTime CriterioDataInicial2 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioDataInicial2;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioDataInicial2 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioDataFinal2
        /// </summary>
        public DateTime CriterioDataFinal2 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioDataFinal2;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioDataFinal2 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioSituacao2
        /// </summary>
        public ESituacaoPedido CriterioSituacao2
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioSituacao2;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioSituacao2 = value;
            }

        }

        /// <summary>
        /// Obtém ou define CriterioTipoPedido2
        /// </summary>
        public ETipoPedido CriterioTipoPedido2 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioTipoPedido2;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioTipoPedido2 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define FiltroSelecionado3
        /// </summary>
        public EFiltrosPesquisa FiltroSelecionado3 
        {
            // The properties ending in 3 repeat the same pattern for the third set of criteria,
            // again reading and writing the control through ICriterioPesquisaPedido.
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.FiltroSelecionado3;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.FiltroSelecionado3 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioTexto3
        /// </summary>
        public string CriterioTexto3 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioTexto3;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioTexto3 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioDataInicial3
        /// </summary>
        public DateTime CriterioDataInicial3 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioDataInicial3;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioDataInicial3 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioDataFinal3
        /// </summary>
        public DateTime CriterioDataFinal3 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioDataFinal3;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioDataFinal3 = value;
            }
        
        }

        /// <summary>
        /// Obtém ou define CriterioSituacao3
        /// </summary>
        public ESituacaoPedido CriterioSituacao3
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioSituacao3;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioSituacao3 = value;
            }

        }

        /// <summary>
        /// Obtém ou define CriterioTipoPedido3
        /// </summary>
        public ETipoPedido CriterioTipoPedido3 
        {
            get
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                return criterio.CriterioTipoPedido3;
            }
            set
            {
                ICriterioPesquisaPedido criterio = this.PesquisaPedidoUC;
                criterio.CriterioTipoPedido3 = value;
            }
        
        }

        /// <summary>
        /// Handles the Click event of the btnProximoSelecionar control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnProximoSelecionar_Click(object sender, EventArgs e)
        {
            // Próximo on step one runs both checks in ApresentarPainelEstorno. If either check
            // fails, a warning is shown and the form stays on step one.
            this.ApresentarPainelEstorno();
        }

        /// <summary>
        /// Handles the Click event of the btnManutFinanc control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnManutFinanc_Click(object sender, EventArgs e)
        {
            // Although its caption is Anterior, this button on step three goes back to step two by
            // rerunning ApresentarPainelEstorno. The step-two list is therefore rebuilt from the
            // current search selection through ObtenhaSituacaoPedidos, and the controller's new
            // result replaces the list that was bound before.
            this.ApresentarPainelEstorno();
        }

        /// <summary>
        /// Handles the Click event of the btnAnteriorEstorno control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnAnteriorEstorno_Click(object sender, EventArgs e)
        {
            // Anterior on step two returns to selection without touching bdsPedidosSelecionados.
            // Its list stays bound until the next successful Próximo replaces it.
            this.ApresentarPainelSelecao();
        }

        /// <summary>
        /// Handles the Click event of the btnProximoEstorno control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnProximoEstorno_Click(object sender, EventArgs e)
        {
            // Moves from step two to step three. The ticked rows are filtered at the moment of the
            // click.
            this.ApresentarPainelManutecaoFinanceiro();
        }

        /// <summary>
        /// Handles the Click event of the btnConfimarEstorno control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnConfimarEstorno_Click(object sender, EventArgs e)
        {
            // The rows are filtered again here from bdsPedidosSelecionados, not read from
            // bdsPedidosEstorno, so the controller receives the step-two ticks as they stand at
            // this click. If no row is ticked, the controller receives an empty list.
            this._controlador.Estornar(this.ObtenhaPedidosMarcados());

            // After Estornar returns, the flow goes back to step one. The search control's results
            // and the step-two list are not cleared here.
            this.ApresentarPainelSelecao();
        }

        /// <summary>
        /// Apresentars the painel selecao
        /// </summary>
        private void ApresentarPainelSelecao()
        {
            // Clearing TabPages only detaches the pages from the control. The page objects survive
            // in their fields and are added back one at a time, so the user can move between steps
            // only with the buttons.
            this.tabEstornoPedidos.TabPages.Clear();
            this.tabEstornoPedidos.TabPages.Add(this.tabPage1);
            this.tabEstornoPedidos.SelectTab(this.tabPage1);
        }

        /// <summary>
        /// Apresentars the painel estorno
        /// </summary>
        private void ApresentarPainelEstorno()
        {
            this.uctPesquisaPedidoUC.SelecionarPedidos();

            // Reads the IPedido list from the search control after SelecionarPedidos has run on
            // it. A null result and an empty result are treated the same way.
            IList<IPedido> pedidosSelecionados = this.uctPesquisaPedidoUC.ObtemResultados();

            // Example: if the user searches but ticks nothing and ObtemResultados returns zero
            // items, the warning is published and the method returns before any tab change, so
            // step one stays visible.
            if ((pedidosSelecionados == null) || (pedidosSelecionados.Count == 0))
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem(
                    "Pedidos não selecionados!",
                    "Favor pesquisar e selecionar os pedidos antes de prosseguir.",
                    EnumeradorTipoMensagem.ADVERTENCIA);
                return;
            }

            // The controller builds the dtoPedidoEstorno rows from the selected orders. An empty
            // result gets its own warning below and also leaves the form on step one.
            IList<dtoPedidoEstorno> pedidosSelecionadosEstorno = this._controlador.ObtenhaSituacaoPedidos(pedidosSelecionados);

            if (!pedidosSelecionadosEstorno.Any())
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem(
                    "Pedidos selecionados não têm itens estornáveis!",
                    "Dentro do conjunto de pedidos selecionados \r\n não possui nenhum item que seja estornável.",
                    EnumeradorTipoMensagem.ADVERTENCIA);
                return;
            }

            // Performs the same page swap as ApresentarPainelSelecao. It is reached only after
            // both checks pass.
            this.tabEstornoPedidos.TabPages.Clear();
            this.tabEstornoPedidos.TabPages.Add(this.tabPage2);
            this.tabEstornoPedidos.SelectTab(this.tabPage2);

            // From here on, DataSource holds this list, which ObtenhaPedidosMarcados later casts
            // back. Before the first successful pass it holds only the dtoPedidoEstorno type
            // assigned in InitializeComponent.
            this.bdsPedidosSelecionados.DataSource = pedidosSelecionadosEstorno;
        }

        /// <summary>
        /// Apresentars the painel manutecao financeiro
        /// </summary>
        private void ApresentarPainelManutecaoFinanceiro()
        {
            // Leaves only step three attached to the tab control and selects it.
            this.tabEstornoPedidos.TabPages.Clear();
            this.tabEstornoPedidos.TabPages.Add(this.tabPage3);
            this.tabEstornoPedidos.SelectTab(this.tabPage3);

            // Binds a new filtered list, so the upper grid shows only the ticked rows and the
            // step-two list object is not shared with it. The CurrentChanged handler wired in
            // InitializeComponent loads the titles whenever the current row of this binding source
            // changes.
            this.bdsPedidosEstorno.DataSource = this.ObtenhaPedidosMarcados();
        }

        /// <summary>
        /// Obtens the pedidos marcados
        /// </summary>
        /// <returns>The <see cref="IList{dtoPedidoEstorno}"/></returns>
        private IList<dtoPedidoEstorno> ObtenhaPedidosMarcados()
        {
            // Precondition: DataSource must already hold the list assigned in
            // ApresentarPainelEstorno. Every caller is reachable only from step two or step three,
            // and those pages are shown only after that assignment.
            IList<dtoPedidoEstorno> pedidosSelecionadosEstorno = (IList<dtoPedidoEstorno>)this.bdsPedidosSelecionados.DataSource;

            // Keeps the rows whose Estornar equals true; Estornar is the one column left editable
            // in the step-two grid. ToList builds a new list, so the bound list is left intact.
            // Example: four rows marked true, false, true, false give a two-row list in the same
            // order.
            return pedidosSelecionadosEstorno.Where(item => item.Estornar == true).ToList();
        }

        /// <summary>
        /// Mostrars the apenas pedidos faturaveis
        /// </summary>
        /// <param name="mostrar">The mostrar.</param>
        public void MostrarApenasPedidosFaturaveis(bool mostrar)
        {
            // Esta tela não trabalha com esta regra 
        }

        /// <summary>
        /// Mostrars the apenas pedidos venda
        /// </summary>
        /// <param name="mostrar">The mostrar.</param>
        public void MostrarApenasPedidosVenda(bool mostrar)
        {
            // Esta tela não trabalha com esta regra 
        }

        /// <summary>
        /// Handles the CurrentChanged event of the bdsPedidosEstorno control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void bdsPedidosEstorno_CurrentChanged(object sender, EventArgs e)
        {
            // With no current row, for example when nothing was ticked and the step-three list is
            // empty, the handler returns and bdsTitulosPedido keeps whatever it last held.
            if (this.bdsPedidosEstorno.Current == null)
            {
                return;
            }

            // Sends the current row's Pedido to the controller and binds the result to the lower
            // grid, whose binding source InitializeComponent set up with the IConta type. The cast
            // relies on this list holding dtoPedidoEstorno items, which is what
            // ObtenhaPedidosMarcados returns.
            this.bdsTitulosPedido.DataSource = this._controlador.ObtenhaTitulosPedido(((dtoPedidoEstorno)this.bdsPedidosEstorno.Current).Pedido);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the three BindingSource objects that were created with it in
            // InitializeComponent. They are released only when disposing is true, which means an
            // explicit Dispose and not a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs in both cases so that the base form can release its own resources.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaEstornoPedidos));
            this.pnlSelecaoPedidos = new System.Windows.Forms.TableLayoutPanel();
            this.uctPesquisaPedidoUC = new GalraRex.CIH_WinForms.Movimentacao.Pedidos.PesquisaPedido_UC();
            this.btnProximoSelecionar = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.tabEstornoPedidos = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlEstornoPedidos = new System.Windows.Forms.TableLayoutPanel();
            this.btnProximoEstorno = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.btnAnteriorEstorno = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.grdPedidosEstorno = new DevExpress.XtraGrid.GridControl();
            this.bdsPedidosSelecionados = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEstornar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrdemColeta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdentificador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSituacaoPedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipoPedido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlManutecaoFinanceiro = new System.Windows.Forms.TableLayoutPanel();
            this.grdTitulosPedidos = new DevExpress.XtraGrid.GridControl();
            this.bdsPedidosEstorno = new System.Windows.Forms.BindingSource(this.components);
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNumero1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdentificador1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrdemColeta1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSituacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bdsTitulosPedido = new System.Windows.Forms.BindingSource(this.components);
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNumeroDuplicata = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataEmissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataVencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBanco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContaCorrente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroNotaFiscal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnManutFinanc = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.btnConfimarEstorno = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlSelecaoPedidos.SuspendLayout();
            this.tabEstornoPedidos.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlEstornoPedidos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPedidosEstorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPedidosSelecionados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.pnlManutecaoFinanceiro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTitulosPedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPedidosEstorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTitulosPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSelecaoPedidos
            // 
            this.pnlSelecaoPedidos.ColumnCount = 1;
            this.pnlSelecaoPedidos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlSelecaoPedidos.Controls.Add(this.uctPesquisaPedidoUC, 0, 0);
            this.pnlSelecaoPedidos.Controls.Add(this.btnProximoSelecionar, 0, 1);
            this.pnlSelecaoPedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelecaoPedidos.Location = new System.Drawing.Point(3, 3);
            this.pnlSelecaoPedidos.Name = "pnlSelecaoPedidos";
            this.pnlSelecaoPedidos.RowCount = 2;
            this.pnlSelecaoPedidos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 93.28704F));
            this.pnlSelecaoPedidos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.712963F));
            this.pnlSelecaoPedidos.Size = new System.Drawing.Size(828, 441);
            this.pnlSelecaoPedidos.TabIndex = 1;
            // 
            // uctPesquisaPedidoUC
            // 
            this.uctPesquisaPedidoUC.Controlador = null;
            this.uctPesquisaPedidoUC.CriterioDataFinal1 = new System.DateTime(0L);
            this.uctPesquisaPedidoUC.CriterioDataFinal2 = new System.DateTime(0L);
            this.uctPesquisaPedidoUC.CriterioDataFinal3 = new System.DateTime(0L);
            this.uctPesquisaPedidoUC.CriterioDataInicial1 = new System.DateTime(0L);
            this.uctPesquisaPedidoUC.CriterioDataInicial2 = new System.DateTime(0L);
            this.uctPesquisaPedidoUC.CriterioDataInicial3 = new System.DateTime(0L);
            this.uctPesquisaPedidoUC.CriterioSituacao1 = null;
            this.uctPesquisaPedidoUC.CriterioSituacao2 = null;
            this.uctPesquisaPedidoUC.CriterioSituacao3 = null;
            this.uctPesquisaPedidoUC.CriterioTexto1 = "";
            this.uctPesquisaPedidoUC.CriterioTexto2 = "";
            this.uctPesquisaPedidoUC.CriterioTexto3 = "";
            this.uctPesquisaPedidoUC.CriterioTipoPedido1 = null;
            this.uctPesquisaPedidoUC.CriterioTipoPedido2 = null;
            this.uctPesquisaPedidoUC.CriterioTipoPedido3 = null;
            this.uctPesquisaPedidoUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctPesquisaPedidoUC.FiltroSelecionado1 = null;
            this.uctPesquisaPedidoUC.FiltroSelecionado2 = null;
            this.uctPesquisaPedidoUC.FiltroSelecionado3 = null;
            this.uctPesquisaPedidoUC.FonteDados = typeof(GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.IRepresentacaoPedidoNaPesquisaPedido);
            this.uctPesquisaPedidoUC.Location = new System.Drawing.Point(3, 3);
            this.uctPesquisaPedidoUC.MinimumSize = new System.Drawing.Size(700, 400);
            this.uctPesquisaPedidoUC.Name = "uctPesquisaPedidoUC";
            this.uctPesquisaPedidoUC.Size = new System.Drawing.Size(822, 405);
            this.uctPesquisaPedidoUC.TabIndex = 2;
            this.uctPesquisaPedidoUC.Wonner = null;
            // 
            // btnProximoSelecionar
            // 
            this.btnProximoSelecionar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnProximoSelecionar.ID = "35056220";
            this.btnProximoSelecionar.Limpavel = false;
            this.btnProximoSelecionar.Location = new System.Drawing.Point(726, 414);
            this.btnProximoSelecionar.Marcado = false;
            this.btnProximoSelecionar.Name = "btnProximoSelecionar";
            this.btnProximoSelecionar.Nome = "btnProximoSelecionar";
            this.btnProximoSelecionar.Sabre.IndiceGlobalizacao = "38";
            this.btnProximoSelecionar.Size = new System.Drawing.Size(99, 23);
            this.btnProximoSelecionar.TabIndex = 3;
            this.btnProximoSelecionar.Text = "Próximo";
            this.btnProximoSelecionar.UseVisualStyleBackColor = true;
            this.btnProximoSelecionar.Valor = "Próximo";
            this.btnProximoSelecionar.ValorInteiro = 0;
            this.btnProximoSelecionar.ValorObjeto = "Próximo";
            this.btnProximoSelecionar.Click += new System.EventHandler(this.btnProximoSelecionar_Click);
            // 
            // tabEstornoPedidos
            // 
            this.tabEstornoPedidos.Controls.Add(this.tabPage1);
            this.tabEstornoPedidos.Controls.Add(this.tabPage2);
            this.tabEstornoPedidos.Controls.Add(this.tabPage3);
            this.tabEstornoPedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEstornoPedidos.Location = new System.Drawing.Point(0, 0);
            this.tabEstornoPedidos.Name = "tabEstornoPedidos";
            this.tabEstornoPedidos.SelectedIndex = 0;
            this.tabEstornoPedidos.Size = new System.Drawing.Size(842, 473);
            this.tabEstornoPedidos.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlSelecaoPedidos);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(834, 447);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Seleção de Pedidos";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlEstornoPedidos);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(834, 447);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Estorno dos Pedidos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlEstornoPedidos
            // 
            this.pnlEstornoPedidos.ColumnCount = 3;
            this.pnlEstornoPedidos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.02899F));
            this.pnlEstornoPedidos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.97101F));
            this.pnlEstornoPedidos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 159F));
            this.pnlEstornoPedidos.Controls.Add(this.btnProximoEstorno, 2, 1);
            this.pnlEstornoPedidos.Controls.Add(this.btnAnteriorEstorno, 0, 1);
            this.pnlEstornoPedidos.Controls.Add(this.grdPedidosEstorno, 0, 0);
            this.pnlEstornoPedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEstornoPedidos.Location = new System.Drawing.Point(3, 3);
            this.pnlEstornoPedidos.Name = "pnlEstornoPedidos";
            this.pnlEstornoPedidos.RowCount = 2;
            this.pnlEstornoPedidos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlEstornoPedidos.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlEstornoPedidos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pnlEstornoPedidos.Size = new System.Drawing.Size(828, 441);
            this.pnlEstornoPedidos.TabIndex = 0;
            // 
            // btnProximoEstorno
            // 
            this.btnProximoEstorno.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnProximoEstorno.ID = "8804540";
            this.btnProximoEstorno.Limpavel = false;
            this.btnProximoEstorno.Location = new System.Drawing.Point(723, 412);
            this.btnProximoEstorno.Marcado = false;
            this.btnProximoEstorno.Name = "btnProximoEstorno";
            this.btnProximoEstorno.Nome = "btnProximoEstorno";
            this.btnProximoEstorno.Sabre.IndiceGlobalizacao = "38";
            this.btnProximoEstorno.Size = new System.Drawing.Size(102, 26);
            this.btnProximoEstorno.TabIndex = 1;
            this.btnProximoEstorno.Text = "Próximo";
            this.btnProximoEstorno.UseVisualStyleBackColor = true;
            this.btnProximoEstorno.Valor = "Próximo";
            this.btnProximoEstorno.ValorInteiro = 0;
            this.btnProximoEstorno.ValorObjeto = "Próximo";
            this.btnProximoEstorno.Click += new System.EventHandler(this.btnProximoEstorno_Click);
            // 
            // btnAnteriorEstorno
            // 
            this.btnAnteriorEstorno.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAnteriorEstorno.ID = "6598195";
            this.btnAnteriorEstorno.Limpavel = false;
            this.btnAnteriorEstorno.Location = new System.Drawing.Point(3, 413);
            this.btnAnteriorEstorno.Marcado = false;
            this.btnAnteriorEstorno.Name = "btnAnteriorEstorno";
            this.btnAnteriorEstorno.Nome = "btnAnteriorEstorno";
            this.btnAnteriorEstorno.Sabre.IndiceGlobalizacao = "37";
            this.btnAnteriorEstorno.Size = new System.Drawing.Size(102, 23);
            this.btnAnteriorEstorno.TabIndex = 2;
            this.btnAnteriorEstorno.Text = "Anterior";
            this.btnAnteriorEstorno.UseVisualStyleBackColor = true;
            this.btnAnteriorEstorno.Valor = "Anterior";
            this.btnAnteriorEstorno.ValorInteiro = 0;
            this.btnAnteriorEstorno.ValorObjeto = "Anterior";
            this.btnAnteriorEstorno.Click += new System.EventHandler(this.btnAnteriorEstorno_Click);
            // 
            // grdPedidosEstorno
            // 
            this.pnlEstornoPedidos.SetColumnSpan(this.grdPedidosEstorno, 3);
            this.grdPedidosEstorno.DataSource = this.bdsPedidosSelecionados;
            this.grdPedidosEstorno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPedidosEstorno.Location = new System.Drawing.Point(3, 3);
            this.grdPedidosEstorno.LookAndFeel.SkinName = "Blue";
            this.grdPedidosEstorno.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdPedidosEstorno.MainView = this.gridView1;
            this.grdPedidosEstorno.Name = "grdPedidosEstorno";
            this.grdPedidosEstorno.Size = new System.Drawing.Size(822, 403);
            this.grdPedidosEstorno.TabIndex = 3;
            this.grdPedidosEstorno.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // bdsPedidosSelecionados
            // 
            this.bdsPedidosSelecionados.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao.dtoPedidoEstorno);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEstornar,
            this.colNumero,
            this.colOrdemColeta,
            this.colIdentificador,
            this.colSituacaoPedido,
            this.colTipoPedido});
            this.gridView1.GridControl = this.grdPedidosEstorno;
            this.gridView1.GroupPanelText = "Para agrupar por uma coluna, arraste o cabeçalho da coluna até aqui.";
            this.gridView1.Name = "gridView1";
            // 
            // colEstornar
            // 
            this.colEstornar.Caption = "Estornar";
            this.colEstornar.FieldName = "Estornar";
            this.colEstornar.Name = "colEstornar";
            this.colEstornar.Visible = true;
            this.colEstornar.VisibleIndex = 0;
            // 
            // colNumero
            // 
            this.colNumero.Caption = "Numero";
            this.colNumero.FieldName = "Numero";
            this.colNumero.Name = "colNumero";
            this.colNumero.OptionsColumn.AllowEdit = false;
            this.colNumero.Visible = true;
            this.colNumero.VisibleIndex = 2;
            this.colNumero.Width = 103;
            // 
            // colOrdemColeta
            // 
            this.colOrdemColeta.Caption = "OrdemColeta";
            this.colOrdemColeta.FieldName = "OrdemColeta";
            this.colOrdemColeta.Name = "colOrdemColeta";
            this.colOrdemColeta.OptionsColumn.AllowEdit = false;
            this.colOrdemColeta.Visible = true;
            this.colOrdemColeta.VisibleIndex = 3;
            this.colOrdemColeta.Width = 130;
            // 
            // colIdentificador
            // 
            this.colIdentificador.Caption = "Identificador";
            this.colIdentificador.FieldName = "Identificador";
            this.colIdentificador.Name = "colIdentificador";
            this.colIdentificador.OptionsColumn.AllowEdit = false;
            this.colIdentificador.Visible = true;
            this.colIdentificador.VisibleIndex = 1;
            this.colIdentificador.Width = 85;
            // 
            // colSituacaoPedido
            // 
            this.colSituacaoPedido.Caption = "Situação Pedido";
            this.colSituacaoPedido.FieldName = "Situacao";
            this.colSituacaoPedido.Name = "colSituacaoPedido";
            this.colSituacaoPedido.OptionsColumn.AllowEdit = false;
            this.colSituacaoPedido.Visible = true;
            this.colSituacaoPedido.VisibleIndex = 4;
            this.colSituacaoPedido.Width = 196;
            // 
            // colTipoPedido
            // 
            this.colTipoPedido.Caption = "Tipo Pedido";
            this.colTipoPedido.FieldName = "Tipo";
            this.colTipoPedido.Name = "colTipoPedido";
            this.colTipoPedido.OptionsColumn.AllowEdit = false;
            this.colTipoPedido.Visible = true;
            this.colTipoPedido.VisibleIndex = 5;
            this.colTipoPedido.Width = 212;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdPedidosEstorno;
            this.gridView2.Name = "gridView2";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pnlManutecaoFinanceiro);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(834, 447);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Manutenção do Financeiro";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pnlManutecaoFinanceiro
            // 
            this.pnlManutecaoFinanceiro.ColumnCount = 3;
            this.pnlManutecaoFinanceiro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlManutecaoFinanceiro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlManutecaoFinanceiro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlManutecaoFinanceiro.Controls.Add(this.grdTitulosPedidos, 0, 1);
            this.pnlManutecaoFinanceiro.Controls.Add(this.gridControl1, 0, 3);
            this.pnlManutecaoFinanceiro.Controls.Add(this.btnManutFinanc, 0, 4);
            this.pnlManutecaoFinanceiro.Controls.Add(this.btnConfimarEstorno, 2, 4);
            this.pnlManutecaoFinanceiro.Controls.Add(this.label1, 0, 0);
            this.pnlManutecaoFinanceiro.Controls.Add(this.label2, 0, 2);
            this.pnlManutecaoFinanceiro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlManutecaoFinanceiro.Location = new System.Drawing.Point(3, 3);
            this.pnlManutecaoFinanceiro.Name = "pnlManutecaoFinanceiro";
            this.pnlManutecaoFinanceiro.RowCount = 5;
            this.pnlManutecaoFinanceiro.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlManutecaoFinanceiro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlManutecaoFinanceiro.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlManutecaoFinanceiro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlManutecaoFinanceiro.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlManutecaoFinanceiro.Size = new System.Drawing.Size(828, 441);
            this.pnlManutecaoFinanceiro.TabIndex = 0;
            // 
            // grdTitulosPedidos
            // 
            this.pnlManutecaoFinanceiro.SetColumnSpan(this.grdTitulosPedidos, 3);
            this.grdTitulosPedidos.DataSource = this.bdsPedidosEstorno;
            this.grdTitulosPedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTitulosPedidos.Location = new System.Drawing.Point(3, 16);
            this.grdTitulosPedidos.LookAndFeel.SkinName = "iMaginary";
            this.grdTitulosPedidos.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdTitulosPedidos.MainView = this.gridView3;
            this.grdTitulosPedidos.Name = "grdTitulosPedidos";
            this.grdTitulosPedidos.Size = new System.Drawing.Size(822, 186);
            this.grdTitulosPedidos.TabIndex = 4;
            this.grdTitulosPedidos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // bdsPedidosEstorno
            // 
            this.bdsPedidosEstorno.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao.dtoPedidoEstorno);
            this.bdsPedidosEstorno.CurrentChanged += new System.EventHandler(this.bdsPedidosEstorno_CurrentChanged);
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumero1,
            this.colIdentificador1,
            this.colOrdemColeta1,
            this.colSituacao,
            this.colTipo});
            this.gridView3.GridControl = this.grdTitulosPedidos;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            // 
            // colNumero1
            // 
            this.colNumero1.Caption = "Pedido";
            this.colNumero1.FieldName = "Numero";
            this.colNumero1.Name = "colNumero1";
            this.colNumero1.OptionsColumn.ReadOnly = true;
            this.colNumero1.Visible = true;
            this.colNumero1.VisibleIndex = 0;
            this.colNumero1.Width = 91;
            // 
            // colIdentificador1
            // 
            this.colIdentificador1.Caption = "Identificador";
            this.colIdentificador1.FieldName = "Identificador";
            this.colIdentificador1.Name = "colIdentificador1";
            this.colIdentificador1.OptionsColumn.ReadOnly = true;
            this.colIdentificador1.Visible = true;
            this.colIdentificador1.VisibleIndex = 1;
            this.colIdentificador1.Width = 93;
            // 
            // colOrdemColeta1
            // 
            this.colOrdemColeta1.Caption = "OrdemColeta";
            this.colOrdemColeta1.FieldName = "OrdemColeta";
            this.colOrdemColeta1.Name = "colOrdemColeta1";
            this.colOrdemColeta1.OptionsColumn.ReadOnly = true;
            this.colOrdemColeta1.Visible = true;
            this.colOrdemColeta1.VisibleIndex = 2;
            this.colOrdemColeta1.Width = 97;
            // 
            // colSituacao
            // 
            this.colSituacao.Caption = "Situacao";
            this.colSituacao.FieldName = "Situacao";
            this.colSituacao.Name = "colSituacao";
            this.colSituacao.OptionsColumn.ReadOnly = true;
            this.colSituacao.Visible = true;
            this.colSituacao.VisibleIndex = 3;
            this.colSituacao.Width = 256;
            // 
            // colTipo
            // 
            this.colTipo.Caption = "Tipo";
            this.colTipo.FieldName = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.OptionsColumn.ReadOnly = true;
            this.colTipo.Visible = true;
            this.colTipo.VisibleIndex = 4;
            this.colTipo.Width = 264;
            // 
            // gridControl1
            // 
            this.pnlManutecaoFinanceiro.SetColumnSpan(this.gridControl1, 3);
            this.gridControl1.DataSource = this.bdsTitulosPedido;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 221);
            this.gridControl1.LookAndFeel.SkinName = "iMaginary";
            this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridControl1.MainView = this.gridView4;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(822, 186);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4});
            // 
            // bdsTitulosPedido
            // 
            this.bdsTitulosPedido.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro.IConta);
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumeroDuplicata,
            this.colDataEmissao,
            this.colDataVencimento,
            this.colStatus,
            this.colBanco,
            this.colAgencia,
            this.colContaCorrente,
            this.colNumeroNotaFiscal});
            this.gridView4.GridControl = this.gridControl1;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.Editable = false;
            // 
            // colNumeroDuplicata
            // 
            this.colNumeroDuplicata.Caption = "NumeroDuplicata";
            this.colNumeroDuplicata.FieldName = "Sequencia";
            this.colNumeroDuplicata.Name = "colNumeroDuplicata";
            this.colNumeroDuplicata.Visible = true;
            this.colNumeroDuplicata.VisibleIndex = 0;
            this.colNumeroDuplicata.Width = 101;
            // 
            // colDataEmissao
            // 
            this.colDataEmissao.Caption = "DataEmissao";
            this.colDataEmissao.FieldName = "DataEmissao";
            this.colDataEmissao.Name = "colDataEmissao";
            this.colDataEmissao.Visible = true;
            this.colDataEmissao.VisibleIndex = 2;
            this.colDataEmissao.Width = 84;
            // 
            // colDataVencimento
            // 
            this.colDataVencimento.Caption = "DataVencimento";
            this.colDataVencimento.FieldName = "DataVencimento";
            this.colDataVencimento.Name = "colDataVencimento";
            this.colDataVencimento.Visible = true;
            this.colDataVencimento.VisibleIndex = 3;
            this.colDataVencimento.Width = 91;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 1;
            this.colStatus.Width = 54;
            // 
            // colBanco
            // 
            this.colBanco.Caption = "Banco";
            this.colBanco.FieldName = "Banco";
            this.colBanco.Name = "colBanco";
            this.colBanco.Visible = true;
            this.colBanco.VisibleIndex = 4;
            this.colBanco.Width = 83;
            // 
            // colAgencia
            // 
            this.colAgencia.Caption = "Agencia";
            this.colAgencia.FieldName = "Agencia";
            this.colAgencia.Name = "colAgencia";
            this.colAgencia.Visible = true;
            this.colAgencia.VisibleIndex = 5;
            this.colAgencia.Width = 83;
            // 
            // colContaCorrente
            // 
            this.colContaCorrente.Caption = "ContaCorrente";
            this.colContaCorrente.FieldName = "ContaCorrente";
            this.colContaCorrente.Name = "colContaCorrente";
            this.colContaCorrente.Visible = true;
            this.colContaCorrente.VisibleIndex = 6;
            this.colContaCorrente.Width = 100;
            // 
            // colNumeroNotaFiscal
            // 
            this.colNumeroNotaFiscal.Caption = "NumeroNotaFiscal";
            this.colNumeroNotaFiscal.FieldName = "NumeroNotaFiscal";
            this.colNumeroNotaFiscal.Name = "colNumeroNotaFiscal";
            this.colNumeroNotaFiscal.Visible = true;
            this.colNumeroNotaFiscal.VisibleIndex = 7;
            this.colNumeroNotaFiscal.Width = 109;
            // 
            // btnManutFinanc
            // 
            this.btnManutFinanc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnManutFinanc.ID = "53049564";
            this.btnManutFinanc.Limpavel = false;
            this.btnManutFinanc.Location = new System.Drawing.Point(3, 413);
            this.btnManutFinanc.Marcado = false;
            this.btnManutFinanc.Name = "btnManutFinanc";
            this.btnManutFinanc.Nome = "btnManutFinanc";
            this.btnManutFinanc.Sabre.IndiceGlobalizacao = "37";
            this.btnManutFinanc.Size = new System.Drawing.Size(96, 24);
            this.btnManutFinanc.TabIndex = 2;
            this.btnManutFinanc.Text = "Anterior";
            this.btnManutFinanc.UseVisualStyleBackColor = true;
            this.btnManutFinanc.Valor = "Anterior";
            this.btnManutFinanc.ValorInteiro = 0;
            this.btnManutFinanc.ValorObjeto = "Anterior";
            this.btnManutFinanc.Click += new System.EventHandler(this.btnManutFinanc_Click);
            // 
            // btnConfimarEstorno
            // 
            this.btnConfimarEstorno.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnConfimarEstorno.ID = "27496351";
            this.btnConfimarEstorno.Limpavel = false;
            this.btnConfimarEstorno.Location = new System.Drawing.Point(729, 413);
            this.btnConfimarEstorno.Marcado = false;
            this.btnConfimarEstorno.Name = "btnConfimarEstorno";
            this.btnConfimarEstorno.Nome = "btnConfimarEstorno";
            this.btnConfimarEstorno.Sabre.IndiceGlobalizacao = "39";
            this.btnConfimarEstorno.Size = new System.Drawing.Size(96, 24);
            this.btnConfimarEstorno.TabIndex = 3;
            this.btnConfimarEstorno.Text = "Confirmar";
            this.btnConfimarEstorno.UseVisualStyleBackColor = true;
            this.btnConfimarEstorno.Valor = "Confirmar";
            this.btnConfimarEstorno.ValorInteiro = 0;
            this.btnConfimarEstorno.ValorObjeto = "Confirmar";
            this.btnConfimarEstorno.Click += new System.EventHandler(this.btnConfimarEstorno_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Pedidos com títulos passíveis de estorno";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 205);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Títulos do pedido selecionado";
            // 
            // TelaEstornoPedidos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 473);
            this.Controls.Add(this.tabEstornoPedidos);
            this.Enter2Tab = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TelaEstornoPedidos";
            this.Text = "Estorno de Pedidos";
            this.pnlSelecaoPedidos.ResumeLayout(false);
            this.tabEstornoPedidos.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pnlEstornoPedidos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPedidosEstorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPedidosSelecionados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.pnlManutecaoFinanceiro.ResumeLayout(false);
            this.pnlManutecaoFinanceiro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTitulosPedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPedidosEstorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTitulosPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
