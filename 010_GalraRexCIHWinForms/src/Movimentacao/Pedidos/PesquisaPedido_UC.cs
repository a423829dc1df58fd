/*
 * Lets a user search orders by up to three criterion rows and shows the results in a DevExpress
 * grid bound to a list of IRepresentacaoPedidoNaPesquisaPedido. Each row has a filter combo, and
 * the chosen filter decides which editor sits at that row's shared position: a text box, a
 * situation combo, a type combo or a from/to date pair. The search is handed to Controlador, which
 * reads and writes the criteria through the ICriterioPesquisaPedido properties and reaches the
 * grid's list through FonteDados. A single order leaves through ObtemResultado after a
 * double-click or key press on the grid, with Wonner notified. In multiple-selection mode,
 * SelecionarPedidos collects orders for ObtemResultados. ExecutarInicialmente must run before the
 * default-layout button can restore anything, and ExecutarFinalmente persists the layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Win;
using JalteTia.Enumeradores;
using JalteTia.Enumeradores.Apresentacao;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
   public partial class PesquisaPedido_UC : SbUserControl, IPesquisaPedido_UC,JalteTia.Apresentacao.Interfaces.ITela,
      GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.ICriterioPesquisaPedido
   {
      /// <summary>
      /// Name under which UtilitarioDeLayoutDevExpress saves and recovers the gridView1 layout;
      /// ExecutarInicialmente reads it and ExecutarFinalmente writes it.
      /// </summary>
      private const string NomeArquivoLayoutGrid = "layout_grid_pesquisa_pedido";
      /// <summary>
      /// Holds the gridView1 layout captured in ExecutarInicialmente before the persisted layout is
      /// applied; btnLayoutPadraoGrid_Click replays it. It is created only outside design mode.
      /// </summary>
      private readonly Stream _streamLayoutPadraoGrid;
      /// <summary>
      /// The same check editor serves as the cell editor of colSelecionado and as the template
      /// DesenharCheckBox uses to paint the header box, so both look alike.
      /// </summary>
      private RepositoryItemCheckEdit _chkSelecionado;
      private IControladorPesquisaPedido _controlador;
      /// <summary>
      /// Filled only by a successful SelecionarPedidos and returned by ObtemResultados; it stays
      /// null until then.
      /// </summary>
      private IList<IPedido> _listaPedidos;
      /// <summary>
      /// In multiple mode, grid double-click and key press do not pick a single order. Several
      /// methods use this flag to re-apply colSelecionado visibility after a layout is loaded.
      /// </summary>
      private bool _modoSelecaoMultipla;
      /// <summary>
      /// The order picked by SelecionarPedido; null when the binding source had no current row.
      /// </summary>
      private IPedido _pedido;
      /// <summary>
      /// State of the "select all" box drawn in the colSelecionado header. Each header click flips
      /// it; a new search does not reset it.
      /// </summary>
      private bool _checkboxSelecionarTodosMarcada;

      /// <summary>
      /// With SomentePedidosDeCaixa the situation combos drop the first five situations, and Load
      /// preselects Entregue. It is read only when combos are refilled or on Load, so
      /// MostrarSomente must come before those.
      /// </summary>
      private EFiltroPedidos _mostrarSomenteSituacao = EFiltroPedidos.TodosOsPedidos;
      private EFiltroPedidos _mostrarSomenteTipoPedido = EFiltroPedidos.TodosOsPedidos;

      public PesquisaPedido_UC()
      {
         // Outside design mode, everything after InitializeComponent runs. At this point
         // Controlador is still null, so the criterion handlers fired by filling the combos fall
         // back to Vazio without asking a controller.
         InitializeComponent();
         if (!DesignModeUserControl.IsDesignMode)
         {
            IniciarControles();
            IniciarComponentesGrid();

            // Starts with an empty list of the bound type, so casts in SelecionarPedidos and
            // ModificarSelecaoTodosPedidos succeed before any search. SelecionarPedidos then finds
            // zero rows and shows its message.
            iRepresentacaoPedidoBindingSource.DataSource =new List<IRepresentacaoPedidoNaPesquisaPedido>();
            _streamLayoutPadraoGrid = new MemoryStream();

            _checkboxSelecionarTodosMarcada = false;
         }
      }

      #region Implementação da interface

      /// <summary>
      /// Shows or hides the check column and makes gridView editable only when needed, because the
      /// view is created non-editable and the check cells could not toggle otherwise. Each call
      /// with false grows the grid by 40 px, for example from 298 to 338 on the first call and to
      /// 378 on a second one.
      /// </summary>
      public void ModoSelecaoMultipla(bool ativar)
      {
         _modoSelecaoMultipla = ativar;
         colSelecionado.Visible = ativar;
         gridView.OptionsBehavior.Editable = ativar;
         if (!ativar)
            grid.Size = new Size(grid.Size.Width, grid.Size.Height + 40);
      }

      /// <summary>
      /// Turns on multiple selection without resizing the grid, then refills the type and situation
      /// combos. The situation list follows _mostrarSomenteSituacao, and the refill clears any
      /// prior selection.
      /// </summary>
      public void ModoRelatorio()
      {
         _modoSelecaoMultipla = true;
         colSelecionado.Visible = true;
         gridView.OptionsBehavior.Editable = true;
         PreencherComboTipoPedido();
         PreencherComboSituacao();
      }

      /// <summary>
      /// Returns the checked orders, or every listed order when none is checked. Example: with 3
      /// rows and 1 checked, _listaPedidos holds 1; with 0 checked it holds 3. With 0 rows the
      /// method shows a message, returns false and leaves _listaPedidos unchanged.
      /// </summary>
      public bool SelecionarPedidos()
      {
         try
         {
            // A direct cast: a source of another type throws InvalidCastException, and a null
            // source makes the Count test below throw. Both end in the catch block.
            var listaRepresentacaoPedidos = (IList<IRepresentacaoPedidoNaPesquisaPedido>) FonteDados;
            IList<IPedido> listaPedidosSelecionados = new List<IPedido>();

            if (listaRepresentacaoPedidos.Count < 1)
            {
               // The thrown exception only routes the empty case to the same message as the other
               // failures.
               throw new Exception();
            }
            foreach (IRepresentacaoPedidoNaPesquisaPedido representacaoPedidoNaPesquisaPedido
               in listaRepresentacaoPedidos)
            {
               if (representacaoPedidoNaPesquisaPedido.Selecionado)
                  listaPedidosSelecionados.Add(representacaoPedidoNaPesquisaPedido.Pedido);
            }
            // Fallback so that no check marks at all means "use the whole result list".
            if (listaPedidosSelecionados.Count < 1)
            {
               foreach (IRepresentacaoPedidoNaPesquisaPedido representacaoPedidoNaPesquisaPedido
               in listaRepresentacaoPedidos)
               {
                  listaPedidosSelecionados.Add(representacaoPedidoNaPesquisaPedido.Pedido);
               }
            }

            _listaPedidos = listaPedidosSelecionados;
            return true;
         }
         catch (Exception)
         {
            // Every failure, not only an empty list, shows this "Faça uma pesquisa." notice.
            GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção!", "Faça uma pesquisa.",
                                                           EnumeradorTipoMensagem.INFORMATIVA);
            return false;
         }
      }

      /// <summary>
      /// Order matters: the current layout is saved as the default first and only then is the
      /// persisted one recovered. Swapped, the "default" would become the user's saved layout.
      /// colSelecionado visibility is re-applied afterwards because a restored layout can carry its
      /// own value for that column.
      /// </summary>
      public void ExecutarInicialmente()
      {
         if (!DesignModeUserControl.IsDesignMode)
         {
            UtilitarioDeLayoutDevExpress.SalveLayoutEmStream(gridView1, _streamLayoutPadraoGrid);

            UtilitarioDeLayoutDevExpress.RecupereLayout(gridView1, NomeArquivoLayoutGrid);

            colSelecionado.Visible = _modoSelecaoMultipla;
         }
      }

      public void ExecutarFinalmente()
      {
         if (!DesignModeUserControl.IsDesignMode)
         {
            // Persists gridView1's layout under NomeArquivoLayoutGrid so the next
            // ExecutarInicialmente recovers it.
            UtilitarioDeLayoutDevExpress.SalveLayout(gridView1, NomeArquivoLayoutGrid);
         }
      }

      public void LimparConsultaPedido()
      {
         if (_controlador.SomentePedidos.Equals(EFiltroPedidos.TodosOsPedidos))
         {
            PreencherComboCriterios();
            ModoRelatorio();
         }
         else
           IniciarControles();

         // Empties every text and date editor whether or not it is visible, so values from a
         // hidden editor cannot linger in a criterion property.
         txtCriterio.Text = string.Empty;
         txtCriterio2.Text = string.Empty;
         txtCriterio3.Text = string.Empty;
         dteDataInicial.Text = string.Empty;
         dteDataInicial2.Text = string.Empty;
         dteDataInicial3.Text = string.Empty;
         dteDataFinal.Text = string.Empty;
         dteDataFinal2.Text = string.Empty;
         dteDataFinal3.Text = string.Empty;
      }

      #endregion

      private void IniciarComponentesGrid()
      {
         // Registering the editor in grid.RepositoryItems ties its lifetime to the grid. The
         // column is then looked up by name in gridView to assign it.
         _chkSelecionado = new RepositoryItemCheckEdit();
         grid.RepositoryItems.AddRange(new RepositoryItem[] {_chkSelecionado});
         gridView.Columns.ColumnByName(colSelecionado.Name).ColumnEdit = _chkSelecionado;
      }

      private void IniciarControles()
      {
         // Criteria are filled first, so each row starts on Vazio before the situation and type
         // lists exist.
         PreencherComboCriterios();
         PreencherComboSituacao();
         PreencherComboTipoPedido();
      }

      /// <summary>
      /// Each type combo gets its own array of every ETipoPedido from
      /// EnumeradorAbstrato.ObtenhaTodos, and each is preselected to Compra.
      /// _mostrarSomenteTipoPedido is not consulted here.
      /// </summary>
      private void PreencherComboTipoPedido()
      {
         cboTipoPedido.Items.Clear();
         cboTipoPedido2.Items.Clear();
         cboTipoPedido3.Items.Clear();

         cboTipoPedido.Items.AddRange(EnumeradorAbstrato<ETipoPedido>.ObtenhaTodos().ToArray());

         cboTipoPedido2.Items.AddRange(EnumeradorAbstrato<ETipoPedido>.ObtenhaTodos().ToArray());

         cboTipoPedido3.Items.AddRange(EnumeradorAbstrato<ETipoPedido>.ObtenhaTodos().ToArray());

         cboTipoPedido.SelectedItem = ETipoPedido.Compra;
         cboTipoPedido2.SelectedItem = ETipoPedido.Compra;
         cboTipoPedido3.SelectedItem = ETipoPedido.Compra;
      }

      private void PreencherComboSituacao()
      {
         // Clearing drops the current selection. Callers that need a preselected situation, such
         // as the Load handler, set it after the refill.
         cboSituacao.Items.Clear();
         cboSituacao2.Items.Clear();
         cboSituacao3.Items.Clear();

         //Preenche o combo com todos os valores de ESituacaoPedido
         if (!_mostrarSomenteSituacao.Equals(EFiltroPedidos.SomentePedidosDeCaixa))
         {
            cboSituacao.Items.Add(ESituacaoPedido.EmAberto);
            cboSituacao.Items.Add(ESituacaoPedido.Despachado);
            cboSituacao.Items.Add(ESituacaoPedido.Devolvido);
            cboSituacao.Items.Add(ESituacaoPedido.Cancelado);
            cboSituacao.Items.Add(ESituacaoPedido.Faturado);

            cboSituacao2.Items.Add(ESituacaoPedido.EmAberto);
            cboSituacao2.Items.Add(ESituacaoPedido.Despachado);
            cboSituacao2.Items.Add(ESituacaoPedido.Devolvido);
            cboSituacao2.Items.Add(ESituacaoPedido.Cancelado);
            cboSituacao2.Items.Add(ESituacaoPedido.Faturado);

            cboSituacao3.Items.Add(ESituacaoPedido.EmAberto);
            cboSituacao3.Items.Add(ESituacaoPedido.Despachado);
            cboSituacao3.Items.Add(ESituacaoPedido.Devolvido);
            cboSituacao3.Items.Add(ESituacaoPedido.Cancelado);
            cboSituacao3.Items.Add(ESituacaoPedido.Faturado);

         }

         cboSituacao.Items.Add(ESituacaoPedido.Entregue);
         cboSituacao.Items.Add(ESituacaoPedido.ParcialmenteFaturado);

         cboSituacao2.Items.Add(ESituacaoPedido.Entregue);
         cboSituacao2.Items.Add(ESituacaoPedido.ParcialmenteFaturado);

         cboSituacao3.Items.Add(ESituacaoPedido.Entregue);
         cboSituacao3.Items.Add(ESituacaoPedido.ParcialmenteFaturado);
      }

      private void PreencherComboCriterios()
      {
         // All three combos receive the same 16 filters in the same order, with Vazio last.
         // Keeping the lists identical matters because ValidarCriterioEscolhido compares each row
         // against the other two.
         cboCriterio.Items.Clear();
         cboCriterio2.Items.Clear();
         cboCriterio3.Items.Clear();

         cboCriterio.Items.Add(EFiltrosPesquisa.Numero);
         cboCriterio.Items.Add(EFiltrosPesquisa.TipoPedido);
         cboCriterio.Items.Add(EFiltrosPesquisa.NumeroColeta);
         cboCriterio.Items.Add(EFiltrosPesquisa.NumeroIdentificador);
         cboCriterio.Items.Add(EFiltrosPesquisa.NomeCliente);
         cboCriterio.Items.Add(EFiltrosPesquisa.NomeVendedor);
         cboCriterio.Items.Add(EFiltrosPesquisa.NotaFiscal);
         cboCriterio.Items.Add(EFiltrosPesquisa.Fornecedor);
         cboCriterio.Items.Add(EFiltrosPesquisa.Marca);
         cboCriterio.Items.Add(EFiltrosPesquisa.DataCadastro);
         cboCriterio.Items.Add(EFiltrosPesquisa.DataPedido);
         cboCriterio.Items.Add(EFiltrosPesquisa.DataPrevisaoEntrega);
         cboCriterio.Items.Add(EFiltrosPesquisa.DataColeta);
         cboCriterio.Items.Add(EFiltrosPesquisa.Situacao);
         cboCriterio.Items.Add(EFiltrosPesquisa.CodigoOrignal);
         cboCriterio.Items.Add(EFiltrosPesquisa.Vazio);

         cboCriterio2.Items.Add(EFiltrosPesquisa.Numero);
         cboCriterio2.Items.Add(EFiltrosPesquisa.TipoPedido);
         cboCriterio2.Items.Add(EFiltrosPesquisa.NumeroColeta);
         cboCriterio2.Items.Add(EFiltrosPesquisa.NumeroIdentificador);
         cboCriterio2.Items.Add(EFiltrosPesquisa.NomeCliente);
         cboCriterio2.Items.Add(EFiltrosPesquisa.NomeVendedor);
         cboCriterio2.Items.Add(EFiltrosPesquisa.NotaFiscal);
         cboCriterio2.Items.Add(EFiltrosPesquisa.Fornecedor);
         cboCriterio2.Items.Add(EFiltrosPesquisa.Marca);
         cboCriterio2.Items.Add(EFiltrosPesquisa.DataCadastro);
         cboCriterio2.Items.Add(EFiltrosPesquisa.DataPedido);
         cboCriterio2.Items.Add(EFiltrosPesquisa.DataPrevisaoEntrega);
         cboCriterio2.Items.Add(EFiltrosPesquisa.DataColeta);
         cboCriterio2.Items.Add(EFiltrosPesquisa.Situacao);
         cboCriterio2.Items.Add(EFiltrosPesquisa.CodigoOrignal);
         cboCriterio2.Items.Add(EFiltrosPesquisa.Vazio);


         cboCriterio3.Items.Add(EFiltrosPesquisa.Numero);
         cboCriterio3.Items.Add(EFiltrosPesquisa.TipoPedido);
         cboCriterio3.Items.Add(EFiltrosPesquisa.NumeroColeta);
         cboCriterio3.Items.Add(EFiltrosPesquisa.NumeroIdentificador);
         cboCriterio3.Items.Add(EFiltrosPesquisa.NomeCliente);
         cboCriterio3.Items.Add(EFiltrosPesquisa.NomeVendedor);
         cboCriterio3.Items.Add(EFiltrosPesquisa.NotaFiscal);
         cboCriterio3.Items.Add(EFiltrosPesquisa.Fornecedor);
         cboCriterio3.Items.Add(EFiltrosPesquisa.Marca);
         cboCriterio3.Items.Add(EFiltrosPesquisa.DataCadastro);
         cboCriterio3.Items.Add(EFiltrosPesquisa.DataPedido);
         cboCriterio3.Items.Add(EFiltrosPesquisa.DataPrevisaoEntrega);
         cboCriterio3.Items.Add(EFiltrosPesquisa.DataColeta);
         cboCriterio3.Items.Add(EFiltrosPesquisa.Situacao);
         cboCriterio3.Items.Add(EFiltrosPesquisa.CodigoOrignal);
         cboCriterio3.Items.Add(EFiltrosPesquisa.Vazio);

         // Setting Vazio fires each row's selection handler, which picks the editor shown for that
         // row when the controller accepts it.
         cboCriterio.SelectedItem = EFiltrosPesquisa.Vazio;
         cboCriterio2.SelectedItem = EFiltrosPesquisa.Vazio;
         cboCriterio3.SelectedItem = EFiltrosPesquisa.Vazio;
      }

      /// <summary>
      /// Enter moves focus forward and Shift+Enter backward. Escape moves backward and Shift+Escape
      /// forward, because ProcessTabKey takes "forward" and receives e.Shift. Every other key goes
      /// to the base handler.
      /// </summary>
      protected override void OnKeyUp(KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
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
      /// Picks the row under the binding source's current position, only in single-selection mode;
      /// in multiple mode double-clicks just edit the check cells.
      /// </summary>
      private void grid_DoubleClick(object sender, EventArgs e)
      {
         if (!_modoSelecaoMultipla)
            SelecionarPedido();
      }

      /// <summary>
      /// Any character key on the grid, not only Enter, picks the current order in single-selection
      /// mode.
      /// </summary>
      private void grid_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (!_modoSelecaoMultipla)
            SelecionarPedido();
      }

      private void btnPesquisar_Click(object sender, EventArgs e)
      {
         ExecutaConsulta();
      }

      /// <summary>
      /// The designer wires this handler to gridView. Only the seven date columns are touched;
      /// other columns keep their default text.
      /// </summary>
      private void gridView1_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
      {
         if ((e.Column == colDataCadastro ||
             e.Column == colDataColeta ||
             e.Column == colDataPedido ||
             e.Column == colDataPrevisaoEntrega ||
             e.Column == colDataSaida ||
             e.Column == colDataUltimaAtualizacao)
             ||
             e.Column == colDataUltimaMudancaSituacao
            )
         {
            // DBNull, null and DateTime.MinValue all count as "no date" and show as an empty cell
            // instead of a formatted value.
            if (e.Value == System.DBNull.Value || e.Value == null || e.Value.Equals(System.DateTime.MinValue))
            {
               e.DisplayText = "";
            }
         }
      }

      private void SelecionarPedido()
      {
         // Current follows the grid's focused row through the binding. A null result is kept as a
         // null _pedido instead of throwing.
         var pedidoNaLista = (IRepresentacaoPedidoNaPesquisaPedido) iRepresentacaoPedidoBindingSource.Current;

         _pedido = pedidoNaLista != null ? pedidoNaLista.Pedido : null;

         // Only an owner screen that implements IPesquisaPedido is told of the pick; otherwise the
         // order just waits for ObtemResultado.
         if (Wonner is IPesquisaPedido)(( IPesquisaPedido ) Wonner).SelecionarPedido();
      }

      private void gridView_ShowGridMenu(object sender, GridMenuEventArgs e)
      {
         // Delegates to the layout utility to drop the grouping-box entry from the grid's context
         // menu.
         UtilitarioDeLayoutDevExpress.RetiraCaixaDeAgrupamentoDoMenuDeContexto(e);
      }

      private void btnLayoutPadraoGrid_Click(object sender, EventArgs e)
      {
         // The stream holds the default layout only after ExecutarInicialmente has saved into it.
         // Check-column visibility is re-applied because the replayed layout may change it.
         UtilitarioDeLayoutDevExpress.RestaurarLayoutDeStream(gridView1, _streamLayoutPadraoGrid);
         colSelecionado.Visible = _modoSelecaoMultipla;
      }

      private void txtCriterio_KeyPress(object sender, KeyPressEventArgs e)
      {
         // KeyChar 13 is carriage return, sent by Enter. The designer wires handlers like this to
         // the three text boxes, the three situation combos, dteDataFinal, dteDataFinal2,
         // dteDataInicial3 and dteDataFinal3, but not to dteDataInicial or dteDataInicial2.
         if (e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
         
      }

      private void txtCriterio2_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
      }

      private void txtCriterio3_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
      }

      private void cboSituacao3_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
      }

      private void dteDataFinal_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
      }

      private void cboSituacao_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
      }

      private void dteDataFinal2_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
      }

      private void dteDataInicial3_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
      }

      private void dteDataFinal3_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
      }

      private void cboSituacao2_KeyPress(object sender, KeyPressEventArgs e)
      {
         if(e.KeyChar == 13)
         {
            ExecutaConsulta();
         }
      }

      private void btnLimpar_Click(object sender, EventArgs e)
      {
         // Dereferences Controlador without a null check, so this button needs a controller set
         // first.
         Controlador.LimparContextoPesquisa();
      }

      private void PesquisaPedido_UC_Load(object sender, EventArgs e)
      {
         // Lets the controller restore earlier criteria when one is already assigned; a control
         // loaded without a controller keeps the constructor defaults.
         if (_controlador != null)
            _controlador.RecuperarCriteriosConsulta();
         // In SomentePedidosDeCaixa mode, Entregue replaces whatever situation was restored in
         // each of the three combos. In other modes the assignment writes back the current
         // selection and changes nothing.
         cboSituacao.SelectedItem = _mostrarSomenteSituacao.Equals(EFiltroPedidos.SomentePedidosDeCaixa) ? ESituacaoPedido.Entregue : cboSituacao.SelectedItem;
         cboSituacao2.SelectedItem = _mostrarSomenteSituacao.Equals(EFiltroPedidos.SomentePedidosDeCaixa)? ESituacaoPedido.Entregue : cboSituacao2.SelectedItem;
         cboSituacao3.SelectedItem = _mostrarSomenteSituacao.Equals(EFiltroPedidos.SomentePedidosDeCaixa) ? ESituacaoPedido.Entregue : cboSituacao3.SelectedItem;
      }

      #region Funcionalidade checkbox na coluna

      private void gridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
      {
         // Only the check column's header is owner-drawn; other headers fall through to default
         // painting.
         if (e.Column == colSelecionado)
         {
            // Clearing the inner elements removes caption and sort glyph so DrawObject paints just
            // the header background, and the check box goes over it.
            e.Info.InnerElements.Clear();
            e.Painter.DrawObject(e.Info);

            DesenharCheckBox(e.Graphics, e.Bounds, _checkboxSelecionarTodosMarcada);
            
            // Handled stops the grid from painting its own header over the custom drawing.
            e.Handled = true;
         }
      }

      private void DesenharCheckBox(Graphics g, Rectangle r, bool selecionar)
      {
         // Fresh view info and painter from the repository item make the header box match the cell
         // editors. The casts assume the repository item yields check-edit types.
         var checkEditViewInfo = _chkSelecionado.CreateViewInfo() as CheckEditViewInfo;
         var checkEditPainter = _chkSelecionado.CreatePainter() as CheckEditPainter;


         checkEditViewInfo.EditValue = selecionar;
         checkEditViewInfo.Bounds = r;
         // CalcViewInfo must run before Draw so the glyph is laid out inside r for this Graphics.
         checkEditViewInfo.CalcViewInfo(g);

         var info = new ControlGraphicsInfoArgs(checkEditViewInfo, new GraphicsCache(g), r);
         checkEditPainter.Draw(info);
         // Only the GraphicsCache created here is disposed; the Graphics object belongs to the
         // paint event.
         info.Cache.Dispose();
      }

      private void gridView_MouseDown(object sender, MouseEventArgs e)
      {
         GridHitInfo hitInfo;
         if (e.Clicks == 1 && e.Button == MouseButtons.Left)
         {
            // Uses the global mouse position converted to grid coordinates instead of e.Location
            // to find what was hit.
            Point point = gridView.GridControl.PointToClient(Control.MousePosition);
            hitInfo = gridView.CalcHitInfo(point);
            // InColumn is true for a click on a column header, so clicks on check cells do not
            // toggle the select-all state.
            if (hitInfo.InColumn)
               if (hitInfo.Column == colSelecionado)
               {
                  _checkboxSelecionarTodosMarcada = !_checkboxSelecionarTodosMarcada;
                  ModificarSelecaoTodosPedidos(_checkboxSelecionarTodosMarcada);
               }
         }
      }

      private void ModificarSelecaoTodosPedidos(bool marcar)
      {
         // Returns quietly when the data source is not the expected list type. Every row in the
         // list is set, including rows hidden by grid filtering.
         IList<IRepresentacaoPedidoNaPesquisaPedido> listaRepresentacoes = iRepresentacaoPedidoBindingSource.DataSource as IList<IRepresentacaoPedidoNaPesquisaPedido>;
         if (listaRepresentacoes == null) return;
         foreach (var pedido in listaRepresentacoes)
         {
            pedido.Selecionado = marcar;
         }
         // RefreshData makes the grid re-read the changed Selecionado values, which the bound list
         // does not announce on its own.
         gridView.RefreshData();
      }

      #endregion

      /// <summary>
      /// Row editors share one spot: text box, situation combo and type combo all sit at x=229 on
      /// the row's line (y 17, 44 or 71), so exactly one should be visible. Any number other than
      /// 1, 2 or 3 changes nothing.
      /// </summary>
      private void DisponibilizarCriterioTexto(int numeroDoCriterio)
      {
         switch (numeroDoCriterio)
         {
            case 1:
               txtCriterio.Visible = true;
               cboSituacao.Visible = false;
               cboTipoPedido.Visible = false;

               lblDataInicial.Visible = false;
               dteDataInicial.Visible = false;

               lblDataFinal.Visible = false;
               dteDataFinal.Visible = false;
               break;
            case 2:
               txtCriterio2.Visible = true;
               cboSituacao2.Visible = false;
               cboTipoPedido2.Visible = false;

               lblDataInicial2.Visible = false;
               dteDataInicial2.Visible = false;

               lblDataFinal2.Visible = false;
               dteDataFinal2.Visible = false;
               break;
            case 3:
               txtCriterio3.Visible = true;
               cboSituacao3.Visible = false;
               cboTipoPedido3.Visible = false;

               lblDataInicial3.Visible = false;
               dteDataInicial3.Visible = false;

               lblDataFinal3.Visible = false;
               dteDataFinal3.Visible = false;
               break;
         }
      }

      /// <summary>
      /// Same row layout as DisponibilizarCriterioTexto, leaving only the situation combo visible.
      /// </summary>
      private void DisponibilizarCriterioSituacao(int numeroDoCriterio)
      {
         switch (numeroDoCriterio)
         {
            case 1:
               txtCriterio.Visible = false;
               cboSituacao.Visible = true;
               cboTipoPedido.Visible = false;

               lblDataInicial.Visible = false;
               dteDataInicial.Visible = false;

               lblDataFinal.Visible = false;
               dteDataFinal.Visible = false;
               break;

            case 2:
               txtCriterio2.Visible = false;
               cboSituacao2.Visible = true;
               cboTipoPedido2.Visible = false;

               lblDataInicial2.Visible = false;
               dteDataInicial2.Visible = false;

               lblDataFinal2.Visible = false;
               dteDataFinal2.Visible = false;

               break;

            case 3:
               txtCriterio3.Visible = false;
               cboSituacao3.Visible = true;
               cboTipoPedido3.Visible = false;

               lblDataInicial3.Visible = false;
               dteDataInicial3.Visible = false;

               lblDataFinal3.Visible = false;
               dteDataFinal3.Visible = false;

               break;
         }
      }

      /// <summary>
      /// Same row layout, leaving only the order-type combo visible.
      /// </summary>
      private void DisponibilizarCriterioTipoPedido(int numeroDoCriterio)
      {
         switch (numeroDoCriterio)
         {
            case 1:
               txtCriterio.Visible = false;
               cboSituacao.Visible = false;
               cboTipoPedido.Visible = true;

               lblDataInicial.Visible = false;
               dteDataInicial.Visible = false;

               lblDataFinal.Visible = false;
               dteDataFinal.Visible = false;
               break;

            case 2:
               txtCriterio2.Visible = false;
               cboSituacao2.Visible = false;
               cboTipoPedido2.Visible = true;

               lblDataInicial2.Visible = false;
               dteDataInicial2.Visible = false;

               lblDataFinal2.Visible = false;
               dteDataFinal2.Visible = false;

               break;

            case 3:
               txtCriterio3.Visible = false;
               cboSituacao3.Visible = false;
               cboTipoPedido3.Visible = true;

               lblDataInicial3.Visible = false;
               dteDataInicial3.Visible = false;

               lblDataFinal3.Visible = false;
               dteDataFinal3.Visible = false;

               break;
         }
      }

      /// <summary>
      /// A date criterion is a range, so both labels and both date editors become visible and the
      /// single-value editors are hidden.
      /// </summary>
      private void DisponibilizarCriterioData(int numeroDoCriterio)
      {
         switch (numeroDoCriterio)
         {
            case 1:
               txtCriterio.Visible = false;
               cboSituacao.Visible = false;
               cboTipoPedido.Visible = false;

               lblDataInicial.Visible = true;
               dteDataInicial.Visible = true;

               lblDataFinal.Visible = true;
               dteDataFinal.Visible = true;
               break;

            case 2:
               txtCriterio2.Visible = false;
               cboSituacao2.Visible = false;
               cboTipoPedido2.Visible = false;

               lblDataInicial2.Visible = true;
               dteDataInicial2.Visible = true;

               lblDataFinal2.Visible = true;
               dteDataFinal2.Visible = true;

               break;

            case 3:
               txtCriterio3.Visible = false;
               cboSituacao3.Visible = false;
               cboTipoPedido3.Visible = false;

               lblDataInicial3.Visible = true;
               dteDataInicial3.Visible = true;

               lblDataFinal3.Visible = true;
               dteDataFinal3.Visible = true;

               break;
         }
      }

      private void cboCriterio_SelectedValueChanged(object sender, EventArgs e)
      {
         // This row listens to SelectedValueChanged while rows 2 and 3 listen to
         // SelectedIndexChanged. The cast assumes SelectedItem is an EFiltrosPesquisa.
         EFiltrosPesquisa criterio = (EFiltrosPesquisa) cboCriterio.SelectedItem;
         if (Controlador != null)
         {
            // The controller checks the choice against the other two rows' combos. Only an
            // accepted filter changes the visible editor. Example: DataPedido accepted for row 1
            // shows the "A partir de:" / "Até:" pair; NomeCliente or Vazio shows the text box.
            if (Controlador.ValidarCriterioEscolhido(criterio, cboCriterio2, cboCriterio3))
            {
               if (criterio.Equals(EFiltrosPesquisa.DataCadastro) ||
                   criterio.Equals(EFiltrosPesquisa.DataPedido) ||
                   criterio.Equals(EFiltrosPesquisa.DataPrevisaoEntrega) ||
                    criterio.Equals(EFiltrosPesquisa.DataColeta))
               {
                  DisponibilizarCriterioData(1);
                  return;
               }

               if (criterio.Equals(EFiltrosPesquisa.Situacao))
               {
                  DisponibilizarCriterioSituacao(1);
                  return;
               }

               if (criterio.Equals(EFiltrosPesquisa.TipoPedido))
               {
                  DisponibilizarCriterioTipoPedido(1);
                  return;
               }

               DisponibilizarCriterioTexto(1);
               return;
               }
            }
         // Reached when there is no controller or it rejects the choice. Resetting to Vazio fires
         // this handler again, which re-validates Vazio when a controller exists.
         cboCriterio.SelectedItem = EFiltrosPesquisa.Vazio;
      }

      private void cboCriterio2_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Same dispatch as row 1, checked against rows 1 and 3.
         EFiltrosPesquisa criterio = (EFiltrosPesquisa) cboCriterio2.SelectedItem;

         if (Controlador != null && Controlador.ValidarCriterioEscolhido(criterio, cboCriterio, cboCriterio3))
         {
            if (criterio.Equals(EFiltrosPesquisa.DataCadastro) ||
                criterio.Equals(EFiltrosPesquisa.DataPedido) ||
                criterio.Equals(EFiltrosPesquisa.DataPrevisaoEntrega) ||
                 criterio.Equals(EFiltrosPesquisa.DataColeta))
            {
               DisponibilizarCriterioData(2);
               return;
            }

            if (criterio.Equals(EFiltrosPesquisa.Situacao))
            {
               DisponibilizarCriterioSituacao(2);
               return;
            }

            if (criterio.Equals(EFiltrosPesquisa.TipoPedido))
            {
               DisponibilizarCriterioTipoPedido(2);
               return;
            }

            DisponibilizarCriterioTexto(2);
            return;
         }

         // A rejected choice, or no controller, falls back to Vazio just as row 1 does.
         cboCriterio2.SelectedItem = EFiltrosPesquisa.Vazio;
      }

      private void cboCriterio3_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Same dispatch as row 1, checked against rows 1 and 2.
         EFiltrosPesquisa criterio = (EFiltrosPesquisa) cboCriterio3.SelectedItem;

         if (Controlador != null && Controlador.ValidarCriterioEscolhido(criterio, cboCriterio, cboCriterio2))
         {
            if (criterio.Equals(EFiltrosPesquisa.DataCadastro) ||
                criterio.Equals(EFiltrosPesquisa.DataPedido) ||
                criterio.Equals(EFiltrosPesquisa.DataPrevisaoEntrega) || 
                criterio.Equals(EFiltrosPesquisa.DataColeta))
            {
               DisponibilizarCriterioData(3);
               return;
            }

            if (criterio.Equals(EFiltrosPesquisa.Situacao))
            {
               DisponibilizarCriterioSituacao(3);
               return;
            }

            if (criterio.Equals(EFiltrosPesquisa.TipoPedido))
            {
               DisponibilizarCriterioTipoPedido(3);
               return;
            }

            DisponibilizarCriterioTexto(3);
            return;
         }
         cboCriterio3.SelectedItem = EFiltrosPesquisa.Vazio;
      }

       #region Implementação da interface ICriterio

      /// <summary>
      /// The controller reads and writes each criterion row through these properties. The value
      /// getters return an editor's content even while that editor is hidden, so FiltroSelecionado
      /// decides which one matters.
      /// </summary>
      public EFiltrosPesquisa FiltroSelecionado1
      {
         get { return (EFiltrosPesquisa) cboCriterio.SelectedItem; }
         set { cboCriterio.SelectedItem = value; }
      }

      public string CriterioTexto1
      {
         get { return txtCriterio.Text; }
         set { txtCriterio.Text = value; }
      }

      /// <summary>
      /// DevExpress DateEdit.DateTime yields DateTime.MinValue when the editor is empty, the same
      /// value the grid displays as blank.
      /// </summary>
      public DateTime CriterioDataInicial1
      {
         get { return dteDataInicial.DateTime; }
         set { dteDataInicial.DateTime = value; }
      }

      public DateTime CriterioDataFinal1
      {
         get { return dteDataFinal.DateTime; }
         set { dteDataFinal.DateTime = value; }
      }

       /// <summary>
       /// A hard cast of the selected item, which depends on the combo holding ESituacaoPedido
       /// values, as PreencherComboSituacao supplies.
       /// </summary>
       public ESituacaoPedido CriterioSituacao1
       {
           get { return (ESituacaoPedido)cboSituacao.SelectedItem; }
           set { cboSituacao.SelectedItem = value; }
       }

       public ETipoPedido CriterioTipoPedido1
       {
           get { return (ETipoPedido)cboTipoPedido.SelectedItem; }
           set { cboTipoPedido.SelectedItem = value; }
       }
      public EFiltrosPesquisa FiltroSelecionado2
      {
         get { return (EFiltrosPesquisa) cboCriterio2.SelectedItem; }
         set { cboCriterio2.SelectedItem = value; }
      }

      public string CriterioTexto2
      {
         get { return txtCriterio2.Text; }
         set { txtCriterio2.Text = value; }
      }

      public DateTime CriterioDataInicial2
      {
         get { return dteDataInicial2.DateTime; }
         set { dteDataInicial2.DateTime = value; }
      }

      public DateTime CriterioDataFinal2
      {
         get { return dteDataFinal2.DateTime; }
         set { dteDataFinal2.DateTime = value; }
      }

       public ESituacaoPedido CriterioSituacao2
       {
           get { return (ESituacaoPedido)cboSituacao2.SelectedItem; }
           set { cboSituacao2.SelectedItem = value; }
       }

       public ETipoPedido CriterioTipoPedido2
       {
           get { return (ETipoPedido)cboTipoPedido2.SelectedItem; }
           set { cboTipoPedido2.SelectedItem = value; }
       }

      public EFiltrosPesquisa FiltroSelecionado3
      {
         get { return (EFiltrosPesquisa) cboCriterio3.SelectedItem; }
         set { cboCriterio3.SelectedItem = value; }
      }

      public string CriterioTexto3
      {
         get { return txtCriterio3.Text; }
         set { txtCriterio3.Text = value; }
      }

      public DateTime CriterioDataInicial3
      {
         get { return dteDataInicial3.DateTime; }
         set { dteDataInicial3.DateTime = value; }
      }

      public DateTime CriterioDataFinal3
      {
         get { return dteDataFinal3.DateTime; }
         set { dteDataFinal3.DateTime = value; }
      }

       public ESituacaoPedido CriterioSituacao3
       {
           get { return (ESituacaoPedido)cboSituacao3.SelectedItem; }
           set { cboSituacao3.SelectedItem = value; }
       }

       public ETipoPedido CriterioTipoPedido3
       {
           get { return (ETipoPedido)cboTipoPedido3.SelectedItem; }
           set { cboTipoPedido3.SelectedItem = value; }
       }

      /// <summary>
      /// Re-runs PreencherComboSituacao, so a MostrarSomente call made earlier takes effect here;
      /// the refill clears the selection.
      /// </summary>
      public void PreencherSituacoes()
      {
        PreencherComboSituacao();
      }

      public void PreencherTipoPedido()
      {
      }
      /// <summary>
      /// Setting this replaces the list behind the grid. SelecionarPedidos and
      /// ModificarSelecaoTodosPedidos expect an IList&lt;IRepresentacaoPedidoNaPesquisaPedido&gt;.
      /// </summary>
      public object FonteDados
      {
         get { return iRepresentacaoPedidoBindingSource.DataSource; }
         set { iRepresentacaoPedidoBindingSource.DataSource = value; }
      }

      #endregion

      public void SetFocusGrade()
      {
         grid.Focus();
      }

      public void ExecutaConsulta()
      {
         // The wait cursor spans the controller call, which runs synchronously on the UI thread.
         // Controlador must be set, as it is dereferenced without a check.
         Cursor = Cursors.WaitCursor;
         Controlador.PesquisaPedido();
         Cursor = Cursors.Default;
      }

      #region Implementação da Interface ITela

         /// <summary>
         /// The owning screen. SelecionarPedido notifies it only when it also implements
         /// IPesquisaPedido.
         /// </summary>
         public JalteTia.Apresentacao.Interfaces.ITela Wonner { get; set; }

      #endregion

      #region Implementação da interface

      public IPedido ObtemResultado()
      {
         // The last single pick; it stays null before any pick or when the grid had no current
         // row.
         return _pedido;
      }

      public IList<IPedido> ObtemResultados()
      {
         // Set only by a successful SelecionarPedidos; a failed call leaves the previous list in
         // place.
         return _listaPedidos;
      }

      /// <summary>
      /// Must be assigned before Load so earlier criteria can be restored, and before criterion
      /// choices can be validated. Until then every criterion combo snaps back to Vazio.
      /// </summary>
      public IControladorPesquisaPedido Controlador
      {
         get { return _controlador; }
         set { _controlador = value; }
      }

      #endregion

      /// <summary>
      /// Only stores the modes. They apply at the next situation refill (PreencherSituacoes,
      /// ModoRelatorio, LimparConsultaPedido) and at Load, not to combos already filled by the
      /// constructor.
      /// </summary>
      public void MostrarSomente(EFiltroPedidos situacoes, EFiltroPedidos tiposPedido)
      {
         _mostrarSomenteSituacao = situacoes;
         _mostrarSomenteTipoPedido = tiposPedido;
      }

       
   }
}
