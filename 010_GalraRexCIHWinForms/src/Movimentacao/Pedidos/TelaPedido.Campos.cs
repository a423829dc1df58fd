/*
 * Binds the order screen's controls to the ITelaPedido contract and forwards the screen commands
 * to _controlador. Each header and item property reads or writes one text, date or combo control.
 * The items grid shows adapters built from the order items; ListaItens wraps them, subscribes the
 * controller to each one and sorts them by product code. A grid lookup editor over
 * bsProdutoGradeSimples lets the user pick a product by reference and passes the chosen code to
 * the controller. InstanciarEditoresGridItens must run before InicializarEditorReferencia and
 * before the list setters, since those dereference the editors it creates.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Win;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    public partial class TelaPedido : FormBaseWin, ITelaPedido
    {
        #region Controle y Grid

        /// <summary>
        /// Sets up the product lookup used in the items grid. Its rows come from
        /// bsProdutoGradeSimples, which DadosBasicosProdutos fills. The popup is 650 pixels wide
        /// and shows four columns with widths of 80, 100, 320 and 150.
        /// </summary>
        private void InicializarEditorReferencia()
        {
            _lkpReferenciaItem.DataSource = bsProdutoGradeSimples;
            _lkpReferenciaItem.PopupFormWidth = 650;

            // Clearing first means the view ends up with exactly the columns added below, whatever
            // it held before this call.
            _lkpReferenciaItem.View.Columns.Clear();

            var referencia = _lkpReferenciaItem.View.Columns.AddField("Referencia");
            referencia.VisibleIndex = 0;
            referencia.Caption = "Referência";
            referencia.Width = 80;

            var codigo = _lkpReferenciaItem.View.Columns.AddField("Codigo");
            codigo.VisibleIndex = 1;
            codigo.Caption = "Código";
            codigo.Width = 100;

            var descricao = _lkpReferenciaItem.View.Columns.AddField("Descricao");
            descricao.VisibleIndex = 2;
            descricao.Caption = "Descrição";
            descricao.Width = 320;

            var nomeFornecedor = _lkpReferenciaItem.View.Columns.AddField("NomeFornecedor");
            nomeFornecedor.VisibleIndex = 3;
            nomeFornecedor.Caption = "Fornecedor";
            nomeFornecedor.Width = 150;
            
            // The Inativo field is added as a column but kept hidden; View_CustomRowFilter reads
            // this field from each row to decide whether the row is shown.
            var inativo = _lkpReferenciaItem.View.Columns.AddField("Inativo");
            inativo.Visible = false;

            // The cell shows the Referencia text, but the EditValue becomes the Codigo of the
            // chosen row. That Codigo is what _lkpReferenciaItem_EditValueChanged passes on to the
            // controller.
            _lkpReferenciaItem.DisplayMember = "Referencia";
            _lkpReferenciaItem.ValueMember = "Codigo";

            // Standard style lets the user type in the cell. With autocomplete off, typing does
            // not jump to a matching row. An empty NullText shows a blank cell instead of a
            // placeholder when no value is set.
            _lkpReferenciaItem.TextEditStyle = TextEditStyles.Standard;
            _lkpReferenciaItem.AutoComplete = false;
            _lkpReferenciaItem.HideSelection = false;
            _lkpReferenciaItem.NullText = string.Empty;

            // The handlers are attached with +=, so calling this method twice would make each of
            // them run twice per event.
            _lkpReferenciaItem.EditValueChanged += _lkpReferenciaItem_EditValueChanged;
            _lkpReferenciaItem.ProcessNewValue += _lkpReferenciaItem_ProcessNewValue;
        }

        /// <summary>
        /// Hides product rows flagged as inactive. Rows whose list-source row is null are left to
        /// the default filtering. For a row with Inativo true, Handled is set so the hidden state
        /// overrides the default filter; other rows keep Handled false and are filtered normally.
        /// The cast to bool requires Inativo to hold a non-null boolean.
        /// </summary>
        private void View_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            GridView view = sender as GridView;
            if (view.DataController.GetListSourceRow(e.ListSourceRow) == null)
                return;

            bool inativo = (bool)view.GetListSourceRowCellValue(e.ListSourceRow, "Inativo");

            if (inativo)
            {
                e.Visible = false;
                e.Handled = true;
            }

        }

        /// <summary>
        /// Marks text that matches no lookup row as processed by this handler. Nothing is added to
        /// the lookup's data source here.
        /// </summary>
        private void _lkpReferenciaItem_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Reacts to a new selection in the reference lookup by telling the controller which
        /// product was chosen.
        /// </summary>
        private void _lkpReferenciaItem_EditValueChanged(object sender, EventArgs e)
        {

            GridLookUpEdit combo = (GridLookUpEdit)sender;

            // A null EditValue, as when the cell is cleared, does not reach the controller.
            if (combo.EditValue != null)
            {
                // The value is the Codigo of the chosen row, because ValueMember is Codigo; for
                // example, a row with Codigo 1234 sends "1234".
                string par = combo.EditValue.ToString();
                _controlador.SelecionarProdutoPeloCampoReferencia(par);
                // After the controller has handled the selection, an Enter keystroke is sent to
                // the active control.
                SendKeys.Send("{ENTER}");
            }
            
        }

        /// <summary>
        /// Only creates the repository editors used by the items grid columns; masks, items and
        /// styles are applied by the helper methods below.
        /// </summary>
        private void InstanciarEditoresGridItens()
        {

            _lkpReferenciaItem = new RepositoryItemGridLookUpEdit();
            _cboCorItem = new RepositoryItemComboBox();
            _cboSituacaoItem = new RepositoryItemComboBox();
            _cboCaixaItem = new RepositoryItemComboBox();

            _cboTipoDescontoCompraItem = new RepositoryItemComboBox();
            _cboTipoDescontoVendaItem = new RepositoryItemComboBox();
            _cleDescontoVenda = new RepositoryItemCalcEdit();
            _cleDescontoCompra = new RepositoryItemCalcEdit();
            _cboTipoAcrescimoCompraItem      = new RepositoryItemComboBox();
            _cboTipoAcrescimoVendaItem       = new RepositoryItemComboBox();
            _cleAcrescimoVenda               = new RepositoryItemCalcEdit();
            _cleAcrescimoCompra              = new RepositoryItemCalcEdit();
            _clePrecoVenda                   = new RepositoryItemCalcEdit();
            _clePrecoCompra                  = new RepositoryItemCalcEdit();
            _dtePrevisaoEntregaItem          = new RepositoryItemDateEdit();
            _dteColetaItem                   = new RepositoryItemDateEdit();
            _chkItem                         = new RepositoryItemCheckEdit();
            _memItem                         = new RepositoryItemMemoExEdit();
            _txeValorVenda                   = new RepositoryItemTextEdit();
            _txeValorCompra                  = new RepositoryItemTextEdit();
        }

        /// <summary>
        /// Adds the two discount types, percentage and absolute value, to each combo in the list.
        /// </summary>
        private void PreencheCombosTipoDesconto(IList<RepositoryItemComboBox> comboBoxes)
        {
            foreach (RepositoryItemComboBox comboBox in comboBoxes)
            {
                PreencheComboTipoDesconto(comboBox);
            }
        }

        /// <summary>
        /// The mask "######0.00" keeps at least one integer digit and exactly two decimals, so 5
        /// shows as 5.00 and 0.5 as 0.50. UseMaskAsDisplayFormat applies the same format while the
        /// cell is not being edited.
        /// </summary>
        private void AdicionarMascaraParaValoresNumericos(IList<RepositoryItemCalcEdit> calcEdits)
        {
            foreach (RepositoryItemCalcEdit calcEdit in calcEdits)
            {
                calcEdit.Mask.EditMask = "######0.00";
                calcEdit.Mask.MaskType = MaskType.Numeric;
                calcEdit.Mask.UseMaskAsDisplayFormat = true;
            }
        }

        /// <summary>
        /// The "c" mask formats values as currency in the current culture, both while editing and,
        /// through UseMaskAsDisplayFormat, while only displaying.
        /// </summary>
        private void AdicionarMascaraParaValoresMonetarios(IList<RepositoryItemCalcEdit> calcEdits)
        {
            foreach (RepositoryItemCalcEdit calcEdit in calcEdits)
            {
                calcEdit.Mask.EditMask = "c";
                calcEdit.Mask.MaskType = MaskType.Numeric;
                calcEdit.Mask.UseMaskAsDisplayFormat = true;
            }
        }

        /// <summary>
        /// Text-edit counterpart of the overload above, for editors that show values rather than
        /// calculate them.
        /// </summary>
        private void AdicionarMascaraParaValoresMonetarios(IList<RepositoryItemTextEdit> textEdits)
        {
            foreach (RepositoryItemTextEdit textEdit in textEdits)
            {
                textEdit.Mask.EditMask = "c";
                textEdit.Mask.MaskType = MaskType.Numeric;
                textEdit.Mask.UseMaskAsDisplayFormat = true;
            }
        }

        /// <summary>
        /// DisableTextEditor blocks typing, so the user can only pick one of the combo's items.
        /// </summary>
        private void ImpedirEdicaoComboBox(IList<RepositoryItemComboBox> lista)
        {

            foreach (RepositoryItemComboBox comboBox in lista)
            {
                comboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
            }
        }

        /// <summary>
        /// The items are the enum values themselves, not text, so the selected item can be cast
        /// back to ETipoDesconto. Items are appended without clearing, so a second call on the same
        /// combo would list each type twice.
        /// </summary>
        private void PreencheComboTipoDesconto(RepositoryItemComboBox comboBox)
        {

            comboBox.Items.Add(ETipoDesconto.Percentual);
            comboBox.Items.Add(ETipoDesconto.ValorAbsoluto);
        }

        /// <summary>
        /// Adds the five order situations in this order, from EmAberto to Devolvido, as enum
        /// values.
        /// </summary>
        private void PreencheComboSituacao(RepositoryItemComboBox comboBox)
        {

            comboBox.Items.Add(ESituacaoPedido.EmAberto);
            comboBox.Items.Add(ESituacaoPedido.Despachado);
            comboBox.Items.Add(ESituacaoPedido.Entregue);
            comboBox.Items.Add(ESituacaoPedido.Cancelado);
            comboBox.Items.Add(ESituacaoPedido.Devolvido);
        }

        public void Limpar()
        {
            _controlador.Limpar();
        }

        public void SomenteLeitura()
        {
            _controlador.SomenteLeitura();
        }

        /// <summary>
        /// The controller enters edit mode first, and then the permission to change the situation
        /// is applied on top of that state.
        /// </summary>
        public void Edicao()
        {
            _controlador.Edicao();
            ObterPermissaoAlteracaoSituacao();
        }

        public bool Salvar()
        {
            return _controlador.SalvarPedido();
        }

        /// <summary>
        /// Each search uses a new PesquisaPedido, and the result reports what the controller's
        /// search returned.
        /// </summary>
        public bool Pesquisa()
        {
            IPesquisaPedido pesquisa = new PesquisaPedido();
            return _controlador.PesquisaPedido(pesquisa);
        }

        public void Recarregar()
        {
            _controlador.Recarregar();
        }

        /// <summary>
        /// Orders that the controller does not classify as entry or exit orders are deleted
        /// directly. For the other orders, the result is whatever ObterPermissaoExclusao returns.
        /// </summary>
        public bool Excluir()
        {
            if(!_controlador.PedidoDeEntradaOuSaida())
            {
                return _controlador.ExcluirPedido();
            }
            return ObterPermissaoExclusao();
        }

        public void  PrepararCopia(){ _controlador.PrepararCopia(); }
        public void Sair(){  Close(); }
        /// <summary>
        /// Builds a numbered list starting at 1 and shows it in a warning box. For example,
        /// ["a","b"] gives "1 - a\r\n2 - b\r\n\r\n" after the header. An empty list still shows the
        /// box with only the header, and a null list throws at Count.
        /// </summary>
        public void ExibaInconsistencias(IList<string> inconsistencias)
        {
            string listaInconsistencias = "";
            short variacaoContador = 0;
            if (inconsistencias.Count > 0)
            {
                foreach (string str in inconsistencias)
                {
                    listaInconsistencias += ++variacaoContador + " - " + str + "\r\n";
                }
                listaInconsistencias += "\r\n";
            }
            MessageBox.Show("As seguintes inconsistências foram encontradas:\r\n\r\n" + listaInconsistencias, "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// Same numbered warning, built from each box's Descricao, for boxes whose number of units
        /// is zero or less.
        /// </summary>
        public void ExibaAlertaCaixasInvalidas(IList<ICaixa> caixas)
        {
            string listaCaixas = string.Empty;
            short variacaoContador = 0;
            if (caixas.Count > 0)
            {
                listaCaixas = string.Empty;
                foreach (ICaixa caixa in caixas)
                {
                    listaCaixas += ++variacaoContador + " - " + caixa.Descricao + "\r\n";
                }
                listaCaixas += "\r\n";
            }
            MessageBox.Show("As seguintes caixas estão cadastradas no sistema com número de unidades menor ou igual a zero: \r\n " + listaCaixas, "Alerta",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public string Identificador
        {
            get { return txtId.Text; }
            set { txtId.Text = value; }
        }

		public string Numero
		{
            get { return txtNumero.Text; }
            set { txtNumero.Text = value; }
		}
		
		/// <summary>
		/// The getter unboxes the selected item, so it throws if nothing is selected. The setter
		/// also records _tipoAnterior, which changes only when code assigns this property and not
		/// when the user picks another item. TipoAnteriorPedido therefore lets the current
		/// selection be compared with the last value that was loaded.
		/// </summary>
		public ETipoPedido TipoPedido
		{
            get { return (ETipoPedido)cboTipoPedido.SelectedItem; }
            set { cboTipoPedido.SelectedItem = value; _tipoAnterior = value; }
		}
        public ETipoPedido TipoAnteriorPedido { get { return _tipoAnterior; } }

		public DateTime DataCadastro
		{
            get { return dteDataCadastro.DateTime; }
            set { dteDataCadastro.DateTime = value; }
		}

        public string NomeResponsavel
        {
            get { return txtResponsavel.Text; }
            set { txtResponsavel.Text = value; }
        }
		
		/// <summary>
		/// Only stores the flag; this part does not read it.
		/// </summary>
		public void HabilitarMudancaResponsavel(bool valor)
		{
			_habilitarMudancaResponsavel = valor;
		}

		/// <summary>
		/// Follows the same pattern as TipoPedido: the setter records _situacaoAnterior, so
		/// SituacaoAnteriorPedido keeps the last situation set by code while the combo shows the
		/// user's choice.
		/// </summary>
		public ESituacaoPedido SituacaoPedido
		{
            get { return (ESituacaoPedido)cboSituacao.SelectedItem; }
			set { cboSituacao.SelectedItem = value; _situacaoAnterior = value; }
		}

        public ESituacaoPedido SituacaoAnteriorPedido { get { return _situacaoAnterior; } }

		public DateTime DataUltimaMudancaSituacao
		{
            get { return dteDataUltimaMudancaSituacao.DateTime; }
            set { dteDataUltimaMudancaSituacao.DateTime = value; }
		}


        public string NomeResponsavelFaturamento
        {
            get { return txtRespFaturamento.Text; }
            set { txtRespFaturamento.Text = value; }
        }

        public DateTime DataPedido
        {
            get { return dteDataPedido.DateTime; }
            set { dteDataPedido.DateTime = value; } 
        }

        public DateTime DataPrevisaoEntrega
        {
            get { return dtePrevisaoEntrega.DateTime; }
            set { dtePrevisaoEntrega.DateTime = value; }
        }

        public DateTime DataColeta
        {
            get { return dteDataColeta.DateTime; }
            set { dteDataColeta.DateTime = value; }
        }

        public string NumeroColeta
        {
            get { return txtNumeroColeta.Text; }
            set { txtNumeroColeta.Text = value; }
        }

        public DateTime DataSaida
        {
            get { return dteDataSaida.DateTime; }
            set { dteDataSaida.DateTime = value; }
        }

        public string CodigoCliente
        {
            get { return txtCodigoCliente.Text; }
            set { txtCodigoCliente.Text = value; }
        }

        public string NomeCliente
        {
            get { return txtNomeCliente.Text; }
            set { txtNomeCliente.Text = value; }
        }

        public string EnderecoCliente
        {
            get { return txtEndereco.Text; }
            set { txtEndereco.Text = value; }
        }

        public string BairroCliente
        {
            get { return txtBairro.Text; }
            set { txtBairro.Text = value; }
        }

        public string CidadeCliente
        {
            get { return txtCidade.Text; }
            set { txtCidade.Text = value; }
        }

        public string UfCliente
        {
            get { return txtUF.Text; }
            set { txtUF.Text = value; }
        }


        public string CodigoVendedor
        {
            get { return txtCodigoVendedor.Text; }
            set { txtCodigoVendedor.Text = value; }
        }

        public string NomeVendedor
        {
            get { return txtNomeVendedor.Text; }
            set { txtNomeVendedor.Text = value; }
        }

		/// <summary>
		/// The observation text is read from and written to the control z.
		/// </summary>
		public string Observacao
        {
            get { return z.Text; }
            set { z.Text = value; }
		}

		#region TELA DO ITEM

        public string NumeroPedidoItem
        {
            get { return txtNumeroPedido.Text; }
          set { txtNumeroPedido.Text = value; } 
        }

        public string ClienteItem
        {
            get { return txtCliente.Text; }
            set { txtCliente.Text = value; }
        }

        public string CodigoProdutoItem
        {
            get { return txtCodigoProduto.Text; }
            set { txtCodigoProduto.Text = value; }
        }

        public string MarcaProdutoItem
        {
            get { return txtMarca.Text; }
            set { txtMarca.Text = value; }
        }

        public string FornecedorProdutoItem
        {
            get { return txtFornecedor.Text; }
            set { txtFornecedor.Text = value; }
        }

        public string ValorUnitarioItem
        {
            get { return txeValorUnitario.Text; }
            set { txeValorUnitario.Text = value; }
        }

        public string TotalCaixas
        {
            get { return txtCaixas.Text; }
            set { txtCaixas.Text = value; }
        }

        public string TotalPares
        {
            get { return txtPares.Text; }
            set { txtPares.Text = value; }
        }

        public string TotalCompra
        {
            get { return txeCompra.Text; }
            set { txeCompra.Text = value; }
        }

        public string TotalVenda
        {
            get { return txeVenda.Text; }
            set { txeVenda.Text = value; }
        }

        /// <summary>
        /// Write-only property. A negative difference is shown in dark red, and zero or a positive
        /// value uses the normal window text color; for example, -12.5 shows "-12.5" in red. The
        /// text comes from decimal.ToString in the current culture, with no currency format.
        /// </summary>
        public decimal Diferenca
        {
            set 
            { 
                txeDiferenca.ForeColor = value < 0 ? System.Drawing.Color.DarkRed : System.Drawing.SystemColors.WindowText;
                txeDiferenca.Text = value.ToString(); 
            }
        }

        public decimal Acrescimos
        {
            get { return cleAcrescimo.Value; }
            set { cleAcrescimo.Value = value; }
        }

        public ETipoDesconto TipoAcrescimos
        {
            get { return (ETipoDesconto)cboTipoAcrescimo.SelectedItem; }
            set { cboTipoAcrescimo.SelectedItem = value; }
        }

        public decimal Descontos
        {
            get { return cleDesconto.Value; }
            set { cleDesconto.Value = value; }
        }

        public ETipoDesconto TipoDescontos
        {
            get { return (ETipoDesconto)cboTipoDesconto.SelectedItem; }
            set { cboTipoDesconto.SelectedItem = value; }
        }

        public string TotalVendaLiquido
        {
            get { return txeVendaTotal.Text; }
            set { txeVendaTotal.Text = value; }
        }

		#endregion

		#region tela dos itens

		/// <summary>
		/// The getter casts the grid's DataSource to the adapter list type and returns the adapters
		/// themselves, cast to IItemPedido, in a new list. A null DataSource gives an empty list.
		/// </summary>
		public IList<IItemPedido> ListaItens
		{
			get
			{
				IList<IRepresentacaoItemPedidoNaTelaPedido> listaInterna = (IList<IRepresentacaoItemPedidoNaTelaPedido>)iRepresentacaoItemPedidoBindingSource.DataSource;
				IList<IItemPedido> retorno = new List<IItemPedido>();

				if (listaInterna == null)
					return retorno;

				foreach (IRepresentacaoItemPedidoNaTelaPedido item in listaInterna)
				{
					IItemPedido novoItem = (IItemPedido)item;
					retorno.Add(novoItem);
				}

				return retorno;
			}
			set
			{
				// Each item is wrapped in an adapter, given the MensagemQtde callback and
				// subscribed to the controller through InscreverControlador. This is how edits in
				// the grid reach the controller.
				IList<IRepresentacaoItemPedidoNaTelaPedido> listaAuxilixar = new List<IRepresentacaoItemPedidoNaTelaPedido>();
				foreach (IItemPedido item in value)
				{
					IRepresentacaoItemPedidoNaTelaPedido itemAdaptadoTelaItem = CriadorControladorTela.CrieAdaptadorItemPedido(item);
					itemAdaptadoTelaItem.MensagemQuantidades(MensagemQtde);
					InscreverControlador((IAssunto)itemAdaptadoTelaItem);
					listaAuxilixar.Add(itemAdaptadoTelaItem);
				}
				// The adapters are ordered by their item's Codigo, ascending, before binding, so
				// the grid order does not depend on the order of the input list. A null value
				// throws at the foreach.
				var listaOrdenada = listaAuxilixar.OrderBy(item => item.ObtenhaItem().Codigo);
				listaAuxilixar = listaOrdenada.ToList();

				iRepresentacaoItemPedidoBindingSource.DataSource = listaAuxilixar;
			}
		}

		/// <summary>
		/// Current is the focused adapter, cast to IItemPedido, and is null when the grid has no
		/// rows. RepresentacaoItemAtual returns the same object typed as the adapter.
		/// </summary>
		public IItemPedido ItemAtual
		{
			get { return (IItemPedido)iRepresentacaoItemPedidoBindingSource.Current; }
		}
        public IRepresentacaoItemPedidoNaTelaPedido RepresentacaoItemAtual
        {
            get { return (IRepresentacaoItemPedidoNaTelaPedido)iRepresentacaoItemPedidoBindingSource.Current; }
        }
        /// <summary>
        /// Reads and writes the active cell editor held in _editorAtualGridItens.
        /// ValorAnteriorEditorAtualGridItens returns OldEditValue, the value before the current
        /// edit.
        /// </summary>
        public object ValorEditorAtualGridItens
        {
            get { return _editorAtualGridItens.EditValue; }
            set { _editorAtualGridItens.EditValue = value; }
        }

        public object ValorAnteriorEditorAtualGridItens
        {
            get { return _editorAtualGridItens.OldEditValue; }
        }

        public string ConteudoCelulaAtualGridItens
        {
            get { return _editorAtualGridItens.Text; }
            set { _editorAtualGridItens.Text = value; }
        }

        /// <summary>
        /// Replaces the color choices of the grid's color editor. A null list throws after the
        /// existing items have been cleared.
        /// </summary>
        public IList<ICor> ListaCoresGridItens
        {
            set 
			{
				_cboCorItem.Items.Clear();
                foreach (ICor item in value)
				{
					_cboCorItem.Items.Add(item);
				}
            }
        }

        /// <summary>
        /// Replaces the box choices of the grid's box editor in the same way.
        /// </summary>
        public IList<ICaixa> ListaCaixaGridItens
        {
            set 
			{
				_cboCaixaItem.Items.Clear();
                foreach (ICaixa item in value)
				{
					_cboCaixaItem.Items.Add(item);
				}
            }
        }

        /// <summary>
        /// Feeds the product lookup, which InicializarEditorReferencia bound to
        /// bsProdutoGradeSimples.
        /// </summary>
        public IList<IProdutoGradeSimples> DadosBasicosProdutos
        {
            set
            {
                bsProdutoGradeSimples.DataSource = value;
            }
        }
		#endregion
		
		/// <summary>
		/// Pushes any pending edit in the focused row into the bound adapter.
		/// </summary>
		public void AtualizarItemAtualGridItens()
		{
			gridViewItens.UpdateCurrentRow();
		}

		/// <summary>
		/// Resets every header and item field. Going through the TipoPedido and SituacaoPedido
		/// setters also resets the stored previous values to Compra and EmAberto. Dates become
		/// DateTime.MinValue, except the last situation change, which becomes the current time.
		/// </summary>
		public void LimparCampos()
		{
			txtId.Clear();
			txtNumero.Clear();
			TipoPedido = ETipoPedido.Compra;
			dteDataCadastro.EditValue = DateTime.MinValue;
			SituacaoPedido = ESituacaoPedido.EmAberto;
			dteDataUltimaMudancaSituacao.EditValue = DateTime.Now;
			txtResponsavel.Clear();
			txtRespFaturamento.Clear();
			dteDataPedido.EditValue = DateTime.MinValue;
			dtePrevisaoEntrega.EditValue = DateTime.MinValue;
			dteDataColeta.EditValue = DateTime.MinValue;
			txtNumeroColeta.Clear();
			dteDataSaida.EditValue = DateTime.MinValue;
			txtCodigoCliente.Clear();
			txtNomeCliente.Clear();
			txtEndereco.Clear();
			txtBairro.Clear();
			txtCidade.Clear();
			txtUF.Clear();
			txtCodigoVendedor.Clear();
			txtNomeVendedor.Clear();
			// The observation is not left empty: it receives the controller's default text.
			z.Text = _controlador.ObterTextoPadrao();
			txtNumeroPedido.Clear();
			txtCliente.Clear();
			txtCodigoProduto.Clear();
			txtMarca.Clear();
			txtFornecedor.Clear();
			txeValorUnitario.EditValue = string.Empty;
			txtCaixas.Clear();
			txtPares.Clear();
			txeCompra.EditValue = string.Empty;
			txeVenda.EditValue = string.Empty;
			txeDiferenca.EditValue = string.Empty;
			cleAcrescimo.Value = 0.0m;
			cleDesconto.Value = 0.0m;
			txeVendaTotal.EditValue = string.Empty;
			// Binding a new empty list makes ListaItens return an empty list and leaves no current
			// item.
			iRepresentacaoItemPedidoBindingSource.DataSource = new List<IRepresentacaoItemPedidoNaTelaPedido>();
		}
		#endregion
    }
}
