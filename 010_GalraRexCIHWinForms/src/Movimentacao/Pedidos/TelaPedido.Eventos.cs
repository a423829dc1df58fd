/*
 * Serves as the view side of the order screen. It switches the header fields and the items grid
 * between locked and editable states, shows messages and permission prompts, opens search dialogs
 * and passes user actions on to _controlador. Most of the file drives keyboard navigation in the
 * items grid: Enter moves right and wraps to the next row or adds a new one, Esc moves left, Home
 * jumps to the first column and plus adds a row. Handlers for the grid's in-place editor are
 * attached when the editor is shown and detached when it is hidden, with _editorAtualGridItens
 * holding that editor in between. New items come from the binding source's AddingNew event and are
 * subscribed to the controller as observed subjects. Totals are recalculated when rows are added
 * or removed, and when discount or surcharge inputs change while those handlers are attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MetroFramework;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH;
using GalraRex.Controle.Interfaces.CIH.Autenticacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.Controle.Interfaces.CIH;
using DradaRix.CIH_WinForms;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Win;
using JalteTia.Enumeradores.Apresentacao;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.CIH_WinForms.Movimentacao.Venda;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    public partial class TelaPedido : FormBaseWin, ITelaPedido
    {
        /// <summary>
        /// Holds the grid's active in-place editor from ShownEditor until HiddenEditor, so handlers
        /// are removed from the same instance they were attached to; it is null while no editor is
        /// open.
        /// </summary>
        private BaseEdit _editorAtualGridItens;

        /// <summary>
        /// Puts the screen in read-only mode: save and invoice generation are disabled along with
        /// the header fields, the lookup buttons and the discount and surcharge inputs. It does not
        /// detach the total-recalculation handlers; HabiliteEventosDescontoAcrescimoPedido does
        /// that separately.
        /// </summary>
        public void TravarEdicaoCampos()
        {
            _itemMenuGerarNotasFiscais.Enabled = false;
            _barraFerramentas.HabilitarBotaoSalvar(false);
            txtNumero.ReadOnly = true;
            cboTipoPedido.Enabled = false;
            cboSituacao.Enabled = false;
            dteDataPedido.Enabled = false;
            dtePrevisaoEntrega.Enabled = false;
            dteDataColeta.Enabled = false;
            txtNumeroColeta.ReadOnly = true;
            dteDataSaida.Enabled = false;
            txtCodigoCliente.ReadOnly = true;
            txtCodigoVendedor.ReadOnly = true;
            z.ReadOnly = true;
            // This passes false, which disallows editing on every grid column, so the grid itself
            // is locked here; item edits are also gated by ShowingEditor.
            AlterarStatusEdicaoColunasGrid(false);
            cleAcrescimo.Enabled = false;
            cboTipoAcrescimo.Enabled = false;
            cleDesconto.Enabled = false;
            cboTipoDesconto.Enabled = false;
            btnPesquisaCliente.Enabled = false;
            btnPesquisaResponsavel.Enabled = false;
            btnPesquisaVendedor.Enabled = false;
        }

        /// <summary>
        /// Reverses TravarEdicaoCampos, with two differences: the save button is not re-enabled
        /// here, and the responsible-person search follows _habilitarMudancaResponsavel instead of
        /// being turned on unconditionally. Focus ends on txtNumero.
        /// </summary>
        public void LiberarEdicaoCampos()
        {
            _itemMenuGerarNotasFiscais.Enabled = true;
            txtNumero.ReadOnly = false;
            cboTipoPedido.Enabled = true;
            cboSituacao.Enabled = true;
            dteDataPedido.Enabled = true;
            dtePrevisaoEntrega.Enabled = true;
            dteDataColeta.Enabled = true;
            txtNumeroColeta.ReadOnly = false;
            dteDataSaida.Enabled = true;
            txtCodigoCliente.ReadOnly = false;
            txtCodigoVendedor.ReadOnly = false;
            z.ReadOnly = false;
            AlterarStatusEdicaoColunasGrid(true);
            // Turns on the grid control as a whole as well as its columns, so the grid accepts
            // input even if its Enabled flag had been cleared.
            gridItens.Enabled = true;
            cleAcrescimo.Enabled = true;
            cboTipoAcrescimo.Enabled = true;
            cleDesconto.Enabled = true;
            cboTipoDesconto.Enabled = true;
             btnPesquisaCliente.Enabled = true;
            btnPesquisaResponsavel.Enabled = _habilitarMudancaResponsavel;
            btnPesquisaVendedor.Enabled = true;
            txtNumero.Focus();
            
        }
        public void Mostrar()
        {
            Show();
        }

        /// <summary>
        /// Shows a modal OK box with an information icon and blocks until the user closes it.
        /// </summary>
        public void Avisar(string aviso)
        {
            MessageBox.Show(aviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns true only when the user answers Yes.
        /// </summary>
        public bool Questionar(string questao)
        {
            return MessageBox.Show(questao, "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Builds a password screen for the requested permission type, labelled with the order
        /// screen's description and carrying the log message. The controller performs the check and
        /// its answer is returned unchanged.
        /// </summary>
        public bool ObterPermissao(ETipoPermissao tipoPermissao, string mensagemLog)
        {
            ITelaSenha autenticador =
                new Autenticacao.TelaSenhaNova(tipoPermissao, ETelaSistema.TelaPedido.Descricao, mensagemLog);
            return _controlador.ObterPermissao(autenticador);
        }

        /// <summary>
        /// Opens a verification screen for the given order and returns its verdict as is.
        /// </summary>
        public bool ObterPermissaoParaSalvar(IPedido pedido)
        {
            ITelaVerificacaoPedido c = new TelaVerificacaoPedido(pedido);
            return c.ObterPermissaoParaSalvar();
        }

        public void HabilitarBotaoAlterar(bool habilitar)
        {
            _barraFerramentas.HabilitarBotaoAlterar(habilitar);
        }

        public void HabilitarBotaoExcluir(bool habilitar)
        {
            _barraFerramentas.HabilitarBotaoExcluir(habilitar);
        }

        /// <summary>
        /// Unlocks everything first and then locks the commercial terms again: type, situation,
        /// client, seller, surcharge, discount and their searches. Dates, numbers, items and the
        /// responsible person stay editable. The order matters, because calling LiberarEdicaoCampos
        /// afterwards would undo these locks.
        /// </summary>
        public void LiberarEdicaoCamposParaPedidoParcialmenteFaturado()
        {
            LiberarEdicaoCampos();
            cboTipoPedido.Enabled = false;
            cboSituacao.Enabled = false;
            txtCodigoCliente.ReadOnly = true;
            txtCodigoVendedor.ReadOnly = true;
            cleAcrescimo.Enabled = false;
            cboTipoAcrescimo.Enabled = false;
            cleDesconto.Enabled = false;
            cboTipoDesconto.Enabled = false;
            btnPesquisaCliente.Enabled = false;
            btnPesquisaVendedor.Enabled = false;
        }

        /// <summary>
        /// Changes only the navigator's Remove button. BeginUpdate and EndUpdate batch the change,
        /// and the finally block guarantees EndUpdate runs even if the assignment throws.
        /// </summary>
        public void HabilitarDeleteGridItens(bool habilitar)
        {
            ControlNavigator navigator = gridItens.EmbeddedNavigator;
            navigator.Buttons.BeginUpdate();
            try
            {
                navigator.Buttons.Remove.Enabled = habilitar;
            }
            finally
            {
                navigator.Buttons.EndUpdate();
            }
        }

        /// <summary>
        /// Attaches or detaches the four handlers that recalculate totals on discount and surcharge
        /// edits. Detaching them lets the controls be filled without calling AtualizarTotais on
        /// every change. Calling this twice with true subscribes each handler twice, so totals
        /// would then be recalculated twice per change. Removing a handler that is not attached
        /// does nothing.
        /// </summary>
        public void HabiliteEventosDescontoAcrescimoPedido(bool habilitar)
        {
            if (habilitar)
            {
                cleDesconto.TextChanged += cleDesconto_TextChanged;
                cboTipoDesconto.SelectedValueChanged += cboTipoDesconto_SelectedValueChanged;
                cleAcrescimo.TextChanged += cleAcrescimo_TextChanged;
                cboTipoAcrescimo.SelectedValueChanged += cboTipoAcrescimo_SelectedValueChanged;
            }
            else
            {
                cleDesconto.TextChanged -= cleDesconto_TextChanged;
                cboTipoDesconto.SelectedValueChanged -= cboTipoDesconto_SelectedValueChanged;
                cleAcrescimo.TextChanged -= cleAcrescimo_TextChanged;
                cboTipoAcrescimo.SelectedValueChanged -= cboTipoAcrescimo_SelectedValueChanged;
                
            }
        }

        public void AtualizarGridItens()
        {
            gridItens.RefreshDataSource();
        }

        /// <summary>
        /// Applies the same AllowEdit value to every column of gridViewItens, with no per-column
        /// exceptions.
        /// </summary>
        private void AlterarStatusEdicaoColunasGrid(bool status)
        {
            foreach (GridColumn coluna in gridViewItens.Columns)
                coluna.OptionsColumn.AllowEdit = status;
        }

        /// <summary>
        /// Same check as the other overload, but with no log message.
        /// </summary>
        public bool ObterPermissao(ETipoPermissao tipoPermissao)
        {
            ITelaSenha autenticador = new Autenticacao.TelaSenhaNova(tipoPermissao, ETelaSistema.TelaPedido.Descricao);
            return _controlador.ObterPermissao(autenticador);
        }

        /// <summary>
        /// Acts only when the controller reports an entry or exit order; for any other order
        /// nothing changes. If reopening is granted, the screen is unlocked, the situation is set
        /// back to EmAberto and the items' situations are refreshed. A refusal locks the screen.
        /// </summary>
        private void ObterPermissaoAlteracaoSituacao()
        {
            ETipoPermissao tipoPermissao = ETipoPermissao.ReabrirPedidoEntradaSaida;
            if (_controlador.PedidoDeEntradaOuSaida())
            {
                if (ObterPermissao(tipoPermissao))
                {
                    LiberarEdicaoCampos();
                    cboSituacao.SelectedItem = ESituacaoPedido.EmAberto;
                    _controlador.AtualizarSituacaoItens();
                }
                else
                {
                    TravarEdicaoCampos();
                }
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so ExcluirPedido runs only after permission is granted.
        /// The result is true only when both the permission and the deletion succeed.
        /// </summary>
        private bool ObterPermissaoExclusao()
        {
            ETipoPermissao tipoPermissao = ETipoPermissao.ReabrirPedidoEntradaSaida;
            return ObterPermissao(tipoPermissao) && _controlador.ExcluirPedido();
        }

        /// <summary>
        /// Publishes a fixed informational notice through the shared message manager rather than a
        /// MessageBox.
        /// </summary>
        private void AvisoPermissao()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Usuário sem permissão para exclusão");
            GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", sb.ToString(), EnumeradorTipoMensagem.INFORMATIVA);
        }

        /// <summary>
        /// Each ChameTela helper creates a new dialog and hands it to the controller, which shows
        /// it and applies whatever the user selects.
        /// </summary>
        private void ChameTelaPesquisaVendedor()
        {
            IPesquisaFuncionario pesqVendedor = new Papel.PesquisaFuncionario();
            _controlador.PesquisarVendedor(pesqVendedor);
        }

        private void ChameTelaPesquisaProduto()
        {
            IPesquisaProdutoGrade pesqProduto = new Logistica.PesquisaProdutoGrade();
            _controlador.PesquisarProduto(pesqProduto);
        }

        private void ChameTelaPesquisaCliente()
        {
            IPesquisaClienteLegado pesqCliente = new Papel.PesquisaClienteLegado();
            _controlador.PesquisarCliente(pesqCliente);
        }

        private void ChameTelaPesquisaNotaFiscal()
        {
            IPesquisaNotaFiscal pesqNota = new PesquisaNotaFiscal();
            _controlador.PesquisarNotaFiscal(pesqNota);
        }

        /// <summary>
        /// Opens the quantities dialog for the grade item that currently has focus in the grid.
        /// </summary>
        private void ChameTelaQuantidades()
        {
            ITelaQuantidadesGrade telaQtdes = new Logistica.TelaQuantidadesGrade();
            _controlador.SelecionarQuantidades(telaQtdes);
        }

        /// <summary>
        /// Passes a committed situation choice to the controller, which decides what the change
        /// means for the order.
        /// </summary>
        private void cboSituacao_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _controlador.MudancaSituacaoPedido();
        }

        
        private void cboTipoPedido_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _controlador.MudancaTipoPedido();
        }

        
        /// <summary>
        /// Marks the key as handled, which discards the character, unless it is a control
        /// character, backspace, a digit or Enter. Backspace and Enter are control characters too,
        /// so char.IsControl already lets them through. For example, 'a' is suppressed, '7' passes,
        /// and Ctrl key combinations that produce control characters pass.
        /// </summary>
        private void PermitaApenasDigitosNumericos(KeyPressEventArgs e)
        {
            if ((!char.IsControl(e.KeyChar)) && (e.KeyChar != (char) Keys.Back) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != (char)Keys.Return))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// The cast throws InvalidCastException if the controller does not implement IObservador.
        /// On success the controller receives the subject's notifications.
        /// </summary>
        private void InscreverControlador(IAssunto assunto)
        {
            IObservador observador = (IObservador)_controlador;
            assunto.Inscrever(observador);
        }

        /// <summary>
        /// The client, seller and collection-number text boxes all share the same digits-only
        /// filter.
        /// </summary>
        private void txtNumeroColeta_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        private void txtCodigoCliente_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }

        private void txtCodigoVendedor_KeyPress(object sender, KeyPressEventArgs e)
        {
            PermitaApenasDigitosNumericos(e);
        }
               
        /// <summary>
        /// Finds the grid through the editor's Parent, so it depends on the editor being hosted
        /// directly in the GridControl. Only the invoice id column is restricted to digits; other
        /// columns accept any key.
        /// </summary>
        private void inplaceEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            BaseEdit edit = (BaseEdit) sender;
            GridControl gridControl = (GridControl) edit.Parent;
            GridView gridView = (GridView) gridControl.FocusedView;
            if(gridView.FocusedColumn == colIdNotaFiscalGrid)
            {
                PermitaApenasDigitosNumericos(e); 
            }
        }

        /// <summary>
        /// Enter with a blank or whitespace-only code opens the seller search dialog. With a typed
        /// code, the controller is asked to resolve it without a dialog.
        /// </summary>
        private void txtCodigoVendedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if(string.IsNullOrEmpty(txtCodigoVendedor.Text.Trim()))
                    ChameTelaPesquisaVendedor();
                else
                {
                    _controlador.PesquisarVendedor();
                }
            }
        }
        /// <summary>
        /// Same blank-or-typed rule as the seller field, applied to the client code.
        /// </summary>
        private void txtCodigoCliente_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                if (string.IsNullOrEmpty(txtCodigoCliente.Text.Trim()))
                    ChameTelaPesquisaCliente();
                else
                {
                    _controlador.PesquisarCliente();
                }
            }
        }


        /// <summary>
        /// Handles keys inside the open cell editor, which the grid's ProcessGridKey handler does
        /// not cover while an editor has focus. Enter acts according to the focused column, and
        /// Home and End move across the columns.
        /// </summary>
        private void inplaceEditor_KeyDown(object sender, KeyEventArgs e)
        {
            BaseEdit edit = (BaseEdit)sender;
            GridControl gridControl = (GridControl)edit.Parent;
            GridView gridView = (GridView)gridControl.FocusedView;
            int indiceUltimaColuna = gridView.VisibleColumns.Count-1;

            if (e.KeyCode == Keys.Return)
            {
                if (gridView.FocusedColumn == colCodigoProdutoGrid)
                {
                    // A blank product code opens the product search; a typed code is looked up
                    // directly.
                    if (string.IsNullOrEmpty(edit.Text.Trim()))
                        ChameTelaPesquisaProduto();
                    else
                        _controlador.PesquisarProduto();
                }
                else if (gridView.FocusedColumn == colIdNotaFiscalGrid)
                {
                    if (string.IsNullOrEmpty(edit.Text.Trim()))
                        ChameTelaPesquisaNotaFiscal();
                    else 
                        _controlador.PesquisarNotaFiscal();
                }
                else if (gridView.FocusedColumn == colQuantidadesGrid)
                {
                    // The quantities column always opens the dialog on Enter, whatever the cell
                    // contains.
                    ChameTelaQuantidades();
                }
            }
            else if (e.KeyCode == Keys.Home)
            {
                // Jumps to the first visible column and opens its editor only if that column can
                // take focus. Unlike End, it does not search for a focusable column.
                gridView.FocusedColumn = gridView.GetVisibleColumn(0);
                if(gridView.FocusedColumn.OptionsColumn.AllowFocus)
                {
                    gridView.ShowEditor();
                }
            }
            else if(e.KeyCode == Keys.End)
            {
                // Scans left from the last visible column and stops at the first one that can take
                // focus.
                gridView.FocusedColumn = gridView.GetVisibleColumn(ProcuraColunaFocavelDaDireitaParaEsquerda(gridView, indiceUltimaColuna));
            }
        }

        /// <summary>
        /// Recursive scan that returns indiceInicial once that column allows focus or index 0 is
        /// reached, so the result always lies between 0 and the start index. Example: with five
        /// visible columns where indices 4 and 3 are not focusable and 2 is, the calls go 4, 3, 2
        /// and return 2. If no column is focusable, it returns 0 anyway.
        /// </summary>
        private int ProcuraColunaFocavelDaDireitaParaEsquerda(GridView gridView, int indiceInicial )
        {
            if (gridView.GetVisibleColumn(indiceInicial).OptionsColumn.AllowFocus || indiceInicial == 0)
            {
                return indiceInicial;
            }

              return ProcuraColunaFocavelDaDireitaParaEsquerda(gridView, indiceInicial - 1);
        }


        /// <summary>
        /// Mirror of the leftward scan, stopping at the last visible index. Example: starting at 0,
        /// with column 0 not focusable and column 1 focusable, it returns 1. If no column is
        /// focusable, it returns the last index.
        /// </summary>
        private int ProcuraColunaFocavelDaEsquerdaParaDireita(GridView gridView, int indiceInicial)
        {
            int indiceUltimaColuna = gridView.VisibleColumns.Count - 1;
            if (gridView.GetVisibleColumn(indiceInicial).OptionsColumn.AllowFocus || indiceInicial == indiceUltimaColuna)
            {
                return indiceInicial;
            }

            return ProcuraColunaFocavelDaEsquerdaParaDireita(gridView, indiceInicial + 1);
        }

        private void btnPesquisaVendedor_Click(object sender, EventArgs e)
        {
            ChameTelaPesquisaVendedor();
        }

        /// <summary>
        /// The responsible-person search dialog is built inline here instead of through a ChameTela
        /// helper.
        /// </summary>
        private void btnPesquisaResponsavel_Click(object sender, EventArgs e)
        {
            IPesquisaUsuario pesqResponsavel = new PesquisaUsuario();
            _controlador.PesquisarResponsavel(pesqResponsavel);
        }

        private void btnPesquisaCliente_Click(object sender, EventArgs e)
        {
            ChameTelaPesquisaCliente();
        }

        /// <summary>
        /// Opens the invoice registration screen as a sub-screen directly, without going through
        /// the controller and without passing any data from the current order.
        /// </summary>
        private void btnNotasFiscais_Click(object sender, EventArgs e)
        {
            ICadastroNotaFiscal cnf = new CadastroNotaFiscal();
            cnf.MostrarComoSubTela();
        }

        /// <summary>
        /// Handlers are attached every time an editor is shown. Pairing this with HiddenEditor
        /// keeps them from piling up if the same editor instance is shown again.
        /// </summary>
        private void gridViewItens_ShownEditor(object sender, EventArgs e)
        {

            _editorAtualGridItens = ((GridView)sender).ActiveEditor;
            _editorAtualGridItens.DoubleClick += inplaceEditor_DoubleClick;
            _editorAtualGridItens.KeyDown += inplaceEditor_KeyDown;
            _editorAtualGridItens.KeyPress += inplaceEditor_KeyPress;

        }

        /// <summary>
        /// The null check covers a hide with no recorded editor. Clearing the field afterwards
        /// keeps a later hide from detaching handlers twice.
        /// </summary>
        private void gridViewItens_HiddenEditor(object sender, EventArgs e)
        {
            if (_editorAtualGridItens != null)
            {
                _editorAtualGridItens.DoubleClick -= inplaceEditor_DoubleClick;
                _editorAtualGridItens.KeyDown -= inplaceEditor_KeyDown;
                _editorAtualGridItens.KeyPress -= inplaceEditor_KeyPress;
                _editorAtualGridItens = null;
            }

        }

        /// <summary>
        /// Converts the screen mouse position to grid client coordinates, because CalcHitInfo works
        /// with points relative to the control.
        /// </summary>
        private void inplaceEditor_DoubleClick(object sender, EventArgs e)
        {
            BaseEdit edit = (BaseEdit)sender;
            GridControl gridControl = (GridControl)edit.Parent;
            Point p = gridControl.PointToClient(MousePosition);
            GridView gridView = (GridView)gridControl.FocusedView;

            TratarClickDuploNaGrid(gridView, p);
        }


        /// <summary>
        /// Only a double-click on a row or cell opens the quantities dialog, and only when the
        /// focused column is the quantities column. The check uses the focused column, not the
        /// column that was hit.
        /// </summary>
        private void TratarClickDuploNaGrid(GridView view, Point point)
        {
            GridHitInfo hitInfo = view.CalcHitInfo(point);

            if (hitInfo.InRow || hitInfo.InRowCell)
            {
                if (view.FocusedColumn == colQuantidadesGrid)
                {
                    ChameTelaQuantidades();
                }
            }
        }


        /// <summary>
        /// This handler and the two after it copy a field's text into a display copy elsewhere on
        /// the form. Each cast throws if the sender is not a TextBox.
        /// </summary>
        private void txtNumero_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txtNumeroPedido.Text = txt.Text;
        }

        private void txtNomeCliente_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txtCliente.Text = txt.Text;
        }

        private void txtId_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            txtIdPedido.Text = txt.Text;
        }

        /// <summary>
        /// Every change of the current item in the binding source, for example moving to another
        /// row, makes the controller refresh the item.
        /// </summary>
        private void iRepresentacaoItemPedidoBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            _controlador.AtualizarItem();
        }

        /// <summary>
        /// The empty override does not call the base method, so the form's KeyUp event is never
        /// raised.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Enter, Esc, Home and plus get custom handling; all other keys fall through to the grid's
        /// default behaviour. Add is the keypad plus, and Oemplus is the main keyboard's
        /// plus/equals key.
        /// </summary>
        private void gridItens_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TratarTeclaEnterNaGrid(e, sender);

            }
            else if (e.KeyCode == Keys.Escape)
            {
                TratarTeclaEscNaGrid(e, sender);
            }
            else if (e.KeyCode == Keys.Home)
            {
                TratarTeclaHomeNaGrid(e, sender);
            }
            else if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus)
            {
                TratarTeclaMaisNaGrid(e, sender);
            }
        }

        /// <summary>
        /// Setting Handled stops the grid's own processing of the key. gridViewItens_InitNewRow
        /// also focuses the first column of new rows.
        /// </summary>
        private void TratarTeclaMaisNaGrid(KeyEventArgs e, object sender)
        {
            gridViewItens.AddNewRow();
            FocarPrimeiraColunaDaLinhaAtual();
            e.Handled = true;
        }

        private void TratarTeclaHomeNaGrid(KeyEventArgs e, object sender)
        {
            gridViewItens.FocusedColumn = gridViewItens.GetVisibleColumn(0);
            if (gridViewItens.FocusedColumn.OptionsColumn.AllowFocus)
            {
                gridViewItens.ShowEditor();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Moves one column left and opens the editor there. If the new column cannot take focus,
        /// the same key is processed again recursively, so it keeps stepping left until it reaches
        /// a focusable column or index 0. Example: starting at index 3, with index 2 not focusable
        /// and index 1 focusable, it ends at 1 with the editor open.
        /// </summary>
        private void TratarTeclaEscNaGrid(KeyEventArgs e, object sender)
        {
            if (gridViewItens.FocusedColumn.VisibleIndex != 0)
            {
                gridViewItens.FocusedColumn = gridViewItens.GetVisibleColumn(gridViewItens.FocusedColumn.VisibleIndex - 1);
                if (!gridViewItens.FocusedColumn.OptionsColumn.AllowFocus)
                {
                    gridItens_ProcessGridKey(sender, e);
                }
                else
                {
                    gridViewItens.ShowEditor();
                }
            }
            else
            {
                // At the first column, it moves to the previous row's first column unless the
                // focused row handle is 0.
                if (gridViewItens.FocusedRowHandle != 0)
                {
                    gridViewItens.FocusedRowHandle--;
                    gridViewItens.FocusedColumn = gridViewItens.GetVisibleColumn(0);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Moves one column right, recursing past columns that cannot take focus. At the last
        /// column it goes to the next row, or adds a row when already on the last one, and then
        /// focuses column 0. Example: with four visible columns, focus on index 3 of the last row
        /// adds a row; if column 0 of that row cannot take focus, the recursive Enter moves on to
        /// column 1.
        /// </summary>
        private void TratarTeclaEnterNaGrid(KeyEventArgs e, object sender)
        {
            if (gridViewItens.FocusedColumn.VisibleIndex < gridViewItens.VisibleColumns.Count - 1)
            {
                gridViewItens.FocusedColumn = gridViewItens.GetVisibleColumn(gridViewItens.FocusedColumn.VisibleIndex + 1);
                if (!gridViewItens.FocusedColumn.OptionsColumn.AllowFocus)
                {
                    gridItens_ProcessGridKey(sender, e);
                }
                else
                {
                    gridViewItens.ShowEditor();
                }
            }
            else
            {
                if (gridViewItens.FocusedRowHandle != gridViewItens.RowCount - 1)
                {
                    gridViewItens.FocusedRowHandle++;
                }
                else
                {
                    gridViewItens.AddNewRow();
                }
                gridViewItens.FocusedColumn = gridViewItens.GetVisibleColumn(0);
                if (!gridViewItens.FocusedColumn.OptionsColumn.AllowFocus)
                {
                    gridItens_ProcessGridKey(sender, e);
                }
                else
                {
                    gridViewItens.ShowEditor();
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Supplies the new item instead of letting the binding source construct one. The factory
        /// creates the adapter, it receives MensagemQtde and is subscribed to the controller, and
        /// then it is returned through NewObject. The cast to IAssunto throws if the adapter does
        /// not implement it.
        /// </summary>
        private void iRepresentacaoItemPedidoBindingSource_AddingNew(object sender, AddingNewEventArgs e)
        {
            IRepresentacaoItemPedidoNaTelaPedido itemPed = CriadorControladorTela.CrieAdaptadorItemPedido();
            itemPed.MensagemQuantidades(MensagemQtde);
            InscreverControlador((IAssunto)itemPed);
            e.NewObject = itemPed;
        }

        /// <summary>
        /// Any added or removed row recalculates the order totals.
        /// </summary>
        private void gridViewItens_RowCountChanged(object sender, EventArgs e)
        {
            _controlador.AtualizarTotais();
        }

        /// <summary>
        /// Each attempt to open a cell editor asks the controller first; a false answer cancels the
        /// editor.
        /// </summary>
        private void gridViewItens_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !_controlador.PermitirEdicaoItem();
        }

        /// <summary>
        /// This handler and the three that follow run only while
        /// HabiliteEventosDescontoAcrescimoPedido has them attached, and each one recalculates the
        /// totals.
        /// </summary>
        private void cleAcrescimo_TextChanged(object sender, EventArgs e)
        {
            _controlador.AtualizarTotais();
        }

        private void cboTipoAcrescimo_SelectedValueChanged(object sender, EventArgs e)
        {
            _controlador.AtualizarTotais();
        }

        private void cleDesconto_TextChanged(object sender, EventArgs e)
        {
            _controlador.AtualizarTotais();
        }

        private void cboTipoDesconto_SelectedValueChanged(object sender, EventArgs e)
        {
            _controlador.AtualizarTotais();
        }

        private void btnConfiguracoes_Click(object sender, EventArgs e)
        {
            ITelaConfiguracao telaConfig = new TelaConfiguracao();
            telaConfig.Apresentar();
        }

        /// <summary>
        /// Removes the group-box item from the grid's context menu through the layout utility.
        /// </summary>
        private void gridViewItens_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            UtilitarioDeLayoutDevExpress.RetiraCaixaDeAgrupamentoDoMenuDeContexto(e);
        }

        /// <summary>
        /// A new row starts with focus on its first focusable column and that column's editor open.
        /// </summary>
        private void gridViewItens_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            FocarPrimeiraColunaDaLinhaAtual();
        }

        /// <summary>
        /// If no column can take focus, the search returns the last index and the editor stays
        /// closed because AllowFocus is false.
        /// </summary>
        private void FocarPrimeiraColunaDaLinhaAtual()
        {
            gridViewItens.FocusedColumn = gridViewItens.GetVisibleColumn(ProcuraColunaFocavelDaEsquerdaParaDireita(gridViewItens, 0));
            if (gridViewItens.FocusedColumn.OptionsColumn.AllowFocus)
            {
                gridViewItens.ShowEditor();
            }
        }

        private void btnSalvarObservacao_Click(object sender, EventArgs e)
        {
            _controlador.SalvarObservacao();
        }

        private void barra_Load(object sender, EventArgs e)
        {

        }

        
        /// <summary>
        /// On Remove, records the current item in the controller's list of deleted items. Handled
        /// is left false, so the navigator still removes the row itself. The as cast yields null
        /// when there is no current item of that type, and that null is passed on unchanged.
        /// </summary>
        private void gridItens_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType == NavigatorButtonType.Remove)           
            {
                IRepresentacaoItemPedidoNaTelaPedido item = iRepresentacaoItemPedidoBindingSource.Current as IRepresentacaoItemPedidoNaTelaPedido;
                _controlador.AdcioneItensExcluidos(item);
                
            }
           

        }

    }
}
