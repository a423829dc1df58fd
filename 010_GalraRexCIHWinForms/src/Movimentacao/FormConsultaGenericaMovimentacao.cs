/*
 * Runs a search window for one movement kind (NFe, MDFe or Balanco) chosen at construction, and
 * hands the chosen row back to the caller. On Load, PreencherComboCampo lays out the filter row
 * and binds the searchable fields from the controller. Changing or entering the field combo
 * refills the criterion list through PreencherComboCriterio. EfetuarConsulta builds a
 * ConsultaGenerica from the field, criterion and typed value, sends it to the controller, and
 * passes the result to PreencherGrade, which rebuilds the grid's columns for that kind. Pressing
 * Enter on the grid stores the row's code, and for NFe a partial NFe, then closes with OK.
 */
using GalraRex.Controle.Controladores.Consultas;
using GalraRex.Controle.Controladores.Movimentacao;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Estoque;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal;
using DradaRix.PrototipoCriador.Uteis;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Movimentacao
{
    public partial class FormConsultaGenericaMovimentacao : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Search window for one movement kind fixed at construction. The caller reads
        /// CodigoSelecionado and ObjetoRetorno after the window ends itself on a grid Enter.
        /// </summary>
        private ControladorConsultaGenericaMovimentacao _controlador;
        /// <summary>
        /// Fixed for the window's lifetime; it selects the title, the filter layout, the
        /// controller's scope and which grid builder PreencherGrade uses.
        /// </summary>
        private readonly ETipoMovimentacao _tipoMovimentacao;
        /// <summary>
        /// Parsed from cell 0 of the current row, so it holds the NFe or MDFe code column, or the
        /// Balanco Código column.
        /// </summary>
        public long CodigoSelecionado { get; set; }
        public string CodigoString { get; set; }
        /// <summary>
        /// Set only for NFe, to an NFe rebuilt from the grid's cells; for other kinds it stays as
        /// it was.
        /// </summary>
        public Object ObjetoRetorno { get; set; }

        /// <summary>
        /// Filled once in PreencherComboCampo, bound to cboCampo and searched by label in
        /// PreencherComboCriterio.
        /// </summary>
        List<DicionarioConsulta> _campos = null;
        /// <summary>
        /// Set only by PreencherComboCriterio; the condition box's handlers read its TipoDado, so a
        /// field must have been resolved before the user types.
        /// </summary>
        DicionarioConsulta _campoSelecionado = null;

        /// <summary>
        /// The controller is scoped to the same movement kind; the combos are filled later, in the
        /// Load handler, not here.
        /// </summary>
        public FormConsultaGenericaMovimentacao(ETipoMovimentacao tipoMovimentacao)
        {
            _tipoMovimentacao = tipoMovimentacao;
            _controlador = new ControladorConsultaGenericaMovimentacao(tipoMovimentacao);
            InitializeComponent();
        }

        public void PreencherComboCampo()
        {
            // Resets every control to the layout used by kinds without the Tipo filter: Tipo
            // hidden, fields shifted left, and the condition box widened so it still ends at 763
            // (296 + 467), where bConsultar starts.
            cboCampo.Items.Clear();
            lblTipo.Visible = false;
            cboTipo.Visible = false;
            txtCondicao.Left = 296;
            lblCondicao.Left = txtCondicao.Left;
            txtCondicao.Width = 467;
            // Gives cboTipo a known value even while hidden, so EfetuarConsulta always maps it
            // (Venda gives 1).
            cboTipo.Text = "Venda";
            cboCampo.Left = 7;
            lblCampo.Left = cboCampo.Left;
            cboCriterio.Left = 170;
            lblCriterio.Left = cboCriterio.Left;
            switch (_tipoMovimentacao)
            {
                case ETipoMovimentacao.NFe:
                    this.Text = "Consulta - Nota fiscal eletrônica";
                    // NFe shows the Tipo filter and pushes the other controls right: field at 135,
                    // criterion at 299, condition at 423 with width 340, again ending at 763.
                    cboTipo.Visible = true;
                    txtCondicao.Left = 423;
                    txtCondicao.Width = 340;
                    lblCondicao.Left = 423;
                    cboCampo.Left = 135;
                    lblCampo.Left = cboCampo.Left;
                    cboCriterio.Left = 299;
                    lblCriterio.Left = cboCriterio.Left;
                    break;
                case ETipoMovimentacao.MDFe:
                    this.Text = "Consulta - MDF-e";
                    break;
                case ETipoMovimentacao.Balanco:
                    this.Text = "Consulta Balanço";
                    break;
                default:
                    break;
            }

            _campos = _controlador.ObtenhaCamposConsultaGenerica();
            // DisplayMember and ValueMember are set before DataSource so the binding shows Rotulo
            // from its first refresh.
            cboCampo.DisplayMember = "Rotulo";
            cboCampo.ValueMember = "CampoDB";
            cboCampo.DataSource = _campos;
        }

        public void PreencherComboCriterio()
        {
            // Rebuilds the criterion list for the field whose label matches cboCampo's text.
            // Because it also runs when cboCriterio gains focus, entering that combo resets the
            // choice to Igual.
            cboCriterio.Items.Clear();
            _campoSelecionado = _campos.FirstOrDefault(c => c.Rotulo == cboCampo.Text);
            cboCriterio.Items.Add("Igual");
            // Text fields get Igual, Contem, Inicia and Termina; every other type, dates included,
            // gets Igual, Maior and Menor. These strings must match the cases in DefinirCriterio.
            if (_campoSelecionado.TipoDado == ETipoDado.String)
            {
                cboCriterio.Items.Add("Contem");
                cboCriterio.Items.Add("Inicia");
                cboCriterio.Items.Add("Termina");
            }
            else
            {
                cboCriterio.Items.Add("Maior");
                cboCriterio.Items.Add("Menor");
            }
            cboCriterio.SelectedIndex = 0;

        }

        public Retorno PreencherGrade(List<Object> items)
        {
            // Clears both rows and columns, so each query replaces the previous result and its
            // column layout; each builder then starts from ColumnCount = 1.
            gridRegistros.Rows.Clear();
            gridRegistros.Columns.Clear();

            switch (_tipoMovimentacao)
            {
                case ETipoMovimentacao.NFe:
                    return PreencherGradeNFe(items);
                case ETipoMovimentacao.MDFe:
                    return PreencherGradeMDFe(items);
                case ETipoMovimentacao.Balanco:
                    return PreencherGradeBalanco(items);
                default:
                    // The three builders return null, so a non-null Retorno means only that the
                    // movement kind is not handled.
                    return new Retorno(false, "Nenhum tipo de movimentação selecionada!");
            }

        }

        public Retorno PreencherGradeNFe(List<Object> items)
        {
            List<NFe> Lista = items.Cast<NFe>().ToList();
            // One column from ColumnCount plus eight added gives nine, indices 0 to 8. Columns 0,
            // 7 and 8 are 1 px wide: they are nearly hidden but still hold the values
            // gridCadastros_KeyDown reads back.
            gridRegistros.ColumnCount = 1;
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());

            gridRegistros.Columns[0].HeaderText = "IDNFe";
            gridRegistros.Columns[1].HeaderText = "Número";
            gridRegistros.Columns[2].HeaderText = "Dt.Emissão";
            gridRegistros.Columns[3].HeaderText = "Destinatário";
            gridRegistros.Columns[4].HeaderText = "Cidade";
            gridRegistros.Columns[5].HeaderText = "Valor Total";
            gridRegistros.Columns[6].HeaderText = "Chave de Acesso";
            gridRegistros.Columns[7].HeaderText = "Tipo NFe";
            gridRegistros.Columns[8].HeaderText = "Emissão Própria";

            gridRegistros.Columns[0].Width = 1;
            gridRegistros.Columns[1].Width = 80;
            gridRegistros.Columns[2].Width = 80;
            gridRegistros.Columns[3].Width = 350;
            gridRegistros.Columns[4].Width = 150;
            gridRegistros.Columns[5].Width = 100;
            gridRegistros.Columns[6].Width = 300;
            gridRegistros.Columns[7].Width = 1;
            gridRegistros.Columns[8].Width = 1;

            foreach (NFe item in Lista)
            {
                int rowIndex = gridRegistros.Rows.Add();
                // Cells 0, 1, 2, 7 and 8 keep the raw values rather than text, because
                // gridCadastros_KeyDown unboxes them as long, long, DateTime, int and bool.
                // Formatting them here would make those casts throw.
                gridRegistros.Rows[rowIndex].Cells[0].Value = item.Codigo;
                gridRegistros.Rows[rowIndex].Cells[1].Value = item.Numero;
                gridRegistros.Rows[rowIndex].Cells[2].Value = item.DataEmissao;
                gridRegistros.Rows[rowIndex].Cells[3].Value = item.Destinatario.RazaoSocial;
                gridRegistros.Rows[rowIndex].Cells[4].Value = item.Destinatario.Cidade.Nome + " (" + item.Destinatario.Cidade.Estado.Sigla + ")";
                // The format uses the current culture's separators, so 1234.5 becomes 1,234.50 or
                // 1.234,50, and 5 becomes 05.00 because the pattern has two integer zeros.
                gridRegistros.Rows[rowIndex].Cells[5].Value = string.Format("{0:0,0.00}", item.ValorTotal);
                gridRegistros.Rows[rowIndex].Cells[6].Value = item.ChaveAcesso;
                gridRegistros.Rows[rowIndex].Cells[7].Value = item.TipoNFe;
                gridRegistros.Rows[rowIndex].Cells[8].Value = item.EmissaoPropria;
            }
            // With no blank new-row, Rows.Count counts only data rows, which the Enter check in
            // gridCadastros_KeyDown relies on.
            gridRegistros.AllowUserToAddRows = false;
            return null;
        }

        public Retorno PreencherGradeMDFe(List<Object> items)
        {
            List<MDFe> Lista = items.Cast<MDFe>().ToList();
            // One column plus seven added gives eight, indices 0 to 7; column 0 holds
            // CodigoMovimentacao, which is what CodigoSelecionado receives for MDFe.
            gridRegistros.ColumnCount = 1;
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());

            gridRegistros.Columns[0].HeaderText = "IDMDFe";
            gridRegistros.Columns[1].HeaderText = "Número";
            gridRegistros.Columns[2].HeaderText = "Dt.Emissão";
            gridRegistros.Columns[3].HeaderText = "UF Inicial";
            gridRegistros.Columns[4].HeaderText = "UF Final";
            gridRegistros.Columns[5].HeaderText = "Valor Total";
            gridRegistros.Columns[6].HeaderText = "Status";
            gridRegistros.Columns[7].HeaderText = "Chave de Acesso";

            gridRegistros.Columns[0].Width = 1;
            gridRegistros.Columns[1].Width = 80;
            gridRegistros.Columns[2].Width = 80;
            gridRegistros.Columns[3].Width = 50;
            gridRegistros.Columns[4].Width = 50;
            gridRegistros.Columns[5].Width = 100;
            gridRegistros.Columns[6].Width = 100;
            gridRegistros.Columns[7].Width = 300;

            foreach (MDFe item in Lista)
            {
                int rowIndex = gridRegistros.Rows.Add();
                gridRegistros.Rows[rowIndex].Cells[0].Value = item.CodigoMovimentacao;
                gridRegistros.Rows[rowIndex].Cells[1].Value = item.Numero;
                gridRegistros.Rows[rowIndex].Cells[2].Value = item.DataEmissao;
                gridRegistros.Rows[rowIndex].Cells[3].Value = item.UFInicialCarregamento;
                gridRegistros.Rows[rowIndex].Cells[4].Value = item.UFFinalDescarregamento;
                gridRegistros.Rows[rowIndex].Cells[5].Value = string.Format("{0:0,0.00}", item.ValorTotal);


                // A status not listed below leaves the cell empty.
                string status = "";
                switch (item.Auditoria.Status)
                {
                    case DominioProblema.Enumeradores.EStatusMDFe.Pendente:
                        status = "Pendente";
                        break;
                    case DominioProblema.Enumeradores.EStatusMDFe.ArquivoEmProcessamento:
                        status = "Em processamento";
                        break;
                    case DominioProblema.Enumeradores.EStatusMDFe.AutorizadoNaoEncerrado:
                        status = "Aut. Não encerrado";
                        break;
                    case DominioProblema.Enumeradores.EStatusMDFe.AutorizadoEncerrado:
                        status = "Aut. Encerrado";
                        break;
                    case DominioProblema.Enumeradores.EStatusMDFe.Cancelado:
                        status = "Cancelado";
                        break;
                    case DominioProblema.Enumeradores.EStatusMDFe.ArquivoRejeitado:
                        status = "Rejeitado";
                        break;
                    case DominioProblema.Enumeradores.EStatusMDFe.Excluido:
                        status = "Excluído";
                        break;
                    default:
                        break;
                }
                gridRegistros.Rows[rowIndex].Cells[6].Value = status;
                gridRegistros.Rows[rowIndex].Cells[7].Value = item.Auditoria.ChaveAcesso;
            }
            gridRegistros.AllowUserToAddRows = false;

            return null;
        }

        public Retorno PreencherGradeBalanco(List<Object> items)
        {
            List<Balanco> Lista = items.Cast<Balanco>().ToList();
            // Eight columns, as for MDFe. Here the code column is visible and stored as text,
            // which long.Parse on its ToString still accepts.
            gridRegistros.ColumnCount = 1;
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());
            gridRegistros.Columns.Add(new DataGridViewTextBoxColumn());

            gridRegistros.Columns[0].HeaderText = "Código";
            gridRegistros.Columns[1].HeaderText = "Descrição";
            gridRegistros.Columns[2].HeaderText = "Dt.Inicio";
            gridRegistros.Columns[3].HeaderText = "Dt. Conclusão";
            gridRegistros.Columns[4].HeaderText = "Responsável";
            gridRegistros.Columns[5].HeaderText = "Nome Responsável";
            gridRegistros.Columns[6].HeaderText = "Status";
            gridRegistros.Columns[7].HeaderText = "Tipo Atualização Saldo";

            gridRegistros.Columns[0].Width = 50;
            gridRegistros.Columns[1].Width = 200;
            gridRegistros.Columns[2].Width = 80;
            gridRegistros.Columns[3].Width = 80;
            gridRegistros.Columns[4].Width = 40;
            gridRegistros.Columns[5].Width = 100; 
            gridRegistros.Columns[6].Width = 80;
            gridRegistros.Columns[7].Width = 80;

            foreach (Balanco item in Lista)
            {
                int rowIndex = gridRegistros.Rows.Add();
                gridRegistros.Rows[rowIndex].Cells[0].Value = item.Codigo.ToString();
                gridRegistros.Rows[rowIndex].Cells[1].Value = item.Descricao;
                // Both dates are shown as day/month/year text, for example 05/03/2024.
                gridRegistros.Rows[rowIndex].Cells[2].Value = item.DataInicio.ToString("dd/MM/yyyy");
                gridRegistros.Rows[rowIndex].Cells[3].Value = item.DataConclusao.ToString("dd/MM/yyyy");
                gridRegistros.Rows[rowIndex].Cells[4].Value = item.CodigoResponsavel.ToString();
                gridRegistros.Rows[rowIndex].Cells[5].Value = item.NomeResponsavel;
                // The raw numbers are cast to their enums so the grid shows the enum member names
                // rather than integers.
                gridRegistros.Rows[rowIndex].Cells[6].Value = (DominioProblema.Enumeradores.EStatusBalanco)item.Status;
                gridRegistros.Rows[rowIndex].Cells[7].Value = (DominioProblema.Enumeradores.ETipoBalanco)item.TipoSaldo;
            }
            gridRegistros.AllowUserToAddRows = false;

            return null;
        }

        private void FormConsultaCadastros_KeyDown(object sender, KeyEventArgs e)
        {

            // KeyPreview is on, so the form sees keys before the focused control. Enter moves to
            // the next tab stop, or the previous one with Shift; Escape does the reverse. Both
            // wrap around.
            if (e.KeyCode == Keys.Return) this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            if (e.KeyCode == Keys.Escape) this.SelectNextControl(this.ActiveControl, e.Shift, true, true, true);
        }

        private void cboCampo_SelectedIndexChanged(object sender, EventArgs e)
        {
            PreencherComboCriterio();
        }

        private void txtCondicao_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs after the form-level handler and puts focus on the search button, so the next
            // Enter triggers it.
            if (e.KeyCode == Keys.Return) bConsultar.Focus();
        }

        private void gridCadastros_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Closes the window only when there is a result row; an empty grid ignores Enter.
                if (gridRegistros.Rows.Count > 0)
                {
                    // Going through ToString lets the same parse handle cell 0 whether it stores a
                    // long (NFe, MDFe) or a string (Balanco).
                    CodigoSelecionado = long.Parse(gridRegistros.Rows[gridRegistros.CurrentRow.Index].Cells[0].Value.ToString());
                    if (_tipoMovimentacao == ETipoMovimentacao.NFe)
                    {
                        var nfe = new NFe();

                        // Only the columns stored as raw values are read back; destination, city
                        // and total are not part of the returned NFe.
                        nfe.Codigo = (long)gridRegistros.Rows[gridRegistros.CurrentRow.Index].Cells[0].Value;
                        nfe.Numero = (long)gridRegistros.Rows[gridRegistros.CurrentRow.Index].Cells[1].Value;
                        nfe.DataEmissao = (DateTime)gridRegistros.Rows[gridRegistros.CurrentRow.Index].Cells[2].Value;
                        nfe.ChaveAcesso = (string)gridRegistros.Rows[gridRegistros.CurrentRow.Index].Cells[6].Value;
                        nfe.TipoNFe = (int)gridRegistros.Rows[gridRegistros.CurrentRow.Index].Cells[7].Value;
                        nfe.EmissaoPropria = (bool)gridRegistros.Rows[gridRegistros.CurrentRow.Index].Cells[8].Value;

                        ObjetoRetorno = nfe;
                    }
                    

                    // Ending by the result keeps the selection readable by the caller (Hide()
                    // leaves the owner disabled under Mono).
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void FormConsultaCadastros_Load(object sender, EventArgs e)
        {
            // Filling the fields here, after the constructor has run, means the layout and title
            // are set before the window is first shown.
            PreencherComboCampo();
        }

        private void cboCriterio_Enter(object sender, EventArgs e)
        {
            PreencherComboCriterio();
        }

        private ECriterioConsulta DefinirCriterio()
        {
            // Any text not listed, including an empty combo, falls back to Igual.
            ECriterioConsulta criterio = ECriterioConsulta.Igual;

            switch (cboCriterio.Text)
            {
                case "Contem":
                    criterio = ECriterioConsulta.Contem;
                    break;
                case "Inicia":
                    criterio = ECriterioConsulta.Inicia;
                    break;
                case "Termina":
                    criterio = ECriterioConsulta.Termina;
                    break;
                case "Maior":
                    criterio = ECriterioConsulta.Maior;
                    break;
                case "Menor":
                    criterio = ECriterioConsulta.Menor;
                    break;
                case "Igual":
                    criterio = ECriterioConsulta.Igual;
                    break;
                default:
                    break;
            }

            return criterio;
        }


        private void bConsultar_Click(object sender, EventArgs e)
        {
            EfetuarConsulta();
        }

        private void EfetuarConsulta()
        {
            ConsultaGenerica consulta = new ConsultaGenerica();
            // Uses the bound DicionarioConsulta item directly for the database column and data
            // type. The criterion comes from the combo's text.
            consulta.CampoDb = ((DicionarioConsulta)cboCampo.SelectedItem).CampoDB;
            consulta.TipoDado = ((DicionarioConsulta)cboCampo.SelectedItem).TipoDado; ;
            consulta.Criterio = DefinirCriterio();
            consulta.Valor = txtCondicao.Text;

            // Maps the Tipo filter to a number: Venda 1, D.Venda 2, Compra 0, D.Compra 3,
            // Cancelada 4. Any other text stays 0, the same as Compra. The number is sent for
            // every movement kind, even when the filter is hidden.
            int _tipo = 0;
            switch (cboTipo.Text)
            {
                case "Venda":
                    _tipo = 1;
                    break;
                case "D.Venda":
                    _tipo = 2;
                    break;
                case "Compra":
                    _tipo = 0;
                    break;
                case "D.Compra":
                    _tipo = 3;
                    break;
                case "Cancelada":
                    _tipo = 4;
                    break;

            }


            // A blank condition never reaches the controller. A null result shows an alert, while
            // an empty list just clears the grid. The Retorno from PreencherGrade is not checked.
            if (!string.IsNullOrEmpty(txtCondicao.Text))
            {
                List<Object> retorno = _controlador.EfetuaConsulta(consulta, _tipo);
                if (retorno != null)
                {
                    PreencherGrade(retorno);
                    // Focus moves to the grid so the user can press Enter right away to pick a
                    // row.
                    gridRegistros.Focus();
                }
                else
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "Nenhum registro foi encontrado!");
            }
            else
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Preencha o campo condição para efetuar a consulta!");
        }

        private void txtCondicao_KeyUp(object sender, KeyEventArgs e)
        {
            // For date fields, inserts slashes as the user types: after "12" the text becomes
            // "12/", and after "12/05" it becomes "12/05/". Backspace is excluded, so deleting
            // back to two or five characters does not add the slash again.
            if ((txtCondicao.Text.Length == 2 || txtCondicao.Text.Length == 5) && _campoSelecionado.TipoDado == ETipoDado.Data && e.KeyValue != (char)Keys.Back)
            {
                txtCondicao.Text += "/";
                // Setting Text moves the caret to the start, so it is put back at the end to keep
                // typing in place.
                txtCondicao.SelectionStart = txtCondicao.Text.Length;
            }
        }

        private void txtCondicao_Enter(object sender, EventArgs e)
        {
            // Ten characters fit a dd/MM/yyyy date with its slashes; every other field type allows
            // up to 1000.
            txtCondicao.MaxLength = _campoSelecionado.TipoDado == ETipoDado.Data ? 10 : 1000;
        }
    }
}
