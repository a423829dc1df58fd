/*
 * Loads the default-account configuration (ContasPadrao) through ControladorContasPadrao, shows
 * each assigned account as a grid row labelled by its type, and writes the grid back into the same
 * record on save. On load, PreencherTela fills the fields and grid, PreencherComboTipo offers only
 * the type labels not already in the grid, and AtivarCampos(false) leaves the form in view mode.
 * Alterar switches to edit mode. The user then picks a type and an account, either by typing a
 * code and pressing Enter or through the search dialog, adds it with "+", and removes rows with
 * Delete. Salvar maps every type label back to a ContasPadrao property through ObterConta and
 * sends the record to the controller. The type label strings are the shared key between
 * PreencherTela, PreencherComboTipo, AdicioanrConta and Salvar, so they must match exactly in all
 * four.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using GalraRex.Controle.Controladores.Contabil;
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Contabil;
using GalraRex.CIH_WinForms.Utilidades;

namespace GalraRex.CIH_WinForms.Cadastros.ContasContabeis
{
    public class FormConfiguracaoContasPadrao : MetroForm
    {
        /// <summary>
        /// Created in the constructor and used for account lookup, loading, saving and the
        /// format-edit permission.
        /// </summary>
        private ControladorContasPadrao Controlador;
        /// <summary>
        /// Set by PreencherContaContabil from the controller's lookup, so it holds whatever that
        /// lookup returned for the last code, including a miss. AdicioanrConta reads it but only
        /// clears the text boxes, so this field keeps its value after an add.
        /// </summary>
        private ContaContabil ContaSelecionada;
        /// <summary>
        /// The record loaded by PreencherTela. Salvar overwrites its properties in place and passes
        /// this same instance to the controller; Cancelar then replaces it with a fresh load.
        /// </summary>
        private ContasPadrao Contas;
        /// <summary>
        /// The plan format as loaded, kept apart from the text box so Salvar can send it as
        /// FormatoPlanoContasAnterior alongside the possibly edited new value.
        /// </summary>
        private String FormatoPlanoConta;

        private MetroLabel lblFormatoPlanoContas;
        private TextBox txtFormatoPlanoContas;
        private TextBox txtCodigoContaContabil;
        private MetroLabel metroLabel1;
        private TextBox txtDescricaoContaContabil;
        private MetroGrid gridContas;
        private MetroComboBox cboTipoConta;
        private MetroLabel lblTipo;
        private Panel panel1;
        public Button bSair;
        private Panel panel2;
        private Label lblF4;
        private Label lblF2;
        private Label lblF3;
        private Label lblF1;
        public Button bSalvar;
        private Button bCancelar;
        private Button bAlterar;
        public Button bAdicionarConta;
        /// <summary>
        /// Hidden column holding the ContaContabil object itself; ObterConta casts cell 0 back to
        /// it on save. Cell indexes 0–4 used throughout follow the column order Objeto, TipoConta,
        /// Reduzida, Conta, Nome.
        /// </summary>
        private DataGridViewTextBoxColumn Objeto;
        private DataGridViewTextBoxColumn TipoConta;
        private DataGridViewTextBoxColumn Reduzida;
        private DataGridViewTextBoxColumn Conta;
        private DataGridViewTextBoxColumn Nome;
        private MetroCheckBox chkControlarContaCliente;
        private MetroCheckBox chkControlarContaFuncionario;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controlador is created after InitializeComponent, but nothing uses it until the Load
        /// event, which fires later.
        /// </summary>
        public FormConfiguracaoContasPadrao()
        {
            InitializeComponent();
            Controlador = new ControladorContasPadrao();
        }

        #region Eventos

        /// <summary>
        /// Fills the screen before disabling it, so the form opens showing the saved configuration
        /// in view mode.
        /// </summary>
        private void FormConfiguracaoContasPadrao_Load(object sender, EventArgs e)
        {
            PreencherTela();
            AtivarCampos(false);
        }

        /// <summary>
        /// KeyPreview is set, so the form sees keys before the focused control. Enter moves focus
        /// forward (Shift+Enter backward). Escape moves backward (Shift+Escape forward).
        /// </summary>
        private void FormConfiguracaoContasPadrao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SelectNextControl(ActiveControl, !e.Shift, true, true, true);
            if (e.KeyCode == Keys.Escape) SelectNextControl(ActiveControl, e.Shift, true, true, true);

            // Each shortcut acts only while its button is visible. AtivarCampos toggles that
            // visibility, so F1 and F4 work in view mode and F2 and F3 work in edit mode.
            switch (e.KeyCode)
            {
                case Keys.F1: if (bAlterar.Visible) Alterar(); break;
                case Keys.F2: if (bCancelar.Visible) Cancelar(); break;
                case Keys.F3: if (bSalvar.Visible) Salvar(); break;
                case Keys.F4: if (bSair.Visible) Dispose(); break;
            }
        }

        /// <summary>
        /// Because of KeyPreview, the form's Enter handling moves focus before this lookup runs;
        /// the lookup reads the text box directly, so it is not affected by the focus change.
        /// </summary>
        private void txtCodigoContaContabil_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BuscarContaContabil();
        }

        /// <summary>
        /// The grid is read-only and disallows user row deletion, so this is the only way to remove
        /// a row. AtivarCampos does not change the grid, so this handler runs in either mode.
        /// </summary>
        private void gridContas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) RemoverContaGrade();
        }

        private void bAdicionarConta_Click(object sender, EventArgs e)
        {
            AdicioanrConta();
        }

        private void bAlterar_Click(object sender, EventArgs e)
        {
            Alterar();
        }

        private void bCancelar_Click(object sender, EventArgs e)
        {
            Cancelar();
        }

        private void bSalvar_Click(object sender, EventArgs e)
        {
            Salvar();
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Asks the controller for the account with this code. On a hit, it stores the account and
        /// replaces the boxes with the account's own code and name. On a miss, it leaves the boxes
        /// as they are and returns a failed Retorno with a message.
        /// </summary>
        public Retorno PreencherContaContabil(String codigo)
        {
            ContaSelecionada = Controlador.ObterConta(codigo);

            if (ContaSelecionada != null)
            {
                txtCodigoContaContabil.Text = ContaSelecionada.Conta;
                txtDescricaoContaContabil.Text = ContaSelecionada.Nome;
                return new Retorno(true);
            }
            else return new Retorno(false, "Registro não encontrado!");
        }

        /// <summary>
        /// An empty code opens the general search dialog for accounts; any other text is looked up
        /// directly.
        /// </summary>
        private void BuscarContaContabil()
        {
            if (txtCodigoContaContabil.Text == "")
            {
                FormConsultaCadastroGeral Tela = new FormConsultaCadastroGeral(ETipoCadastro.ContaContabil, false);
                Tela.ShowDialog(this);

                // An empty CodigoSelecionadoS means the dialog closed without a choice. The
                // Retorno from PreencherContaContabil is not checked in this branch, and the
                // dialog is disposed on both paths.
                if (Tela.CodigoSelecionadoS != "")
                {
                    PreencherContaContabil(Tela.CodigoSelecionadoS);
                }
                else txtCodigoContaContabil.Focus();
                Tela.Dispose();
                return;
            }

            // Despite the variable's name, this holds the result of the account lookup.
            Retorno retornoSolicitarQuantidade = PreencherContaContabil(txtCodigoContaContabil.Text);

            // On a miss, both boxes are cleared and focus returns to the code box so the user can
            // retype it or press Enter on the empty box to open the search.
            if (retornoSolicitarQuantidade.Status == false)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                txtCodigoContaContabil.Text = "";
                txtDescricaoContaContabil.Text = "";
                txtCodigoContaContabil.Focus();
            }
        }

        /// <summary>
        /// Appends one row with cells in column order. It does not check for an existing row with
        /// the same type; duplicates are avoided because PreencherComboTipo only offers missing
        /// types and PreencherTela inserts each type at most once.
        /// </summary>
        private void InserirContaGrade(String tipo, ContaContabil conta)
        {
            int id = gridContas.Rows.Add();
            gridContas.Rows[id].Cells[0].Value = conta;
            gridContas.Rows[id].Cells[1].Value = tipo;
            gridContas.Rows[id].Cells[2].Value = conta.ContaReduzida;
            gridContas.Rows[id].Cells[3].Value = conta.Conta;
            gridContas.Rows[id].Cells[4].Value = conta.Nome;
        }

        /// <summary>
        /// The combo is rebuilt afterwards so the removed row's type becomes selectable again.
        /// </summary>
        private void RemoverContaGrade()
        {
            if (gridContas.CurrentRow == null) return;
            gridContas.Rows.Remove(gridContas.CurrentRow);
            PreencherComboTipo();
        }

        /// <summary>
        /// Linear scan of column 1 with an exact string comparison, so accents and capitalization
        /// must match the label used elsewhere.
        /// </summary>
        private Boolean VerificarContaGrade(String tipo)
        {
            for (int i = 0; gridContas.Rows.Count > i; i++)
            {
                if (gridContas.Rows[i].Cells[1].Value.ToString() == tipo)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the combo from scratch in this fixed order, skipping every label already
        /// present in the grid. With only "Vendas a Vista" in the grid, the list starts at "Vendas
        /// a Prazo".
        /// </summary>
        private void PreencherComboTipo()
        {
            cboTipoConta.Items.Clear();

            if (VerificarContaGrade("Vendas a Vista") == false)
                cboTipoConta.Items.Add("Vendas a Vista");

            if (VerificarContaGrade("Vendas a Prazo") == false)
                cboTipoConta.Items.Add("Vendas a Prazo");

            if (VerificarContaGrade("Serviços a Vista") == false)
                cboTipoConta.Items.Add("Serviços a Vista");

            if (VerificarContaGrade("Serviços a Prazo") == false)
                cboTipoConta.Items.Add("Serviços a Prazo");

            if (VerificarContaGrade("Outras Saídas") == false)
                cboTipoConta.Items.Add("Outras Saídas");

            if (VerificarContaGrade("Outras Entradas") == false)
                cboTipoConta.Items.Add("Outras Entradas");

            if (VerificarContaGrade("Devolução") == false)
                cboTipoConta.Items.Add("Devolução");

            if (VerificarContaGrade("Compras") == false)
                cboTipoConta.Items.Add("Compras");

            if (VerificarContaGrade("Devolução de Compras") == false)
                cboTipoConta.Items.Add("Devolução de Compras");

            if (VerificarContaGrade("CMV") == false)
                cboTipoConta.Items.Add("CMV");

            if (VerificarContaGrade("FunRural") == false)
                cboTipoConta.Items.Add("FunRural");

            if (VerificarContaGrade("Estoque") == false)
                cboTipoConta.Items.Add("Estoque");

            if (VerificarContaGrade("Estoque Inicial") == false)
                cboTipoConta.Items.Add("Estoque Inicial");

            if (VerificarContaGrade("Estoque Final") == false)
                cboTipoConta.Items.Add("Estoque Final");

            if (VerificarContaGrade("Cancelamento") == false)
                cboTipoConta.Items.Add("Cancelamento");

            if (VerificarContaGrade("Consignação") == false)
                cboTipoConta.Items.Add("Consignação");

            if (VerificarContaGrade("Caixa Diário") == false)
                cboTipoConta.Items.Add("Caixa Diário");

            if (VerificarContaGrade("Fechamento do Caixa Diário") == false)
                cboTipoConta.Items.Add("Fechamento do Caixa Diário");

            if (VerificarContaGrade("Títulos a Receber") == false)
                cboTipoConta.Items.Add("Títulos a Receber");

            if (VerificarContaGrade("Títulos a Pagar") == false)
                cboTipoConta.Items.Add("Títulos a Pagar");

            if (VerificarContaGrade("Juros Recebido") == false)
                cboTipoConta.Items.Add("Juros Recebido");

            if (VerificarContaGrade("Juros Pago") == false)
                cboTipoConta.Items.Add("Juros Pago");

            if (VerificarContaGrade("Desconto Concedido") == false)
                cboTipoConta.Items.Add("Desconto Concedido");

            if (VerificarContaGrade("Desconto Obtido") == false)
                cboTipoConta.Items.Add("Desconto Obtido");

            if (VerificarContaGrade("Clientes") == false)
                cboTipoConta.Items.Add("Clientes");

            if (VerificarContaGrade("Funcionários") == false)
                cboTipoConta.Items.Add("Funcionários");

            if (VerificarContaGrade("Fornecedores") == false)
                cboTipoConta.Items.Add("Fornecedores");

            if (VerificarContaGrade("Inicial Clientes") == false)
                cboTipoConta.Items.Add("Inicial Clientes");

            if (VerificarContaGrade("Inicial Funcionários") == false)
                cboTipoConta.Items.Add("Inicial Funcionários");

            if (VerificarContaGrade("Inicial Transportadoras") == false)
                cboTipoConta.Items.Add("Inicial Transportadoras");

            if (VerificarContaGrade("Inicial Fornecedores") == false)
                cboTipoConta.Items.Add("Inicial Fornecedores");

            if (VerificarContaGrade("Conhecimento de Frete") == false)
                cboTipoConta.Items.Add("Conhecimento de Frete");

            // Selecting the first item keeps cboTipoConta.Text non-empty while any type remains.
            // When every type is used, the text is cleared, and AdicioanrConta then shows "Nenhum
            // tipo de conta definido!".
            if (cboTipoConta.Items.Count > 0) cboTipoConta.SelectedIndex = 0;
            else cboTipoConta.Text = "";
        }

        /// <summary>
        /// Reloads the configuration from the controller on every call, discarding any unsaved grid
        /// changes; Load and Cancelar use it. Grid row order follows the insertion order below, not
        /// the combo order. ContaSelecionada is left untouched.
        /// </summary>
        private void PreencherTela()
        {
            Contas = Controlador.ObterContas();

            txtFormatoPlanoContas.Text = Contas.FormatoPlanoContas;
            FormatoPlanoConta = Contas.FormatoPlanoContas;
            chkControlarContaCliente.Checked = Contas.ControlarContaCliente;
            chkControlarContaFuncionario.Checked = Contas.ControlarContaFuncionario;
            txtCodigoContaContabil.Text = "";
            txtDescricaoContaContabil.Text = "";
            gridContas.Rows.Clear();

            if (Contas.ContaServicoAVista != null) InserirContaGrade("Serviços a Vista", Contas.ContaServicoAVista);
            if (Contas.ContaServicoAPrazo != null) InserirContaGrade("Serviços a Prazo", Contas.ContaServicoAPrazo);
            if (Contas.ContaCompras != null) InserirContaGrade("Compras", Contas.ContaCompras);
            if (Contas.ContaOutrasSaidas != null) InserirContaGrade("Outras Saídas", Contas.ContaOutrasSaidas);
            if (Contas.ContaOutrasEntradas != null) InserirContaGrade("Outras Entradas", Contas.ContaOutrasEntradas);
            if (Contas.ContaEstoque != null) InserirContaGrade("Estoque", Contas.ContaEstoque);
            if (Contas.ContaFunRural != null) InserirContaGrade("FunRural", Contas.ContaFunRural);
            if (Contas.ContaConsignacao != null) InserirContaGrade("Consignação", Contas.ContaConsignacao);
            if (Contas.ContaDevolucao != null) InserirContaGrade("Devolução", Contas.ContaDevolucao);
            if (Contas.ContaDevolucaoCompras != null) InserirContaGrade("Devolução de Compras", Contas.ContaDevolucaoCompras);
            if (Contas.ContaCMV != null) InserirContaGrade("CMV", Contas.ContaCMV);
            if (Contas.ContaVendaAPrazo != null) InserirContaGrade("Vendas a Prazo", Contas.ContaVendaAPrazo);
            if (Contas.ContaVendaAVista != null) InserirContaGrade("Vendas a Vista", Contas.ContaVendaAVista);
            if (Contas.ContaCaixaDiario != null) InserirContaGrade("Caixa Diário", Contas.ContaCaixaDiario);
            if (Contas.ContaFechamentoCaixaDiario != null) InserirContaGrade("Fechamento do Caixa Diário", Contas.ContaFechamentoCaixaDiario);
            if (Contas.ContaJurosRecebidos != null) InserirContaGrade("Juros Recebido", Contas.ContaJurosRecebidos);
            if (Contas.ContaJurosPagos != null) InserirContaGrade("Juros Pago", Contas.ContaJurosPagos);
            if (Contas.ContaDescontoConcedido != null) InserirContaGrade("Desconto Concedido", Contas.ContaDescontoConcedido);
            if (Contas.ContaDescontoObtido != null) InserirContaGrade("Desconto Obtido", Contas.ContaDescontoObtido);
            if (Contas.ContaCancelamento != null) InserirContaGrade("Cancelamento", Contas.ContaCancelamento);
            if (Contas.ContaCliente != null) InserirContaGrade("Clientes", Contas.ContaCliente);
            if (Contas.ContaFuncionario != null) InserirContaGrade("Funcionários", Contas.ContaFuncionario);
            if (Contas.ContaEstoqueInicial != null) InserirContaGrade("Estoque Inicial", Contas.ContaEstoqueInicial);
            if (Contas.ContaEstoqueFinal != null) InserirContaGrade("Estoque Final", Contas.ContaEstoqueFinal);
            if (Contas.ContaFornecedor != null) InserirContaGrade("Fornecedores", Contas.ContaFornecedor);
            if (Contas.ContaInicialCliente != null) InserirContaGrade("Inicial Clientes", Contas.ContaInicialCliente);
            if (Contas.ContaInicialFuncionario != null) InserirContaGrade("Inicial Funcionários", Contas.ContaInicialFuncionario);
            if (Contas.ContaInicialTransporte != null) InserirContaGrade("Inicial Transportadoras", Contas.ContaInicialTransporte);
            if (Contas.ContaInicialFornecedor != null) InserirContaGrade("Inicial Fornecedores", Contas.ContaInicialFornecedor);
            if (Contas.ContaTituloReceber != null) InserirContaGrade("Títulos a Receber", Contas.ContaTituloReceber);
            if (Contas.ContaTituloPagar != null) InserirContaGrade("Títulos a Pagar", Contas.ContaTituloPagar);
            if (Contas.ContaConhecimentoFrete != null) InserirContaGrade("Conhecimento de Frete", Contas.ContaConhecimentoFrete);

            // Must run after the grid is filled, since the combo excludes the types already in it.
            PreencherComboTipo();
        }

        /// <summary>
        /// true means edit mode and false means view mode. The visibility flags set here also
        /// decide which F-key shortcuts the form's KeyDown accepts.
        /// </summary>
        private void AtivarCampos(Boolean ativar)
        {
            txtFormatoPlanoContas.Enabled = ativar;
            chkControlarContaCliente.Enabled = ativar;
            chkControlarContaFuncionario.Enabled = ativar;
            cboTipoConta.Enabled = ativar;
            txtCodigoContaContabil.Enabled = ativar;
            bAdicionarConta.Enabled = ativar;

            bAlterar.Visible = !ativar;
            bSair.Visible = !ativar;
            lblF1.Visible = !ativar;
            lblF4.Visible = !ativar;
            bCancelar.Visible = ativar;
            bSalvar.Visible = ativar;
            lblF2.Visible = ativar;
            lblF3.Visible = ativar;
            // Overrides the earlier enable for the format box: in edit mode it becomes editable
            // only if the controller grants permission. In view mode it stays disabled.
            if (ativar) txtFormatoPlanoContas.Enabled = Controlador.ObterPermissaoFormatoPlanoContas();
        }

        private void Alterar()
        {
            AtivarCampos(true);
        }

        /// <summary>
        /// Reloads and returns to view mode; Salvar also calls this after a successful save to show
        /// the stored state.
        /// </summary>
        private void Cancelar()
        {
            PreencherTela();
            AtivarCampos(false);
        }

        /// <summary>
        /// Checks run in order: a type is chosen, then an account is chosen, then the analytic
        /// rule. The rule rejects an account with ContaMestre 1 or ContaReduzida 0, except for
        /// "Inicial Fornecedores", "Inicial Transportadoras" and "Inicial Clientes". "Inicial
        /// Funcionários" is not exempt. For example, an account with ContaReduzida 0 is refused for
        /// "Compras" but accepted for "Inicial Clientes".
        /// </summary>
        private void AdicioanrConta()
        {
            if (cboTipoConta.Text == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Nenhum tipo de conta definido!");
            }
            else if (ContaSelecionada == null)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Nenhuma conta selecionada!");
            }
            else if (cboTipoConta.Text != "Inicial Fornecedores" && cboTipoConta.Text != "Inicial Transportadoras" && cboTipoConta.Text != "Inicial Clientes"
                && (ContaSelecionada.ContaMestre == 1 || ContaSelecionada.ContaReduzida == 0))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "A conta deve ser analítica!");
            }
            else
            {
                InserirContaGrade(cboTipoConta.Text, ContaSelecionada);
                PreencherComboTipo();
            }

            // Runs on every path, including rejections, so the user must pick the account again
            // after any attempt.
            txtCodigoContaContabil.Text = "";
            txtDescricaoContaContabil.Text = "";
        }

        /// <summary>
        /// Returns the object stored in the hidden column for the row with this type label, or null
        /// when no row has it.
        /// </summary>
        private ContaContabil ObterConta(String tipo)
        {
            for (int i = 0; gridContas.Rows.Count > i; i++)
            {
                if (gridContas.Rows[i].Cells[1].Value.ToString() == tipo)
                    return (ContaContabil)gridContas.Rows[i].Cells[0].Value;
            }
            return null;
        }

        /// <summary>
        /// Returns without changes when the replication lock check reports false. Otherwise it
        /// copies the screen into Contas and saves.
        /// </summary>
        private void Salvar()
        {
            if (!UtilitarioReplicacao.VerificarBloqueioCadastro(this, ETipoCadastro.ContasPadrao)) return;

            // The text box value becomes the new format, and the snapshot taken at load time goes
            // along as the previous format.
            Contas.FormatoPlanoContas = txtFormatoPlanoContas.Text;
            Contas.FormatoPlanoContasAnterior = FormatoPlanoConta;
            Contas.ControlarContaCliente = chkControlarContaCliente.Checked;
            Contas.ControlarContaFuncionario = chkControlarContaFuncionario.Checked;
            // Every account property is overwritten from the grid; a type with no row becomes
            // null, so removing a row clears that assignment when saved.
            Contas.ContaCompras = ObterConta("Compras");
            Contas.ContaOutrasSaidas = ObterConta("Outras Saídas");
            Contas.ContaOutrasEntradas = ObterConta("Outras Entradas");
            Contas.ContaEstoque = ObterConta("Estoque");
            Contas.ContaFunRural = ObterConta("FunRural");
            Contas.ContaConsignacao = ObterConta("Consignação");
            Contas.ContaDevolucao = ObterConta("Devolução");
            Contas.ContaDevolucaoCompras = ObterConta("Devolução de Compras");
            Contas.ContaCMV = ObterConta("CMV");
            Contas.ContaVendaAPrazo = ObterConta("Vendas a Prazo");
            Contas.ContaVendaAVista = ObterConta("Vendas a Vista");
            Contas.ContaServicoAPrazo = ObterConta("Serviços a Prazo");
            Contas.ContaServicoAVista = ObterConta("Serviços a Vista");
            Contas.ContaCaixaDiario = ObterConta("Caixa Diário");
            Contas.ContaFechamentoCaixaDiario = ObterConta("Fechamento do Caixa Diário");
            Contas.ContaCancelamento = ObterConta("Cancelamento");
            Contas.ContaCliente = ObterConta("Clientes");
            Contas.ContaFornecedor = ObterConta("Fornecedores");
            Contas.ContaFuncionario = ObterConta("Funcionários");
            Contas.ContaJurosRecebidos = ObterConta("Juros Recebido");
            Contas.ContaJurosPagos = ObterConta("Juros Pago");
            Contas.ContaDescontoConcedido = ObterConta("Desconto Concedido");
            Contas.ContaDescontoObtido = ObterConta("Desconto Obtido");
            Contas.ContaEstoqueInicial = ObterConta("Estoque Inicial");
            Contas.ContaEstoqueFinal = ObterConta("Estoque Final");
            Contas.ContaInicialCliente = ObterConta("Inicial Clientes");
            Contas.ContaInicialFuncionario = ObterConta("Inicial Funcionários");
            Contas.ContaInicialTransporte = ObterConta("Inicial Transportadoras");
            Contas.ContaInicialFornecedor = ObterConta("Inicial Fornecedores");
            Contas.ContaTituloReceber = ObterConta("Títulos a Receber");
            Contas.ContaTituloPagar = ObterConta("Títulos a Pagar");
            Contas.ContaConhecimentoFrete = ObterConta("Conhecimento de Frete");

            // On success, a message is shown and Cancelar reloads the record and returns to view
            // mode. On failure, the controller's message is shown and the form stays in edit mode
            // with the grid unchanged.
            Retorno retorno = Controlador.SalvarContas(Contas);

            if (retorno.Status == true)
            {
                UtilitarioMensagens.MostrarMensagemInformativa(this, "Configurações salvas com sucesso!");
                Cancelar();
                return;
            }

            UtilitarioMensagens.MostrarMensagemErro(this, retorno.Mensagem);
        }

        #endregion

        /// <summary>
        /// Disposes the components container when disposing is requested, then lets the base form
        /// release its own resources.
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
        /// Builds the layout and wires the events. The AddRange order of the grid columns fixes the
        /// cell indexes used by the grid helpers. The grid is read-only, with no user add or
        /// delete, and selects full rows. Both code and format boxes force upper case, and the
        /// format is limited to 15 characters. KeyPreview routes keys to the form's KeyDown first.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloCabecalhoColunas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCelulas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCabecalhoLinhas = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloReduzida = new DataGridViewCellStyle();
            lblFormatoPlanoContas = new MetroLabel();
            txtFormatoPlanoContas = new TextBox();
            txtCodigoContaContabil = new TextBox();
            metroLabel1 = new MetroLabel();
            txtDescricaoContaContabil = new TextBox();
            gridContas = new MetroGrid();
            Objeto = new DataGridViewTextBoxColumn();
            TipoConta = new DataGridViewTextBoxColumn();
            Reduzida = new DataGridViewTextBoxColumn();
            Conta = new DataGridViewTextBoxColumn();
            Nome = new DataGridViewTextBoxColumn();
            cboTipoConta = new MetroComboBox();
            lblTipo = new MetroLabel();
            panel1 = new Panel();
            panel2 = new Panel();
            lblF4 = new Label();
            lblF2 = new Label();
            lblF3 = new Label();
            lblF1 = new Label();
            bSair = new Button();
            bSalvar = new Button();
            bCancelar = new Button();
            bAlterar = new Button();
            bAdicionarConta = new Button();
            chkControlarContaCliente = new MetroCheckBox();
            chkControlarContaFuncionario = new MetroCheckBox();
            ((System.ComponentModel.ISupportInitialize)gridContas).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // lblFormatoPlanoContas
            // 
            lblFormatoPlanoContas.AutoSize = true;
            lblFormatoPlanoContas.Location = new Point(7, 60);
            lblFormatoPlanoContas.Name = "lblFormatoPlanoContas";
            lblFormatoPlanoContas.Size = new Size(180, 19);
            lblFormatoPlanoContas.TabIndex = 73;
            lblFormatoPlanoContas.Text = "Formato do Plano de Contas";
            // 
            // txtFormatoPlanoContas
            // 
            txtFormatoPlanoContas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtFormatoPlanoContas.CharacterCasing = CharacterCasing.Upper;
            txtFormatoPlanoContas.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFormatoPlanoContas.Location = new Point(7, 82);
            txtFormatoPlanoContas.Margin = new Padding(15, 3, 15, 15);
            txtFormatoPlanoContas.MaxLength = 15;
            txtFormatoPlanoContas.Name = "txtFormatoPlanoContas";
            txtFormatoPlanoContas.Size = new Size(254, 27);
            txtFormatoPlanoContas.TabIndex = 0;
            // 
            // txtCodigoContaContabil
            // 
            txtCodigoContaContabil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCodigoContaContabil.CharacterCasing = CharacterCasing.Upper;
            txtCodigoContaContabil.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtCodigoContaContabil.Location = new Point(208, 146);
            txtCodigoContaContabil.Margin = new Padding(15, 3, 15, 15);
            txtCodigoContaContabil.Name = "txtCodigoContaContabil";
            txtCodigoContaContabil.Size = new Size(119, 27);
            txtCodigoContaContabil.TabIndex = 2;
            txtCodigoContaContabil.TextAlign = HorizontalAlignment.Right;
            txtCodigoContaContabil.KeyDown += new KeyEventHandler(txtCodigoContaContabil_KeyDown);
            // 
            // metroLabel1
            // 
            metroLabel1.AutoSize = true;
            metroLabel1.Location = new Point(208, 124);
            metroLabel1.Name = "metroLabel1";
            metroLabel1.Size = new Size(97, 19);
            metroLabel1.TabIndex = 77;
            metroLabel1.Text = "Conta Contábil";
            // 
            // txtDescricaoContaContabil
            // 
            txtDescricaoContaContabil.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtDescricaoContaContabil.CharacterCasing = CharacterCasing.Upper;
            txtDescricaoContaContabil.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDescricaoContaContabil.Location = new Point(357, 146);
            txtDescricaoContaContabil.Margin = new Padding(15, 3, 15, 15);
            txtDescricaoContaContabil.Name = "txtDescricaoContaContabil";
            txtDescricaoContaContabil.ReadOnly = true;
            txtDescricaoContaContabil.Size = new Size(287, 27);
            txtDescricaoContaContabil.TabIndex = 76;
            txtDescricaoContaContabil.TabStop = false;
            // 
            // gridContas
            // 
            gridContas.AllowUserToAddRows = false;
            gridContas.AllowUserToDeleteRows = false;
            gridContas.AllowUserToResizeRows = false;
            gridContas.BackgroundColor = Color.FromArgb(255, 255, 255);
            gridContas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            gridContas.CellBorderStyle = DataGridViewCellBorderStyle.None;
            gridContas.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloCabecalhoColunas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoColunas.BackColor = Color.FromArgb(0, 174, 219);
            estiloCabecalhoColunas.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            estiloCabecalhoColunas.ForeColor = Color.FromArgb(255, 255, 255);
            estiloCabecalhoColunas.SelectionBackColor = Color.FromArgb(0, 198, 247);
            estiloCabecalhoColunas.SelectionForeColor = Color.FromArgb(17, 17, 17);
            estiloCabecalhoColunas.WrapMode = DataGridViewTriState.True;
            gridContas.ColumnHeadersDefaultCellStyle = estiloCabecalhoColunas;
            gridContas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridContas.Columns.AddRange(new DataGridViewColumn[] { Objeto, TipoConta, Reduzida, Conta, Nome });
            estiloCelulas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelulas.BackColor = Color.FromArgb(255, 255, 255);
            estiloCelulas.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            estiloCelulas.ForeColor = Color.FromArgb(136, 136, 136);
            estiloCelulas.SelectionBackColor = Color.FromArgb(0, 198, 247);
            estiloCelulas.SelectionForeColor = Color.FromArgb(17, 17, 17);
            estiloCelulas.WrapMode = DataGridViewTriState.False;
            gridContas.DefaultCellStyle = estiloCelulas;
            gridContas.EnableHeadersVisualStyles = false;
            gridContas.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            gridContas.GridColor = Color.FromArgb(255, 255, 255);
            gridContas.Location = new Point(7, 191);
            gridContas.Name = "gridContas";
            gridContas.ReadOnly = true;
            gridContas.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloCabecalhoLinhas.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoLinhas.BackColor = Color.FromArgb(0, 174, 219);
            estiloCabecalhoLinhas.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            estiloCabecalhoLinhas.ForeColor = Color.FromArgb(255, 255, 255);
            estiloCabecalhoLinhas.SelectionBackColor = Color.FromArgb(0, 198, 247);
            estiloCabecalhoLinhas.SelectionForeColor = Color.FromArgb(17, 17, 17);
            estiloCabecalhoLinhas.WrapMode = DataGridViewTriState.True;
            gridContas.RowHeadersDefaultCellStyle = estiloCabecalhoLinhas;
            gridContas.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            gridContas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridContas.Size = new Size(682, 235);
            gridContas.TabIndex = 78;
            gridContas.KeyDown += new KeyEventHandler(gridContas_KeyDown);
            // 
            // Objeto
            // 
            Objeto.HeaderText = "Objeto";
            Objeto.Name = "Objeto";
            Objeto.ReadOnly = true;
            Objeto.Visible = false;
            // 
            // TipoConta
            // 
            TipoConta.HeaderText = "Tipo de Conta";
            TipoConta.Name = "TipoConta";
            TipoConta.ReadOnly = true;
            TipoConta.Width = 150;
            // 
            // Reduzida
            // 
            estiloReduzida.Alignment = DataGridViewContentAlignment.MiddleRight;
            Reduzida.DefaultCellStyle = estiloReduzida;
            Reduzida.HeaderText = "Reduzida";
            Reduzida.Name = "Reduzida";
            Reduzida.ReadOnly = true;
            Reduzida.Width = 70;
            // 
            // Conta
            // 
            Conta.HeaderText = "Conta";
            Conta.Name = "Conta";
            Conta.ReadOnly = true;
            // 
            // Nome
            // 
            Nome.HeaderText = "Nome";
            Nome.Name = "Nome";
            Nome.ReadOnly = true;
            Nome.Width = 300;
            // 
            // cboTipoConta
            // 
            cboTipoConta.FormattingEnabled = true;
            cboTipoConta.ItemHeight = 23;
            cboTipoConta.Location = new Point(7, 146);
            cboTipoConta.Margin = new Padding(15, 3, 15, 15);
            cboTipoConta.Name = "cboTipoConta";
            cboTipoConta.Size = new Size(171, 29);
            cboTipoConta.TabIndex = 1;
            cboTipoConta.UseSelectable = true;
            // 
            // lblTipo
            // 
            lblTipo.AutoSize = true;
            lblTipo.Location = new Point(7, 124);
            lblTipo.Name = "lblTipo";
            lblTipo.Size = new Size(35, 19);
            lblTipo.TabIndex = 80;
            lblTipo.Text = "Tipo";
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(0, 174, 219);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(bSair);
            panel1.Controls.Add(bSalvar);
            panel1.Controls.Add(bCancelar);
            panel1.Controls.Add(bAlterar);
            panel1.Location = new Point(0, 432);
            panel1.Name = "panel1";
            panel1.Size = new Size(699, 70);
            panel1.TabIndex = 101;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(0, 104, 172);
            panel2.Controls.Add(lblF4);
            panel2.Controls.Add(lblF2);
            panel2.Controls.Add(lblF3);
            panel2.Controls.Add(lblF1);
            panel2.Location = new Point(0, 52);
            panel2.Name = "panel2";
            panel2.Size = new Size(813, 18);
            panel2.TabIndex = 88;
            // 
            // lblF4
            // 
            lblF4.BackColor = Color.FromArgb(0, 104, 172);
            lblF4.ForeColor = Color.White;
            lblF4.Location = new Point(265, 1);
            lblF4.Name = "lblF4";
            lblF4.Size = new Size(80, 13);
            lblF4.TabIndex = 6;
            lblF4.Text = " F4";
            lblF4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF2
            // 
            lblF2.BackColor = Color.FromArgb(0, 104, 172);
            lblF2.ForeColor = Color.White;
            lblF2.Location = new Point(93, 1);
            lblF2.Name = "lblF2";
            lblF2.Size = new Size(80, 13);
            lblF2.TabIndex = 5;
            lblF2.Text = " F2";
            lblF2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF3
            // 
            lblF3.BackColor = Color.FromArgb(0, 104, 172);
            lblF3.ForeColor = Color.White;
            lblF3.Location = new Point(179, 1);
            lblF3.Name = "lblF3";
            lblF3.Size = new Size(80, 13);
            lblF3.TabIndex = 4;
            lblF3.Text = " F3";
            lblF3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblF1
            // 
            lblF1.BackColor = Color.FromArgb(0, 104, 172);
            lblF1.ForeColor = Color.White;
            lblF1.Location = new Point(7, 1);
            lblF1.Name = "lblF1";
            lblF1.Size = new Size(80, 13);
            lblF1.TabIndex = 3;
            lblF1.Text = " F1";
            lblF1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bSair
            // 
            bSair.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            bSair.FlatAppearance.BorderSize = 0;
            bSair.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            bSair.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            bSair.FlatStyle = FlatStyle.Flat;
            bSair.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bSair.ForeColor = Color.White;
            bSair.Location = new Point(268, 3);
            bSair.Name = "bSair";
            bSair.Size = new Size(80, 50);
            bSair.TabIndex = 89;
            bSair.Text = "Sair";
            bSair.UseVisualStyleBackColor = true;
            bSair.Click += new EventHandler(bSair_Click);
            // 
            // bSalvar
            // 
            bSalvar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            bSalvar.FlatAppearance.BorderSize = 0;
            bSalvar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            bSalvar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            bSalvar.FlatStyle = FlatStyle.Flat;
            bSalvar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bSalvar.ForeColor = Color.White;
            bSalvar.Location = new Point(182, 3);
            bSalvar.Name = "bSalvar";
            bSalvar.Size = new Size(80, 50);
            bSalvar.TabIndex = 10;
            bSalvar.Text = "Salvar";
            bSalvar.UseVisualStyleBackColor = true;
            bSalvar.Click += new EventHandler(bSalvar_Click);
            // 
            // bCancelar
            // 
            bCancelar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            bCancelar.FlatAppearance.BorderSize = 0;
            bCancelar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            bCancelar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            bCancelar.FlatStyle = FlatStyle.Flat;
            bCancelar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bCancelar.ForeColor = Color.White;
            bCancelar.Location = new Point(93, 3);
            bCancelar.Name = "bCancelar";
            bCancelar.Size = new Size(80, 50);
            bCancelar.TabIndex = 4;
            bCancelar.Text = "Cancelar";
            bCancelar.UseVisualStyleBackColor = true;
            bCancelar.Click += new EventHandler(bCancelar_Click);
            // 
            // bAlterar
            // 
            bAlterar.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            bAlterar.FlatAppearance.BorderSize = 0;
            bAlterar.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            bAlterar.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            bAlterar.FlatStyle = FlatStyle.Flat;
            bAlterar.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bAlterar.ForeColor = Color.White;
            bAlterar.Location = new Point(7, 3);
            bAlterar.Name = "bAlterar";
            bAlterar.Size = new Size(80, 50);
            bAlterar.TabIndex = 3;
            bAlterar.Text = "Alterar";
            bAlterar.UseVisualStyleBackColor = true;
            bAlterar.Click += new EventHandler(bAlterar_Click);
            // 
            // bAdicionarConta
            // 
            bAdicionarConta.BackColor = Color.FromArgb(0, 174, 219);
            bAdicionarConta.FlatAppearance.BorderColor = Color.FromArgb(128, 255, 255);
            bAdicionarConta.FlatAppearance.BorderSize = 0;
            bAdicionarConta.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 104, 172);
            bAdicionarConta.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 104, 172);
            bAdicionarConta.FlatStyle = FlatStyle.Flat;
            bAdicionarConta.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            bAdicionarConta.ForeColor = Color.White;
            bAdicionarConta.Location = new Point(650, 146);
            bAdicionarConta.Name = "bAdicionarConta";
            bAdicionarConta.Size = new Size(39, 27);
            bAdicionarConta.TabIndex = 3;
            bAdicionarConta.Text = "+";
            bAdicionarConta.UseVisualStyleBackColor = false;
            bAdicionarConta.Click += new EventHandler(bAdicionarConta_Click);
            // 
            // chkControlarContaCliente
            // 
            chkControlarContaCliente.AutoSize = true;
            chkControlarContaCliente.Location = new Point(279, 78);
            chkControlarContaCliente.Name = "chkControlarContaCliente";
            chkControlarContaCliente.Size = new Size(165, 15);
            chkControlarContaCliente.TabIndex = 102;
            chkControlarContaCliente.Text = "Controlar Conta do Cliente";
            chkControlarContaCliente.UseSelectable = true;
            // 
            // chkControlarContaFuncionario
            // 
            chkControlarContaFuncionario.AutoSize = true;
            chkControlarContaFuncionario.Location = new Point(279, 98);
            chkControlarContaFuncionario.Name = "chkControlarContaFuncionario";
            chkControlarContaFuncionario.Size = new Size(191, 15);
            chkControlarContaFuncionario.TabIndex = 103;
            chkControlarContaFuncionario.Text = "Controlar Conta do Funcionário";
            chkControlarContaFuncionario.UseSelectable = true;
            // 
            // FormConfiguracaoContasPadrao
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(698, 501);
            ControlBox = false;
            Controls.Add(chkControlarContaFuncionario);
            Controls.Add(chkControlarContaCliente);
            Controls.Add(bAdicionarConta);
            Controls.Add(panel1);
            Controls.Add(cboTipoConta);
            Controls.Add(lblTipo);
            Controls.Add(gridContas);
            Controls.Add(txtCodigoContaContabil);
            Controls.Add(metroLabel1);
            Controls.Add(txtDescricaoContaContabil);
            Controls.Add(txtFormatoPlanoContas);
            Controls.Add(lblFormatoPlanoContas);
            KeyPreview = true;
            Name = "FormConfiguracaoContasPadrao";
            Resizable = false;
            ShadowType = MetroFormShadowType.None;
            Text = "Configuração de Contas Padrão";
            Load += new EventHandler(FormConfiguracaoContasPadrao_Load);
            KeyDown += new KeyEventHandler(FormConfiguracaoContasPadrao_KeyDown);
            ((System.ComponentModel.ISupportInitialize)gridContas).EndInit();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
