/*
 * Lets the user search one kind of record, chosen by the ETipoCadastro passed to the constructor,
 * and pick one row to hand back to the caller. On Load the field combo is bound to the field list
 * from ControladorConsultaGenerica. Each field change rebuilds the criterion combo and stores the
 * chosen DicionarioConsulta in _campoSelecionado, which the condition box reads to turn on date
 * typing aids. The search button builds a ConsultaGenerica from field, criterion and text, sends
 * it to the controller and, on a non-null result, rebuilds the grid for the record kind. Enter on
 * a grid row stores its column 0 code in CodigoSelecionado or CodigoString and sets DialogResult
 * to OK, ending a ShowDialog call so the caller can read those properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ForcaDeVendas.Controle.Consultas;
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace ForcaDeVendas.CIH_WinForms.Consultas
{
    public class FormConsultaGenerica : MetroForm
    {
        /// <summary>
        /// Created once per form for the record kind; it supplies both the field list for cboCampo
        /// and the query results.
        /// </summary>
        ControladorConsultaGenerica _controlador;
        /// <summary>
        /// Picks the window title and the grid layout, and decides whether Enter returns a text or
        /// a numeric code; it is fixed for the life of the form.
        /// </summary>
        readonly ETipoCadastro _tipoCadastro;
        private MetroLabel lblCampo;
        private MetroComboBox cboCampo;
        private MetroLabel lblCriterio;
        private MetroComboBox cboCriterio;
        private MetroLabel lblCondicao;
        private MetroGrid gridCadastros;
        private TextBox txtCondicao;
        private Button bConsultar;
        /// <summary>
        /// Field descriptors bound to cboCampo. PreencherComboCriterio searches this list by label,
        /// so PreencherComboCampo must fill it before any field selection is handled.
        /// </summary>
        List<DicionarioConsulta> _campos = null;
        /// <summary>
        /// Descriptor of the current field, refreshed on each field change and each time
        /// cboCriterio gains focus. The condition box's Enter and KeyUp handlers read its TipoDado,
        /// so a field must already be selected when they run.
        /// </summary>
        DicionarioConsulta _campoSelecionado = null;
        private IContainer components = null;

        /// <summary>
        /// Set on Enter in the grid for every record kind except products, parsed from column 0. If
        /// the user closes without choosing, it keeps its previous value, which is 0 on a new form.
        /// </summary>
        public long CodigoSelecionado { get; set; }

        /// <summary>
        /// Set instead of CodigoSelecionado when the form searches products, whose column 0 code is
        /// read as text without parsing.
        /// </summary>
        public string CodigoString { get; set; }

        /// <summary>
        /// The controller is built before InitializeComponent, but nothing is loaded until the Load
        /// event calls PreencherComboCampo.
        /// </summary>
        public FormConsultaGenerica(ETipoCadastro tipoCadastro)
        {
            _tipoCadastro = tipoCadastro;
            _controlador = new ControladorConsultaGenerica(tipoCadastro);
            InitializeComponent();       
        }

        /// <summary>
        /// Sets the window title for the record kind; a kind without a case keeps the designer's
        /// "Consulta de " title. It then binds cboCampo to the controller's field list, showing
        /// each Rotulo and keeping CampoDB as the value.
        /// </summary>
        public void PreencherComboCampo()
        {
            cboCampo.Items.Clear();

            switch (_tipoCadastro)
            {
                case ETipoCadastro.Cadastro_Aparelho:
                    this.Text = "Consulta - Aparelho";
                    break;

                case ETipoCadastro.Cadastro_Equipe:
                    this.Text = "Consulta - Equipe";
                    break;

                case ETipoCadastro.Cadastro_Motivo_Nao_Venda:
                    this.Text = "Consulta - Motivo não venda";
                    break;

                case ETipoCadastro.Cadastro_Cliente:
                    this.Text = "Consulta - Cliente";
                    break;

                case ETipoCadastro.Cadastro_Agenda_Visita:
                    this.Text = "Consulta - Agenda de visita";
                    break;

                case ETipoCadastro.Cadastro_Definicao_Vendedor:
                    this.Text = "Consulta - Definição de vendedor";
                    break;

                case ETipoCadastro.Cadastro_Listas_Preco:
                    this.Text = "Consulta - Lista de preço";
                    break;

                case ETipoCadastro.Cadastro_Produto:
                    this.Text = "Consulta - Produto";
                    break;
            }

            _campos = _controlador.ObtenhaCamposConsultaGenerica();
            cboCampo.DisplayMember = "Rotulo";
            cboCampo.ValueMember = "CampoDB";
            // Binding selects the first item, which raises SelectedIndexChanged and so fills the
            // criterion combo for that field without any user action.
            cboCampo.DataSource = _campos;

        }

        /// <summary>
        /// Rebuilds the criterion list for the field whose label cboCampo shows, then selects
        /// "Igual". Because it also runs whenever cboCriterio gains focus, a criterion picked
        /// earlier is reset to "Igual" each time the user tabs back into it.
        /// </summary>
        public void PreencherComboCriterio()
        {
            cboCriterio.Items.Clear();

            // Matches by displayed label, so the first descriptor with that label wins. A match is
            // required: with none the result is null and reading TipoDado below throws.
            _campoSelecionado = _campos.FirstOrDefault(c => c.Rotulo == cboCampo.Text);
            // "Igual" is always first. These texts must stay identical to the cases in
            // DefinirCriterio, which turns the selected text back into ECriterioConsulta.
            cboCriterio.Items.Add("Igual");

            // Text fields get the substring criteria; every other data type, dates included, gets
            // the ordering criteria "Maior" and "Menor".
            if (_campoSelecionado.TipoDado == ETipoDado.Texto)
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

        /// <summary>
        /// Empties the grid's rows and columns and passes the items to the builder for the current
        /// record kind. Each builder returns null, so null means the grid was built, while a
        /// Retorno carrying false and a message means the kind has no builder; EfetuarConsulta
        /// ignores this value.
        /// </summary>
        public Retorno PreencherGrade(List<object> items)
        {
            gridCadastros.Rows.Clear();
            gridCadastros.Columns.Clear();

            switch (_tipoCadastro)
            {
                case ETipoCadastro.Cadastro_Aparelho:
                    return PreencherGradeAparelhos(items);

                case ETipoCadastro.Cadastro_Equipe:
                    return PreencherGradeEquipe(items);

                case ETipoCadastro.Cadastro_Motivo_Nao_Venda:
                    return PreencherGradeMotivoNaoVenda(items);

                case ETipoCadastro.Cadastro_Cliente:
                    return PreencherGradeCliente(items);

                case ETipoCadastro.Cadastro_Agenda_Visita:
                    return PreencherGradeAgendaVisita(items);

                case ETipoCadastro.Cadastro_Definicao_Vendedor:
                    return PreencherGradeDefinicaoVendedor(items);

                case ETipoCadastro.Cadastro_Listas_Preco:
                    return PreencherGradeListaPreco(items);

                case ETipoCadastro.Cadastro_Produto:
                    return PreencherGradeProduto(items);

                default:
                    return new Retorno(false, "Nenhum tipo de cadastro selecionado");
            }
        }

        /// <summary>
        /// Lists devices with code, description and model. Every item must be an Aparelho, because
        /// Cast throws InvalidCastException on the first element of another type; the same holds
        /// for each builder below with its own entity.
        /// </summary>
        public Retorno PreencherGradeAparelhos(List<object> items)
        {
            List<DominioProblema.Mobilidade.Aparelho> aparelhos = items.Cast<DominioProblema.Mobilidade.Aparelho>().ToList();

            gridCadastros.ColumnCount = 3;
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns[0].HeaderText = "Código";
            gridCadastros.Columns[1].HeaderText = "Descrição";
            gridCadastros.Columns[2].HeaderText = "Modelo";
            gridCadastros.Columns[0].Width = 50;
            gridCadastros.Columns[1].Width = 150;
            gridCadastros.Columns[2].Width = 150;

            foreach (var r in aparelhos)
            {
                int row = gridCadastros.Rows.Add();
                gridCadastros.Rows[row].Cells[0].Value = r.Codigo;
                gridCadastros.Rows[row].Cells[1].Value = r.Descricao;
                gridCadastros.Rows[row].Cells[2].Value = r.Modelo;
            }

            gridCadastros.AllowUserToAddRows = false;

            return null;
        }

        /// <summary>
        /// Lists teams with code, name, description and the leader's name, so each team's Lider
        /// must be non-null.
        /// </summary>
        public Retorno PreencherGradeEquipe(List<object> items)
        {
            List<DominioProblema.Mobilidade.Equipe> equipes = items.Cast<DominioProblema.Mobilidade.Equipe>().ToList();

            gridCadastros.ColumnCount = 4;
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns[0].HeaderText = "Código";
            gridCadastros.Columns[1].HeaderText = "Nome";
            gridCadastros.Columns[2].HeaderText = "Descrição";
            gridCadastros.Columns[3].HeaderText = "Líder";
            gridCadastros.Columns[0].Width = 50;
            gridCadastros.Columns[1].Width = 150;
            gridCadastros.Columns[2].Width = 150;
            gridCadastros.Columns[3].Width = 370;

            foreach (var r in equipes)
            {
                int row = gridCadastros.Rows.Add();
                gridCadastros.Rows[row].Cells[0].Value = r.Codigo;
                gridCadastros.Rows[row].Cells[1].Value = r.NomeEquipe;
                gridCadastros.Rows[row].Cells[2].Value = r.Descricao;
                gridCadastros.Rows[row].Cells[3].Value = r.Lider.Nome;
            }

            gridCadastros.AllowUserToAddRows = false;

            return null;
        }

        /// <summary>
        /// Lists no-sale reasons as code and description.
        /// </summary>
        public Retorno PreencherGradeMotivoNaoVenda(List<object> items)
        {
            List<DominioProblema.Mobilidade.MotivoNaoVenda> motivo = items.Cast<DominioProblema.Mobilidade.MotivoNaoVenda>().ToList();

            gridCadastros.ColumnCount = 2;
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns[0].HeaderText = "Código";
            gridCadastros.Columns[1].HeaderText = "Descrição";
            gridCadastros.Columns[0].Width = 50;
            gridCadastros.Columns[1].Width = 670;
            
            foreach (var r in motivo)
            {
                int row = gridCadastros.Rows.Add();
                gridCadastros.Rows[row].Cells[0].Value = r.Codigo;
                gridCadastros.Rows[row].Cells[1].Value = r.Descricao;
            }

            gridCadastros.AllowUserToAddRows = false;

            return null;
        }

        /// <summary>
        /// Lists customers with code, corporate name, trade name and CPF/CNPJ.
        /// </summary>
        public Retorno PreencherGradeCliente(List<object> items)
        {
            List<Cliente> items1 = items.Cast<Cliente>().ToList();

            gridCadastros.ColumnCount = 4;
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns[0].HeaderText = "Código";
            gridCadastros.Columns[1].HeaderText = "Razão social";
            gridCadastros.Columns[2].HeaderText = "Nome fantasia";
            gridCadastros.Columns[3].HeaderText = "CPF/CNPJ";
            gridCadastros.Columns[0].Width = 50;
            gridCadastros.Columns[1].Width = 350;
            gridCadastros.Columns[2].Width = 250;
            gridCadastros.Columns[3].Width = 70;

            foreach (var r in items1)
            {
                int row = gridCadastros.Rows.Add();
                gridCadastros.Rows[row].Cells[0].Value = r.Codigo;
                gridCadastros.Rows[row].Cells[1].Value = r.RazaoSocial;
                gridCadastros.Rows[row].Cells[2].Value = r.NomeFantasia;
                gridCadastros.Rows[row].Cells[3].Value = r.CpfCnpj;
            }

            gridCadastros.AllowUserToAddRows = false;

            return null;
        }

        /// <summary>
        /// Lists visit appointments. The seller and customer columns show ToString() of those
        /// objects, so both references must be non-null, and column 4 holds the scheduled date
        /// value.
        /// </summary>
        public Retorno PreencherGradeAgendaVisita(List<object> items)
        {
            List<DominioProblema.Mobilidade.AgendaVisita> items1 = items.Cast<DominioProblema.Mobilidade.AgendaVisita>().ToList();


            gridCadastros.ColumnCount = 5;
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns[0].HeaderText = "Código";
            gridCadastros.Columns[1].HeaderText = "Descrição";
            gridCadastros.Columns[2].HeaderText = "Vendedor";
            gridCadastros.Columns[3].HeaderText = "Cliente";
            gridCadastros.Columns[4].HeaderText = "Data Agendamento";
            // Column 0 is kept out of view but still holds the code that gridCadastros_KeyDown
            // reads on Enter (a width of 0 is below the column's minimum and throws).
            gridCadastros.Columns[0].Visible = false;
            gridCadastros.Columns[1].Width = 150;
            gridCadastros.Columns[2].Width = 200;
            gridCadastros.Columns[3].Width = 200;
            gridCadastros.Columns[4].Width = 80;

            foreach (var r in items1)
            {
                int row = gridCadastros.Rows.Add();
                gridCadastros.Rows[row].Cells[0].Value = r.Codigo;
                gridCadastros.Rows[row].Cells[1].Value = r.Descricao;
                gridCadastros.Rows[row].Cells[2].Value = r.Vendedor.ToString();
                gridCadastros.Rows[row].Cells[3].Value = r.Cliente.ToString();
                gridCadastros.Rows[row].Cells[4].Value = r.DataHoraAgendada;
            }

            gridCadastros.AllowUserToAddRows = false;

            return null;
        }

        /// <summary>
        /// Lists seller definitions by the seller's code and name.
        /// </summary>
        public Retorno PreencherGradeDefinicaoVendedor(List<object> items)
        {
            List<DominioProblema.Mobilidade.DefinicaoVendedor> items1 = items.Cast<DominioProblema.Mobilidade.DefinicaoVendedor>().ToList();

            gridCadastros.ColumnCount = 3;
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns[0].HeaderText = "Código";
            gridCadastros.Columns[1].HeaderText = "Vendedor";
            gridCadastros.Columns[2].HeaderText = "Nome";
            // Column 0 holds the definition's own code, and that is what Enter returns, not the
            // seller code shown in column 1.
            gridCadastros.Columns[0].Visible = false;
            gridCadastros.Columns[1].Width = 50;
            gridCadastros.Columns[2].Width = 670;

            foreach (var r in items1)
            {
                int row = gridCadastros.Rows.Add();
                gridCadastros.Rows[row].Cells[0].Value = r.Codigo;
                gridCadastros.Rows[row].Cells[1].Value = r.Vendedor.Codigo;
                gridCadastros.Rows[row].Cells[2].Value = r.Vendedor.Nome;

            }
            gridCadastros.AllowUserToAddRows = false;

            return null;
        }

        /// <summary>
        /// Lists price lists as code and description.
        /// </summary>
        public Retorno PreencherGradeListaPreco(List<object> items)
        {
            List<ListaPreco> items1 = items.Cast<ListaPreco>().ToList();

            gridCadastros.ColumnCount = 2;
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns[0].HeaderText = "Código";
            gridCadastros.Columns[1].HeaderText = "Descrição";
            gridCadastros.Columns[0].Width = 50;
            gridCadastros.Columns[1].Width = 670;

            foreach (var r in items1)
            {
                int row = gridCadastros.Rows.Add();
                gridCadastros.Rows[row].Cells[0].Value = r.Codigo;
                gridCadastros.Rows[row].Cells[1].Value = r.Descricao;
            }
            gridCadastros.AllowUserToAddRows = false;

            return null;
        }

        /// <summary>
        /// Lists products as code and description; gridCadastros_KeyDown reads these codes back as
        /// text into CodigoString.
        /// </summary>
        public Retorno PreencherGradeProduto(List<object> items)
        {
            List<Produto> items1 = items.Cast<Produto>().ToList();

            gridCadastros.ColumnCount = 2;
            gridCadastros.Columns.Add(new DataGridViewTextBoxColumn());
            gridCadastros.Columns[0].HeaderText = "Código";
            gridCadastros.Columns[1].HeaderText = "Descrição";
            gridCadastros.Columns[0].Width = 110;
            gridCadastros.Columns[1].Width = 500;

            foreach (var r in items1)
            {
                int row = gridCadastros.Rows.Add();
                gridCadastros.Rows[row].Cells[0].Value = r.Codigo;
                gridCadastros.Rows[row].Cells[1].Value = r.Descricao;
            }
            gridCadastros.AllowUserToAddRows = false;

            return null;
        }

        /// <summary>
        /// KeyPreview is enabled in InitializeComponent, so this handler sees every key before the
        /// focused control's own handler. Enter moves to the next tab stop and Shift+Enter to the
        /// previous one. Escape moves backward and Shift+Escape forward, wrapping at either end.
        /// </summary>
        private void FormConsultaCadastros_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                SelectNextControl(this.ActiveControl, e.Shift, true, true, true);
            }
        }

        private void cboCampo_SelectedIndexChanged(object sender, EventArgs e)
        {
            PreencherComboCriterio();
        }

        /// <summary>
        /// The form-level handler has already moved focus by the time this runs, so this Focus call
        /// decides where focus ends up after Enter in the condition box: on the search button.
        /// </summary>
        private void txtCondicao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                bConsultar.Focus();
        }

        /// <summary>
        /// Enter on a row returns its column 0 code: as text for products, otherwise through
        /// long.Parse, so a cell holding 42 gives CodigoSelecionado 42. A cell value that is not a
        /// whole number throws FormatException. CurrentRow is checked because an empty grid has no
        /// current row.
        /// </summary>
        private void gridCadastros_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && gridCadastros.CurrentRow != null)
            {
                if (_tipoCadastro == ETipoCadastro.Cadastro_Produto)
                {
                    CodigoString = gridCadastros.Rows[gridCadastros.CurrentRow.Index].Cells[0].Value.ToString();
                }
                else
                {
                    CodigoSelecionado = long.Parse(gridCadastros.Rows[gridCadastros.CurrentRow.Index].Cells[0].Value.ToString());
                }

                // Setting the result ends the dialog without disposing it, so the instance and the
                // selected code remain readable by the caller; ending it by Hide() leaves the owner
                // disabled under Mono.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Filling the field combo also fills the criterion combo, through the SelectedIndexChanged
        /// raised when the binding selects its first item.
        /// </summary>
        private void FormConsultaCadastros_Load(object sender, EventArgs e)
        {
            PreencherComboCampo();
        }

        private void cboCriterio_Enter(object sender, EventArgs e)
        {
            PreencherComboCriterio();
        }

        /// <summary>
        /// Maps the criterion combo's text back to ECriterioConsulta by exact string. Any text that
        /// matches no case, an empty box included, falls back to Igual.
        /// </summary>
        private ECriterioConsulta DefinirCriterio()
        {
            ECriterioConsulta retorno = ECriterioConsulta.Igual;
            switch (cboCriterio.Text)
            {
                case "Contem":
                    retorno = ECriterioConsulta.Contem;
                    break;

                case "Inicia":
                    retorno = ECriterioConsulta.Inicia;
                    break;

                case "Termina":
                    retorno = ECriterioConsulta.Termina;
                    break;

                case "Maior":
                    retorno = ECriterioConsulta.Maior;
                    break;

                case "Menor":
                    retorno = ECriterioConsulta.Menor;
                    break;

                case "Igual":
                    retorno = ECriterioConsulta.Igual;
                    break;
            }

            return retorno;
        }

        private void bConsultar_Click(object sender, EventArgs e)
        {
            EfetuarConsulta();
        }

        /// <summary>
        /// Builds the query from the selected field's CampoDB and TipoDado, the mapped criterion
        /// and the typed text, which the box's CharacterCasing setting has already upper-cased. The
        /// controller is called only when that text is not empty.
        /// </summary>
        private void EfetuarConsulta()
        {
            ConsultaGenerica consulta = new ConsultaGenerica();
            consulta.CampoDb = ((DicionarioConsulta)cboCampo.SelectedItem).CampoDB;
            consulta.TipoDado = ((DicionarioConsulta)cboCampo.SelectedItem).TipoDado;
            consulta.Criterio = DefinirCriterio();
            consulta.Valor = txtCondicao.Text;

            if (!string.IsNullOrEmpty(txtCondicao.Text))
            {
                List<object> retorno = _controlador.EfetuaConsulta(consulta);
                // Only null counts as no result. A non-null list, even an empty one, replaces the
                // grid without any alert, and focus moves to the grid so Enter can pick a row.
                if (retorno != null)
                {
                    PreencherGrade(retorno);
                    gridCadastros.Focus();
                }
                else
                {
                    UtilitarioMensagens.MostrarMensagemAlerta(this, "Nenhum registro foi encontrado!");
                }
            }
            else
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Preencha o campo condição para efetuar a consulta!");
            }
        }

        /// <summary>
        /// For date fields, adds the separators as the user types. After the key that brings the
        /// text to 2 characters, "15" becomes "15/", and at 5 characters "15/03" becomes "15/03/".
        /// The caret is then moved to the end so typing continues after the slash.
        /// </summary>
        private void txtCondicao_KeyUp(object sender, KeyEventArgs e)
        {

            if ((txtCondicao.Text.Length == 2 || txtCondicao.Text.Length == 5) && _campoSelecionado.TipoDado == ETipoDado.Data)
            {
                txtCondicao.Text = txtCondicao.Text + "/";
                txtCondicao.SelectionStart = txtCondicao.Text.Length;
            }
        }

        /// <summary>
        /// Caps date input at 10 characters: two digits, slash, two digits, slash, four more. Other
        /// data types allow up to 1000.
        /// </summary>
        private void txtCondicao_Enter(object sender, EventArgs e)
        {
            txtCondicao.MaxLength = _campoSelecionado.TipoDado == ETipoDado.Data ? 10 : 1000;
        }

        /// <summary>
        /// Disposes the designer's component container, when there is one, before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler used above: Load and form KeyDown, the
        /// field combo's SelectedIndexChanged, the criterion combo's Enter, the condition box's
        /// Enter, KeyDown and KeyUp, the grid's KeyDown and the button's Click. It also turns on
        /// KeyPreview, makes the grid read-only with whole-row selection and upper-cases the
        /// condition box. The tab indices order field, criterion, condition and grid ahead of the
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloCabecalhoColunas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCelulas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCabecalhoLinhas = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormConsultaGenerica));
            this.lblCampo = new MetroLabel();
            this.cboCampo = new MetroComboBox();
            this.lblCriterio = new MetroLabel();
            this.cboCriterio = new MetroComboBox();
            this.lblCondicao = new MetroLabel();
            this.gridCadastros = new MetroGrid();
            this.txtCondicao = new TextBox();
            this.bConsultar = new Button();
            ((ISupportInitialize)this.gridCadastros).BeginInit();
            this.SuspendLayout();
            // 
            // lblCampo
            // 
            this.lblCampo.AutoSize = true;
            this.lblCampo.Location = new Point(7, 60);
            this.lblCampo.Name = "lblCampo";
            this.lblCampo.Size = new Size(53, 19);
            this.lblCampo.TabIndex = 77;
            this.lblCampo.Text = "Campo";
            // 
            // cboCampo
            // 
            this.cboCampo.FlatStyle = FlatStyle.Flat;
            this.cboCampo.FormattingEnabled = true;
            this.cboCampo.ItemHeight = 23;
            this.cboCampo.Location = new Point(7, 82);
            this.cboCampo.Margin = new Padding(15, 3, 15, 15);
            this.cboCampo.Name = "cboCampo";
            this.cboCampo.Size = new Size(156, 29);
            this.cboCampo.TabIndex = 0;
            this.cboCampo.UseSelectable = true;
            this.cboCampo.SelectedIndexChanged += new EventHandler(this.cboCampo_SelectedIndexChanged);
            // 
            // lblCriterio
            // 
            this.lblCriterio.AutoSize = true;
            this.lblCriterio.Location = new Point(170, 60);
            this.lblCriterio.Name = "lblCriterio";
            this.lblCriterio.Size = new Size(53, 19);
            this.lblCriterio.TabIndex = 79;
            this.lblCriterio.Text = "Critério";
            // 
            // cboCriterio
            // 
            this.cboCriterio.FlatStyle = FlatStyle.Flat;
            this.cboCriterio.FormattingEnabled = true;
            this.cboCriterio.ItemHeight = 23;
            this.cboCriterio.Location = new Point(170, 82);
            this.cboCriterio.Margin = new Padding(15, 3, 15, 15);
            this.cboCriterio.Name = "cboCriterio";
            this.cboCriterio.Size = new Size(118, 29);
            this.cboCriterio.TabIndex = 1;
            this.cboCriterio.UseSelectable = true;
            this.cboCriterio.Enter += new EventHandler(this.cboCriterio_Enter);
            // 
            // lblCondicao
            // 
            this.lblCondicao.AutoSize = true;
            this.lblCondicao.Location = new Point(296, 60);
            this.lblCondicao.Name = "lblCondicao";
            this.lblCondicao.Size = new Size(65, 19);
            this.lblCondicao.TabIndex = 81;
            this.lblCondicao.Text = "Condição";
            // 
            // gridCadastros
            // 
            this.gridCadastros.AllowUserToAddRows = false;
            this.gridCadastros.AllowUserToDeleteRows = false;
            this.gridCadastros.AllowUserToResizeRows = false;
            this.gridCadastros.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridCadastros.BackgroundColor = Color.FromArgb(255, 255, 255);
            this.gridCadastros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCadastros.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.gridCadastros.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloCabecalhoColunas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoColunas.BackColor = Color.FromArgb(0, 174, 219);
            estiloCabecalhoColunas.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            estiloCabecalhoColunas.ForeColor = Color.FromArgb(255, 255, 255);
            estiloCabecalhoColunas.SelectionBackColor = Color.FromArgb(0, 198, 247);
            estiloCabecalhoColunas.SelectionForeColor = Color.FromArgb(17, 17, 17);
            estiloCabecalhoColunas.WrapMode = DataGridViewTriState.True;
            this.gridCadastros.ColumnHeadersDefaultCellStyle = estiloCabecalhoColunas;
            this.gridCadastros.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            estiloCelulas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelulas.BackColor = Color.FromArgb(255, 255, 255);
            estiloCelulas.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            estiloCelulas.ForeColor = Color.FromArgb(136, 136, 136);
            estiloCelulas.SelectionBackColor = Color.FromArgb(0, 198, 247);
            estiloCelulas.SelectionForeColor = Color.FromArgb(17, 17, 17);
            estiloCelulas.WrapMode = DataGridViewTriState.False;
            this.gridCadastros.DefaultCellStyle = estiloCelulas;
            this.gridCadastros.EnableHeadersVisualStyles = false;
            this.gridCadastros.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.gridCadastros.GridColor = Color.FromArgb(255, 255, 255);
            this.gridCadastros.Location = new Point(7, 129);
            this.gridCadastros.Name = "gridCadastros";
            this.gridCadastros.ReadOnly = true;
            this.gridCadastros.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloCabecalhoLinhas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoLinhas.BackColor = Color.FromArgb(0, 174, 219);
            estiloCabecalhoLinhas.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            estiloCabecalhoLinhas.ForeColor = Color.FromArgb(255, 255, 255);
            estiloCabecalhoLinhas.SelectionBackColor = Color.FromArgb(0, 198, 247);
            estiloCabecalhoLinhas.SelectionForeColor = Color.FromArgb(17, 17, 17);
            estiloCabecalhoLinhas.WrapMode = DataGridViewTriState.True;
            this.gridCadastros.RowHeadersDefaultCellStyle = estiloCabecalhoLinhas;
            this.gridCadastros.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridCadastros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridCadastros.Size = new Size(680, 278);
            this.gridCadastros.TabIndex = 3;
            this.gridCadastros.KeyDown += new KeyEventHandler(this.gridCadastros_KeyDown);
            // 
            // txtCondicao
            // 
            this.txtCondicao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCondicao.CharacterCasing = CharacterCasing.Upper;
            this.txtCondicao.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCondicao.Location = new Point(296, 82);
            this.txtCondicao.Name = "txtCondicao";
            this.txtCondicao.Size = new Size(359, 27);
            this.txtCondicao.TabIndex = 2;
            this.txtCondicao.Enter += new EventHandler(this.txtCondicao_Enter);
            this.txtCondicao.KeyDown += new KeyEventHandler(this.txtCondicao_KeyDown);
            this.txtCondicao.KeyUp += new KeyEventHandler(this.txtCondicao_KeyUp);
            // 
            // bConsultar
            // 
            this.bConsultar.BackColor = Color.FromArgb(0, 174, 219);
            this.bConsultar.FlatAppearance.BorderColor = Color.FromArgb(0, 174, 219);
            this.bConsultar.FlatStyle = FlatStyle.Flat;
            this.bConsultar.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bConsultar.ForeColor = Color.White;
            this.bConsultar.Image = ((Image)(resources.GetObject("bConsultar.Image")));
            this.bConsultar.Location = new Point(655, 82);
            this.bConsultar.Name = "bConsultar";
            this.bConsultar.Size = new Size(27, 27);
            this.bConsultar.TabIndex = 82;
            this.bConsultar.UseVisualStyleBackColor = false;
            this.bConsultar.Click += new EventHandler(this.bConsultar_Click);
            // 
            // FormConsultaGenerica
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = MetroFormBorderStyle.FixedSingle;
            this.ClientSize = new Size(695, 430);
            this.Controls.Add(this.bConsultar);
            this.Controls.Add(this.gridCadastros);
            this.Controls.Add(this.lblCondicao);
            this.Controls.Add(this.lblCriterio);
            this.Controls.Add(this.cboCriterio);
            this.Controls.Add(this.lblCampo);
            this.Controls.Add(this.cboCampo);
            this.Controls.Add(this.txtCondicao);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormConsultaGenerica";
            this.ShadowType = MetroFormShadowType.None;
            this.Text = "Consulta de ";
            this.Load += new EventHandler(this.FormConsultaCadastros_Load);
            this.KeyDown += new KeyEventHandler(this.FormConsultaCadastros_KeyDown);
            ((ISupportInitialize)this.gridCadastros).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
