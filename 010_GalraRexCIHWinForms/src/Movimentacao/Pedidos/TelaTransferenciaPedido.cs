/*
 * Form behind ITelaTransferenciaPedido that moves items from an origin order either to a
 * destination order or to a destination seller, and lists past transfers for reversal. Its
 * properties read and write the controls directly, and a controller built with this form as its
 * argument reads and writes them. Handlers open the search and quantity screens and pass them to
 * that controller, which does the actual transfer, mapping and reversal. Origin and destination
 * items are wrapped in adapters, sorted by item code and bound to two grids. A third grid lists
 * DTOTransferencia rows, with a hand-drawn header checkbox that selects or clears every row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.CIH_WinForms.Logistica;
using GalraRex.CIH_WinForms.Papel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DevExpress.XtraGrid.Views.Base;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    public partial class TelaTransferenciaPedido : JalteTia.Apresentacao.Win.FormBaseWin, ITelaTransferenciaPedido
    {
        /// <summary>
        /// Created in the constructor with this form, so the controller can reach every property
        /// below; every search, transfer and reversal action in the handlers goes through it.
        /// </summary>
        readonly IControladorTelaTransferenciaPedido _controladorTransferenciaPedido;

        /// <summary>
        /// Shared text buffer for the warnings raised by the transfer buttons; the reversal handler
        /// declares its own local string of the same name instead.
        /// </summary>
        private string mensagem;

        #region Propriedades integrantes da interface

        /// <summary>
        /// These properties pass control text straight through with no conversion or validation, so
        /// the controller sees exactly what the screen shows.
        /// </summary>
        public string IdentificadorTransferencia
        {
            get { return this.sbTextIdTransf.Text; }
            set { this.sbTextIdTransf.Text = value; }
        }
        public DateTime DataTransferência
        {
            get { return this.dteTransferencia.DateTime; }
            set { this.dteTransferencia.DateTime = value; }
        }
        public string Observacao
        {
            get { return this.sbTextObservacao.Text; }
            set { this.sbTextObservacao.Text = value; }
        }
        public string IdentificadorOrigem
        {
            get { return this.sbTextIdPedOrig.Text; }
            set { this.sbTextIdPedOrig.Text = value; }
        }
        public string IdentificadorDestino
        {
            get { return this.sbTextIdPedDest.Text; }
            set { this.sbTextIdPedDest.Text = value; }
        }
        public string NumeroOrigem
        {
            get { return this.sbTextNumPedOrig.Text; }
            set { this.sbTextNumPedOrig.Text = value; }
        }

        public string NumeroDestino
        {
            get { return this.sbTextNumPedDest.Text; }
            set { this.sbTextNumPedDest.Text = value; }
        }
        /// <summary>
        /// The getter unboxes SelectedItem, so it needs a selected item; the constructor selects
        /// Compra before the controller exists, which gives it one from the start.
        /// </summary>
        public ETipoPedido TipoPedidoOrigem
        {
            get { return (ETipoPedido)this.sbCboTipoPedOrig.SelectedItem; }
            set { this.sbCboTipoPedOrig.SelectedItem = value; }
        }
        public string ClienteOrigem
        {
            get { return this.sbTextClientePedOrig.Text; }
            set { this.sbTextClientePedOrig.Text = value; }
        }
        /// <summary>
        /// Same unboxing rule as the order type; PreencheComboSituacaoPedidoOrigem selects EmAberto
        /// as the default.
        /// </summary>
        public ESituacaoPedido SituacaoOrigem
        {
            get { return (ESituacaoPedido)this.sbCboSituacaoPedOrig.SelectedItem; }
            set { this.sbCboSituacaoPedOrig.SelectedItem = value; }
        }
        public string NomeVendedorPedidoOrigem
        {
            get { return this.sbTextVendPedOrig.Text; }
            set { this.sbTextVendPedOrig.Text = value; }
        }
        public string NomeVendedorPedidoDestino
        {
            get { return this.sbTextVendPedDest.Text; }
            set { this.sbTextVendPedDest.Text = value; }
        }
        public string CodigoVendedor
        {
            get { return this.sbTxtCodVendedorDest.Text; }
            set { this.sbTxtCodVendedorDest.Text = value; }
        }
        public string VendedorDestinoTransferencia
        {
            get { return this.sbTxtVendPedDestTransf.Text; }
            set { this.sbTxtVendPedDestTransf.Text = value; }
        }
        public DateTime DataCadastroOrigem
        {
            get { return this.dteDataCadPedOrig.DateTime; }
            set { this.dteDataCadPedOrig.DateTime = value; }
        }
        /// <summary>
        /// Reads the radio button's Marcado flag; the designer starts the destination-order button
        /// marked and this one unmarked.
        /// </summary>
        public bool RadioBtnVendedor
        {
            get { return this.sbRdBtnPesquisaVendedor.Marcado; }
            set { this.sbRdBtnPesquisaVendedor.Marcado = value; }
        }
        public bool RadioBtnPedidoDestino
        {
            get { return this.sbRdBtnPesquisaPedidoDest.Marcado; }
            set { this.sbRdBtnPesquisaPedidoDest.Marcado = value; }
        }

        //binding source itens
        public BindingSource BindingSourcePedidoDestino
        {
            // Write-only: the given BindingSource becomes the data source of the destination
            // BindingSource, chaining the two.
            set { bsItensPedidoDestino.DataSource = value; }
        }

        /// <summary>
        /// Header checkbox state for the reversal grid; MouseDown flips it and
        /// CustomDrawColumnHeader paints it.
        /// </summary>
        private bool _checkboxSelecionarTodosMarcada;

        public IList<IItemPedido> ListaItensPedidoOrigem
        {
            get
            {
                // A null DataSource, as left after a concluded transfer clears a grid, yields an
                // empty list rather than null.
                IList<IRepresentacaoItemPedidoNaTelaPedido> listaItensOrigem = (IList<IRepresentacaoItemPedidoNaTelaPedido>)bsItensPedidoOrigem.DataSource;
                IList<IItemPedido> listaRetorno = new List<IItemPedido>();

                if (listaItensOrigem == null)
                    return listaRetorno;
                else
                {
                    foreach (var itemOrigem in listaItensOrigem)
                    {
                        // Each adapter is cast straight to IItemPedido, so the adapter type must
                        // implement both interfaces or this cast throws.
                        IItemPedido item = (IItemPedido)itemOrigem;
                        listaRetorno.Add(item);
                    }

                    return listaRetorno;
                }
            }

            set
            {
                IList<IRepresentacaoItemPedidoNaTelaPedido> listaItensOrigem = new List<IRepresentacaoItemPedidoNaTelaPedido>();

                // The value must not be null; an empty list binds an empty grid.
                foreach (var itemPedido in value)
                {
                    IRepresentacaoItemPedidoNaTelaPedido itemPedidoOrigem = CriadorControladorTela.CrieAdaptadorItemPedido(itemPedido);
                    listaItensOrigem.Add(itemPedidoOrigem);
                }

                // Sorted ascending by the wrapped item's Codigo, so items with codes 30, 10 and 20
                // show as 10, 20, 30 whatever order the controller supplied.
                var itensOrdenada = listaItensOrigem.OrderBy(item => item.ObtenhaItem().Codigo);

                listaItensOrigem = itensOrdenada.ToList();

                // A new list replaces the old data source, so earlier rows are never mixed with
                // the new order's items.
                bsItensPedidoOrigem.DataSource = listaItensOrigem;
            }
        }

        public IList<IItemPedido> ListaItensPedidoDestino
        {
            get
            {
                // Same conversion as the origin getter; after a concluded transfer the destination
                // source is null, so this returns an empty list.
                IList<IRepresentacaoItemPedidoNaTelaPedido> listaItensDestino = (IList<IRepresentacaoItemPedidoNaTelaPedido>)bsItensPedidoDestino.DataSource;
                IList<IItemPedido> listaRetorno = new List<IItemPedido>();

                if (listaItensDestino == null)
                    return listaRetorno;
                else
                {
                    foreach (var itemDestino in listaItensDestino)
                    {
                        IItemPedido item = (IItemPedido)itemDestino;
                        listaRetorno.Add(item);
                    }

                    return listaRetorno;
                }
            }

            set
            {
                IList<IRepresentacaoItemPedidoNaTelaPedido> listaItensDestino = new List<IRepresentacaoItemPedidoNaTelaPedido>();

                foreach (var itemPedido in value)
                {
                    // Destination items use the same adapter factory and code ordering as the
                    // origin items, so both grids list items the same way.
                    IRepresentacaoItemPedidoNaTelaPedido itemPedidoOrigem = CriadorControladorTela.CrieAdaptadorItemPedido(itemPedido);
                    listaItensDestino.Add(itemPedidoOrigem);
                }

                var itensOrdenada = listaItensDestino.OrderBy(item => item.ObtenhaItem().Codigo);

                listaItensDestino = itensOrdenada.ToList();

                bsItensPedidoDestino.DataSource = listaItensDestino;
            }
        }

        /// <summary>
        /// The 'as' cast returns null for any data source that is not a DTOTransferencia list,
        /// which is why the reversal handler tests for null before Count.
        /// </summary>
        public IList<DTOTransferencia> ListaItensParaEstorno
        {
            get { return bsEstornoDeItens.DataSource as IList<DTOTransferencia>; }
            set { bsEstornoDeItens.DataSource = value; }
        }

        public IItemPedido ItemAtualOrigem
        {
            // Current is null when the grid has no rows, which is the condition the transfer
            // buttons test before going on.
            get { return (IItemPedido)this.bsItensPedidoOrigem.Current; }
        }

        public IItemPedido ItemAtualDestino
        {
            get { return (IItemPedido)this.bsItensPedidoDestino.Current; }
        }
        #endregion

        /// <summary>
        /// Order matters: controls are built first, the combos get a default selection, then the
        /// controller receives this form, and the destination grid gets an empty list so its
        /// getters work before any search.
        /// </summary>
        public TelaTransferenciaPedido()
            : base()
        {
            InitializeComponent();
            PreencheComboSituacaoPedidoOrigem();
            PreencheComboTipoPedidoOrigem();

            this._controladorTransferenciaPedido = CriadorControladorTela.CrieTransferenciaPedido(this);

            bsItensPedidoDestino.DataSource = new List<IRepresentacaoItemPedidoNaTelaPedido>();

            //Prepara a propriedade para que a tecla enter e as setas de direção sirvam para mudar o foco dos controles da tela.
            this.Enter2Tab = true;
        }

        #region Ações dos controles

        private void btnPesquisarPedOrig_Click(object sender, EventArgs e)
        {
            PesquisaPedidoOrigem();
        }
        #endregion

        #region Métodos auxiliares
        private void PesquisaPedidoOrigem()
        {
            // The search screen is limited to the registration-date and identifier filters before
            // the controller receives it.
            IPesquisaPedido telaPesquisaPedido = new PesquisaPedido();
            telaPesquisaPedido.MostrarSomente(EFiltroPedidos.DataCadastro, EFiltroPedidos.Identificador);

            _controladorTransferenciaPedido.PesquisaPedidoOrigem(telaPesquisaPedido);
        }

        /// <summary>
        /// The default is EmAberto, so the SituacaoOrigem getter always has an item to unbox.
        /// </summary>
        private void PreencheComboSituacaoPedidoOrigem()
        {
            this.sbCboSituacaoPedOrig.Items.Clear();
            this.sbCboSituacaoPedOrig.Items.Add(ESituacaoPedido.EmAberto);
            this.sbCboSituacaoPedOrig.Items.Add(ESituacaoPedido.Despachado);
            this.sbCboSituacaoPedOrig.Items.Add(ESituacaoPedido.Entregue);
            this.sbCboSituacaoPedOrig.Items.Add(ESituacaoPedido.Devolvido);
            this.sbCboSituacaoPedOrig.Items.Add(ESituacaoPedido.Cancelado);
            this.sbCboSituacaoPedOrig.Items.Add(ESituacaoPedido.ParcialmenteFaturado);
            this.sbCboSituacaoPedOrig.Items.Add(ESituacaoPedido.Faturado);

            this.sbCboSituacaoPedOrig.SelectedItem = ESituacaoPedido.EmAberto;
        }

        /// <summary>
        /// The default is Compra, for the same reason as the situation combo.
        /// </summary>
        private void PreencheComboTipoPedidoOrigem()
        {
            this.sbCboTipoPedOrig.Items.Clear();
            sbCboTipoPedOrig.Items.Add(ETipoPedido.Compra);
            sbCboTipoPedOrig.Items.Add(ETipoPedido.Venda);
            sbCboTipoPedOrig.Items.Add(ETipoPedido.Entrada);
            sbCboTipoPedOrig.Items.Add(ETipoPedido.Saida);

            sbCboTipoPedOrig.SelectedItem = ETipoPedido.Compra;
        }

        /// <summary>
        /// Publishes an informational message titled "Atenção!" through the shared message manager
        /// instance; every warning in this form goes through here.
        /// </summary>
        public void MensagemDeAviso(string mensagem)
        {
            JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem tipoDeMensagem = JalteTia.Enumeradores.Apresentacao.EnumeradorTipoMensagem.INFORMATIVA;
            JalteTia.Apresentacao.Gerenciadores.GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", mensagem, tipoDeMensagem);
        }
        #endregion

        private void sbSimpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// An origin row must be current before the quantity screen opens; otherwise only the
        /// warning is shown.
        /// </summary>
        private void sbButtonTransferir_Click(object sender, EventArgs e)
        {
            if (this.ItemAtualOrigem == null)
            {
                mensagem = "\n\r\n\r\n\r\n\rFavor pesquisar e selecionar um pedido antes de prosseguir.";
                MensagemDeAviso(mensagem);
            }
            else
                this.ChameTelaQuantidade();
        }

        private void ChameTelaQuantidade()
        {
            // The quantity screen gets this form, so it can reach the current origin and
            // destination items through the interface.
            ITelaGradeQuantidadeTransferencia telaGradeQuantidade = new TelaGradeQuantidadeTransferencia(this);
            _controladorTransferenciaPedido.SelecionarQuantidade(telaGradeQuantidade);
        }

        private void ChameTelaPesquisaVendedorDestino()
        {
            GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa.IPesquisaFuncionario telaVendedor = new Papel.PesquisaFuncionario();
            _controladorTransferenciaPedido.PesquisaVendedor(telaVendedor);
        }

        private void btnPesquisaVendedor_Click(object sender, EventArgs e)
        {
            ChameTelaPesquisaVendedorDestino();
        }

        /// <summary>
        /// Checks run in order: both grids need a current row, then a destination seller name or a
        /// destination order identifier must be filled. Only then does the transfer run.
        /// </summary>
        private void sbButtonConcluiTransferir_Click(object sender, EventArgs e)
        {
            if (this.ItemAtualDestino == null || this.ItemAtualOrigem == null)
            {
                mensagem = "\n\r\n\r\n\r\n\rNenhum item foi selecionado para transferência.";
                MensagemDeAviso(mensagem);
            }

            else if (this.VendedorDestinoTransferencia == string.Empty &&
                IdentificadorDestino == string.Empty)
            {
                mensagem = "\n\r\n\r\n\r\n\rNenhum destino foi selecionado.";
                MensagemDeAviso(mensagem);
            }
            else
            {
                // The transfer runs while the destination rows are still bound. Clearing them
                // afterwards makes ListaItensPedidoDestino empty and ItemAtualDestino null before
                // the mapping and refill calls.
                _controladorTransferenciaPedido.ExecutarTransferencia();

                //para limpar os dados do último destino
                bsItensPedidoDestino.DataSource = null;

                _controladorTransferenciaPedido.MapearTransferencia();
                _controladorTransferenciaPedido.PreenchaTelaComDadosPedidoDeTransferencia();
            }
        }

        private void btnPesquisaPedidoDest_Click(object sender, EventArgs e)
        {
            // Unlike the origin search, this search screen is passed on without limiting its
            // filters.
            GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa.IPesquisaPedido telaPesquisa = new PesquisaPedido();
            _controladorTransferenciaPedido.PesquisaPedidoDestino(telaPesquisa);
        }

        private void sbTxtCodVendedorDest_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        /// <summary>
        /// Handled set to true drops the key. For example, '7' and Backspace pass and 'a' is
        /// dropped; 8 and 13 are control characters, so char.IsControl already lets them through.
        /// </summary>
        private void PermitaApenasDigitosNumericos(KeyPressEventArgs e)
        {
            // Verifica se é dígito ou se é uma tecla de controle
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != 8
                && e.KeyChar != 13)
            {
                // Marca o evento para não permitir a entrada
                e.Handled = true;
            }
        }

        private void sbTxtCodVendedorDest_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a blank code, spaces included, opens the seller search screen; any other
            // code goes to the controller's lookup by code.
            if (e.KeyCode == Keys.Enter)
            {
                if (string.IsNullOrEmpty(CodigoVendedor.Trim()))
                    ChameTelaPesquisaVendedorDestino();
                else
                {
                    _controladorTransferenciaPedido.PesquisarVendedorPorCodigo();
                }
            }
        }
        /// <summary>
        /// This runs on every change of this button, including when it becomes unchecked. Only the
        /// disabling of the order group depends on Marcado; enabling the seller group and clearing
        /// the destination-order search always happen.
        /// </summary>
        private void sbRdBtnPesquisaVendedor_CheckedChanged(object sender, EventArgs e)
        {
            if (this.sbRdBtnPesquisaVendedor.Marcado)
                this.sbGroupBox2.Enabled = false;
                
            this.sbGroupBox1.Enabled = true;

            _controladorTransferenciaPedido.LimpaPesquisaPedidoDestino();
        }

        /// <summary>
        /// Mirror of the seller handler: only disabling the seller group depends on Marcado, while
        /// enabling the order group and clearing the seller always happen.
        /// </summary>
        private void sbRdBtnPesquisaPedido_CheckedChanged(object sender, EventArgs e)
        {
            if (this.sbRdBtnPesquisaPedidoDest.Marcado)
                this.sbGroupBox1.Enabled = false;

            this.sbGroupBox2.Enabled = true;

            _controladorTransferenciaPedido.LimpaVendedor();
        }

        private void gridViewItensEstorno_DoubleClick(object sender, EventArgs e)
        {
            // A double-click anywhere on the grid uses the current row. The detail screen is
            // created first and simply not shown when no DTOTransferencia is current.
            ITelaItensTransferencia telaItensTransferencia = new TelaItensTransferencia();
            DTOTransferencia transferencia = this.bsEstornoDeItens.Current as DTOTransferencia;

            if (transferencia == null)
                return;

            telaItensTransferencia.PreencheListaItensEstorno(transferencia);
            telaItensTransferencia.Apresentar();
        }

        private void sbSimButtonEstornTransf_Click(object sender, EventArgs e)
        {
            string mensagem = "\n\r\n\r\n\r\n\rNão existem transferências para serem estornadas";

            // Only checks that the list has rows; which rows are reversed is left to the
            // controller, which can read the Selecionar flags through ListaItensParaEstorno.
            if (this.ListaItensParaEstorno != null && this.ListaItensParaEstorno.Count > 0)
            {
                _controladorTransferenciaPedido.EstornarTransferencia();
            }
            else
            {
                this.MensagemDeAviso(mensagem);
            }
        }

        private void itensOrigem_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the origin grid opens the quantity screen directly, without the current-row
            // check the Transferir button makes.
            if (e.KeyCode == Keys.Enter)
            {
                this.ChameTelaQuantidade();
            }
        }

        private void gridViewItensEstorno_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // Only the selection column is custom-drawn: clearing inner elements removes the
            // caption and glyphs, the painter draws the plain header, the checkbox goes on top,
            // and Handled stops the default drawing.
            if (e.Column == colSelecionar)
            {
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);
                DesenharCheckBox(e.Graphics, e.Bounds, _checkboxSelecionarTodosMarcada);
                e.Handled = true;
            }
        }

        private void DesenharCheckBox(System.Drawing.Graphics g, Rectangle r, bool selecionar)
        {
            // Borrows the grid's check editor to build view info and a painter, so the header box
            // matches the checkboxes drawn in the cells.
            DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info = repositoryItemCheckEdit1.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            DevExpress.XtraEditors.Drawing.CheckEditPainter painter = repositoryItemCheckEdit1.CreatePainter() as DevExpress.XtraEditors.Drawing.CheckEditPainter;
            info.EditValue = selecionar;
            info.Bounds = r;
            info.CalcViewInfo(g);
            DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(info, new 			DevExpress.Utils.Drawing.GraphicsCache(g), r);
            painter.Draw(args);
            // The GraphicsCache created for this draw call is disposed right after painting.
            args.Cache.Dispose();
        }

        private void gridViewItensEstorno_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                GridHitInfo hi;
                // The hit test uses the current cursor position converted to grid coordinates, not
                // the event's own coordinates.
                System.Drawing.Point p = gridViewItensEstorno.GridControl.PointToClient(MousePosition);
                hi = gridViewItensEstorno.CalcHitInfo(p);

                // A single left click on the selection column's header toggles every row. For
                // example, with the flag false, one click sets it true and marks all rows; a
                // second click clears them all.
                if (hi.InColumn && hi.Column == colSelecionar)
                {
                    _checkboxSelecionarTodosMarcada = !_checkboxSelecionarTodosMarcada;
                    ModificarSelecaoTodosPedidos(_checkboxSelecionarTodosMarcada);
                }
            }
        }

        private IList<DTOTransferencia> ModificarSelecaoTodosPedidos(bool marcar)
        {
            // With no list bound, nothing changes and an empty list is returned.
            IList<DTOTransferencia> listaPedido = bsEstornoDeItens.DataSource as IList<DTOTransferencia>;

            if (listaPedido == null)
                return new List<DTOTransferencia>();

            foreach (DTOTransferencia pedido in listaPedido)
            {
                pedido.Selecionar = marcar;
            }

            // The grid is refreshed so it shows the new Selecionar values written to the DTOs.
            gridViewItensEstorno.RefreshData();
            return listaPedido;
        }
    }
}
