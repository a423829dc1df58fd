/*
 * Windows Forms view of the service orders of one sale, built entirely in code and driven by a
 * controller through the ICadastroOrdemServicoPrescricao members. The controller is created with
 * this form, reads and writes its fields as plain strings, and fills its lists and the binding
 * source behind the orders grid; every toolbar button and list event calls back into it. The
 * screen is in one of three states held in _status: Neutro (no sale), Observacao (a sale's orders
 * shown) and Insercao (a new order). HabiliteBotoes enables the buttons and the order panel from
 * that state alone. InitializeComponent must run first, because the constructor and the controller
 * use the controls it creates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Win;
using JalteTia.Enumeradores.Apresentacao;
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.Controle.Criadores;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.Controle.Uteis;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// Service orders of a sale: the sale is found first; each of its orders carries part of the
    /// sale's products to a laboratory, with the prescription, prescriber, patient and history.
    /// </summary>
    public class CadastroOrdemServicoPrescricao : FormBaseWin, ICadastroOrdemServicoPrescricao
    {
        /// <summary>
        /// Created in the constructor with this form as its view; every action of the screen is
        /// delegated to it.
        /// </summary>
        private readonly IControladorCadastroOrdemServicoPrescricao _ctrl;
        /// <summary>
        /// Starts as Neutro; only the three ExibaTela methods change it, and each then calls
        /// HabiliteBotoes.
        /// </summary>
        private EnumeradorEstadosTela _status = EnumeradorEstadosTela.Neutro;
        /// <summary>
        /// The controller fills this through ObtenhaBSOrdensServico; its Position is the order that
        /// counts as current for selection and cancelling.
        /// </summary>
        private readonly BindingSource bsOrdensServico = new BindingSource();
        private TextBox txtNumero, txtTipoMovimentacao, txtCliente, txtStatusMovimentacao;
        private MaskedTextBox txtDataEmissao;
        private DataGridView grdOrdensServico;
        private TextBox txtCodigoOS, txtDescricaoOS, txtObservacao;
        private CheckBox chkUtilizaCopia;
        /// <summary>
        /// Date boxes use the mask 00/00/0000 and the hour box uses 00:00; their Get methods read
        /// them through SemMascara.
        /// </summary>
        private MaskedTextBox mskDataOS, mskDataEnvio, mskDataPrevisao, mskHoraPrevisao, mskDataRetorno, mskDataEntrega;
        private ComboBox cbxStatus;
        private TextBox txtCodigoPrescritor, txtNomePrescritor, txtCodigoPaciente, txtNomePaciente, txtCodigoLaboratorio, txtNomeLaboratorio;
        private CadastroPrescricao ctrlPrescricao;
        private CadastroHistorico ctrlHistorico;
        /// <summary>
        /// Items are ListItem objects whose Value is the product code handed to the controller when
        /// a row is selected.
        /// </summary>
        private ListBox lstProdutosVenda, lstProdutosOS;
        private Label lblQtdeVendaLstProdutos, lblQtdeVendaLstRast, lblQtdePendente, lblQtdeOS;
        private TextBox txtQuantidadeProdutoOS;
        /// <summary>
        /// Enabling or disabling this panel switches all the order fields, tabs and product lists
        /// at once.
        /// </summary>
        private Panel pnlManutencao;
        private ToolStripButton btnNovo, btnSalvar, btnExcluir, btnCancelar, btnImprimir;

        public CadastroOrdemServicoPrescricao()
        {
            // Must come first: the lines below use cbxStatus and the search text boxes that it
            // creates.
            InitializeComponent();
            // The Status setter selects index Id − 1, so the status with Id 1 must be added first,
            // Id 2 second, and so on; clearing the screen selects index 0.
            cbxStatus.Items.AddRange(new object[] { EStatusOrdemServico.Aberta, EStatusOrdemServico.Cancelada, EStatusOrdemServico.Fechada });
            // The controller is created only after the status items are loaded, and
            // ExecuteTelaInicial then runs against a fully built form.
            _ctrl = CriadorControladoresCadastros.CrieCtrlCadOrdemServicoPrescricao(this);
            _ctrl.ExecuteTelaInicial();
            // Each code field is given the same search that its neighbouring button already runs
            // through Busca.
            AdicioneEvento(txtCodigoPrescritor, () => _ctrl.BuscaPrescritor(new PesquisaPrescritor()));
            AdicioneEvento(txtCodigoPaciente, () => _ctrl.BuscaPaciente(new PesquisaPaciente()));
            AdicioneEvento(txtCodigoLaboratorio, () => _ctrl.BuscaLaboratorio(new PesquisaLaboratorio()));
        }

        #region Estados da tela

        public EnumeradorEstadosTela StatusTela
        {
            get { return _status; }
        }

        /// <summary>
        /// No sale chosen: only the searches are available.
        /// </summary>
        public void ExibaTelaInicial()
        {
            // The state is set before clearing, so the controller sees Neutro while it empties the
            // grid and the order controls.
            _status = EnumeradorEstadosTela.Neutro;
            _ctrl.LimparGridOrdensServico();
            _ctrl.LimparControlesManutencaoOS();
            HabiliteBotoes();
        }

        /// <summary>
        /// A sale with its orders is shown; the order selected may be changed.
        /// </summary>
        public void ExibaTelaManutencao()
        {
            _status = EnumeradorEstadosTela.Observacao;
            HabiliteBotoes();
        }

        /// <summary>
        /// A new order of the sale is being entered.
        /// </summary>
        public void ExibaTelaInsercao()
        {
            _status = EnumeradorEstadosTela.Insercao;
            HabiliteBotoes();
        }

        private void HabiliteBotoes()
        {
            // Any state other than Neutro counts as having a sale. Insercao leaves Novo, Excluir
            // and Imprimir off; Observacao turns everything on; Neutro turns everything off,
            // including the panel.
            bool venda = _status != EnumeradorEstadosTela.Neutro;
            btnNovo.Enabled = venda && _status != EnumeradorEstadosTela.Insercao;
            btnSalvar.Enabled = btnCancelar.Enabled = venda;
            btnExcluir.Enabled = btnImprimir.Enabled = _status == EnumeradorEstadosTela.Observacao;
            pnlManutencao.Enabled = venda;
        }

        #endregion

        #region Venda e ordens de serviço

        public BindingSource ObtenhaBSOrdensServico()
        {
            // The grid is attached to this source only after the controller gives it a DataSource.
            return bsOrdensServico;
        }

        public void SelecioneOrdemServico(int indice)
        {
            // Out-of-range indices are ignored, including the −1 Position of an empty source that
            // Cancele may pass.
            if (indice < 0 || indice >= bsOrdensServico.Count) return;
            bsOrdensServico.Position = indice;
            // The controller is called only after Position moves, so it works from the newly
            // current order.
            _ctrl.AjudanteCaracterizacaoCIHOrdemServico();
        }

        public void LimpeControlesTelaManutencaoOS()
        {
            txtCodigoOS.Text = txtDescricaoOS.Text = txtObservacao.Text = string.Empty;
            chkUtilizaCopia.Checked = false;
            foreach (MaskedTextBox data in new[] { mskDataOS, mskDataEnvio, mskDataPrevisao, mskHoraPrevisao, mskDataRetorno, mskDataEntrega })
                data.Text = string.Empty;
            // Index 0 is the first status added in the constructor.
            cbxStatus.SelectedIndex = 0;
            txtCodigoPrescritor.Text = txtNomePrescritor.Text = txtCodigoPaciente.Text = txtNomePaciente.Text = string.Empty;
            txtCodigoLaboratorio.Text = txtNomeLaboratorio.Text = string.Empty;
            ctrlPrescricao.LimparControles();
            ctrlHistorico.Limpar();
            // Restores the same default quantity that InitializeComponent gives the box.
            txtQuantidadeProdutoOS.Text = "1";
        }

        public string DataEmissao
        {
            get { return txtDataEmissao.Text; }
            set { txtDataEmissao.Text = value; }
        }

        public string ValorFiltroDataEmissao(bool excluirMascara)
        {
            // With excluirMascara, the slashes are removed and the ends trimmed, leaving only the
            // digits; unlike the order dates, this field is not read through SemMascara.
            return excluirMascara ? txtDataEmissao.Text.Replace("/", string.Empty).Trim() : txtDataEmissao.Text;
        }

        public string Cliente
        {
            get { return txtCliente.Text; }
            set { txtCliente.Text = value; }
        }

        public string Numero
        {
            get { return txtNumero.Text; }
            set { txtNumero.Text = value; }
        }

        public string TipoMovimentacao
        {
            get { return txtTipoMovimentacao.Text; }
            set { txtTipoMovimentacao.Text = value; }
        }

        public string StatusMovimentacao
        {
            get { return txtStatusMovimentacao.Text; }
            set { txtStatusMovimentacao.Text = value; }
        }

        public IMovimentacao PesquisarVendas()
        {
            PesquisaVenda pesquisa = new PesquisaVenda();
            pesquisa.Apresentar();
            return pesquisa.ObtemResultado();
        }

        public long CodigoOS
        {
            // Empty text reads as 0 and 0 is written as empty text; any other text must parse as a
            // long or Parse throws.
            get { return txtCodigoOS.Text == string.Empty ? 0 : long.Parse(txtCodigoOS.Text); }
            set { txtCodigoOS.Text = value == 0 ? string.Empty : value.ToString(); }
        }

        public string DescricaoOS
        {
            get { return txtDescricaoOS.Text; }
            set { txtDescricaoOS.Text = value; }
        }

        public bool PrescricaoUtilizaCopia
        {
            get { return chkUtilizaCopia.Checked; }
            set { chkUtilizaCopia.Checked = value; }
        }

        public string DataOS
        {
            get { return mskDataOS.Text; }
            set { mskDataOS.Text = value; }
        }

        public string GetDataOS(bool excluirMascara)
        {
            return SemMascara(mskDataOS, excluirMascara);
        }

        public string DataEnvio
        {
            get { return mskDataEnvio.Text; }
            set { mskDataEnvio.Text = value; }
        }

        public string GetDataEnvio(bool excluirMascara)
        {
            return SemMascara(mskDataEnvio, excluirMascara);
        }

        public string DataPrevisao
        {
            get { return mskDataPrevisao.Text; }
            set { mskDataPrevisao.Text = value; }
        }

        public string GetDataPrevisaoEntrega(bool excluirMascara)
        {
            return SemMascara(mskDataPrevisao, excluirMascara);
        }

        public string HoraPrevisao
        {
            get { return mskHoraPrevisao.Text; }
            set { mskHoraPrevisao.Text = value; }
        }

        public string GetHoraPrevisaoEntrega(bool excluirMascara)
        {
            return SemMascara(mskHoraPrevisao, excluirMascara);
        }

        public string DataRetorno
        {
            get { return mskDataRetorno.Text; }
            set { mskDataRetorno.Text = value; }
        }

        public string GetDataRetorno(bool excluirMascara)
        {
            return SemMascara(mskDataRetorno, excluirMascara);
        }

        public string GetDataEntrega(bool excluirMascara)
        {
            return SemMascara(mskDataEntrega, excluirMascara);
        }

        public string DataEntrega
        {
            get { return mskDataEntrega.Text; }
            set { mskDataEntrega.Text = value; }
        }

        public EStatusOrdemServico Status
        {
            // Null when nothing is selected or when the selected item is not an
            // EStatusOrdemServico.
            get { return cbxStatus.SelectedItem as EStatusOrdemServico; }
            // Null clears the selection. An Id of 2 selects index 1, the second status added in
            // the constructor.
            set { cbxStatus.SelectedIndex = value == null ? -1 : Convert.ToInt32(value.Id) - 1; }
        }

        public string Observacao
        {
            get { return txtObservacao.Text; }
            set { txtObservacao.Text = value; }
        }

        #endregion

        #region Prescritor, paciente, prescrição e laboratório

        public string CodigoPrescritor
        {
            get { return txtCodigoPrescritor.Text; }
            set { txtCodigoPrescritor.Text = value; }
        }

        public string NomePrescritor
        {
            get { return txtNomePrescritor.Text; }
            set { txtNomePrescritor.Text = value; }
        }

        public string CodigoPaciente
        {
            get { return txtCodigoPaciente.Text; }
            set { txtCodigoPaciente.Text = value; }
        }

        public string NomePaciente
        {
            get { return txtNomePaciente.Text; }
            set { txtNomePaciente.Text = value; }
        }

        public string CodigoLaboratorio
        {
            get { return txtCodigoLaboratorio.Text; }
            set { txtCodigoLaboratorio.Text = value; }
        }

        public string NomeLaboratorio
        {
            get { return txtNomeLaboratorio.Text; }
            set { txtNomeLaboratorio.Text = value; }
        }

        public ICadastroPrescricao ControlPrescricao
        {
            get { return ctrlPrescricao; }
        }

        public ICadastroHistorico ControlHistorico
        {
            get { return ctrlHistorico; }
        }

        #endregion

        #region Produtos

        public void PreenchaListaProdutosVendaDisponiveis(IList<IItemMovimentacao> lista)
        {
            // The list is always cleared, so a null list leaves it empty rather than stale.
            lstProdutosVenda.Items.Clear();
            if (lista == null) return;
            foreach (IItemMovimentacao item in lista)
                lstProdutosVenda.Items.Add(new ListItem(item.Produto.Codigo + " - " + item.Produto.Nome, item.Produto.Codigo));
        }

        public void PreenchaListaProdutosOrdemServico(IList<IRastreabilidade> lista)
        {
            lstProdutosOS.Items.Clear();
            if (lista == null) return;
            foreach (IRastreabilidade rastreabilidade in lista)
                lstProdutosOS.Items.Add(new ListItem(rastreabilidade.CodigoProduto + " - " + rastreabilidade.DescricaoProduto + " (" + rastreabilidade.QuantidadeProduto + ")",
                    rastreabilidade.CodigoProduto));
        }

        public string LabelQtdeProdutoVendaLstProdutos
        {
            get { return lblQtdeVendaLstProdutos.Text; }
            set { lblQtdeVendaLstProdutos.Text = value; }
        }

        public string LabelQtdeProdutoVendaLstRast
        {
            get { return lblQtdeVendaLstRast.Text; }
            set { lblQtdeVendaLstRast.Text = value; }
        }

        public string LabelQtdeProdutoPendente
        {
            get { return lblQtdePendente.Text; }
            set { lblQtdePendente.Text = value; }
        }

        public string LabelQtdeProdutoOS
        {
            get { return lblQtdeOS.Text; }
            set { lblQtdeOS.Text = value; }
        }

        public string QuantidadeProdutoOS
        {
            get { return txtQuantidadeProdutoOS.Text; }
            set { txtQuantidadeProdutoOS.Text = value; }
        }

        public ListItem ObtenhaItemSelecionadoProdutosDisponiveis()
        {
            // Null when nothing is selected; the Adicionar button tests this before calling the
            // controller.
            return lstProdutosVenda.SelectedItem as ListItem;
        }

        public ListItem ObtenhaItemSelecionadoProdutosOrdemServico()
        {
            // Null when nothing is selected; the Remover button tests this before calling the
            // controller.
            return lstProdutosOS.SelectedItem as ListItem;
        }

        #endregion

        #region Mensagens

        public void InformeMensagem(EMensagensTelaOrdemServico eMensagensTelaOrdemServico)
        {
            // Only SELECIONAR_PACIENTE produces a message; any other value is ignored.
            if (eMensagensTelaOrdemServico == EMensagensTelaOrdemServico.SELECIONAR_PACIENTE)
                PublicarMensagem("Atenção", "Selecione o paciente.", EnumeradorTipoMensagem.INFORMATIVA);
        }

        public EnumeradorResultadoDialogo PublicarMensagem(string titulo, string mensagem, EnumeradorTipoMensagem tipo)
        {
            // Returns the answer from GerenciadorMensagem's shared instance, so the controller can
            // act on the user's choice.
            return GerenciadorMensagem.Instancia.PubliqueMensagem(titulo, mensagem, tipo);
        }

        #endregion

        #region Ações

        private static string SemMascara(MaskedTextBox campo, bool excluirMascara)
        {
            // Switches the format only for this read. ExcludePromptAndLiterals turns a full
            // 00/00/0000 entry into its 8 digits, while IncludeLiterals keeps the slashes.
            campo.TextMaskFormat = excluirMascara ? MaskFormat.ExcludePromptAndLiterals : MaskFormat.IncludeLiterals;
            string texto = campo.Text;
            // Restores IncludeLiterals so that the plain Data properties keep returning the text
            // with its separators.
            campo.TextMaskFormat = MaskFormat.IncludeLiterals;
            return texto.Trim();
        }

        /// <summary>
        /// Choosing a sale lists its orders (the controller lists them only outside insertion),
        /// then starts a new order of it.
        /// </summary>
        private void PesquiseVenda()
        {
            PesquisaVenda pesquisa = new PesquisaVenda();
            pesquisa.Apresentar();
            // A cancelled search returns here and leaves the current sale and state untouched.
            if (pesquisa.ObtemResultado() == null) return;
            // Resets to Neutro before the query, clearing the previous sale's orders and leaving
            // Insercao before the controller lists the new ones.
            ExibaTelaInicial();
            _ctrl.ConsultarMovimentacao(pesquisa);
            // No sale was found, so the screen is reset again instead of starting an order.
            if (_ctrl.MovimentacaoHeNull())
                ExibaTelaInicial();
            else
                _ctrl.CriarOrdemServico();
        }

        private void PesquiseOrdemServico()
        {
            PesquisaOrdemServico pesquisa = new PesquisaOrdemServico();
            pesquisa.Apresentar();
            // A cancelled search changes nothing; otherwise the previous sale is cleared before
            // the orders are looked up.
            if (pesquisa.ObtemResultado() == null) return;
            ExibaTelaInicial();
            _ctrl.ConsultarOrdensServicoFromMovimentacao(pesquisa);
        }

        /// <summary>
        /// Another order of the sale shown.
        /// </summary>
        private void NovaOrdemServico()
        {
            // Insercao is set first so that Novo is disabled while the new order is being entered.
            ExibaTelaInsercao();
            _ctrl.LimparControlesManutencaoOS();
            _ctrl.CriarOrdemServico();
            _ctrl.DisponibilizarProdutosCriacaoOS();
            // Both dates are filled after the clearing and creation calls, so those calls cannot
            // blank them.
            DataOS = DataEnvio = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// Once saved, the sale's orders are listed again with the saved one selected.
        /// </summary>
        private void Salve()
        {
            // If the controller rejects the data, the state stays as it was and nothing is saved.
            if (!_ctrl.DadosTelaOK()) return;
            // Moving to Observacao before saving means the controller lists the orders outside
            // insertion, and Excluir and Imprimir become available.
            ExibaTelaManutencao();
            _ctrl.SalvarOuAtualizar();
        }

        private void Cancele()
        {
            // An order that was never saved is discarded, and the screen goes back to having no
            // sale.
            if (_status == EnumeradorEstadosTela.Insercao)
            {
                _ctrl.CancelarCriacaoOrdemServico();
                ExibaTelaInicial();
                return;
            }
            // An existing order is reverted and shown again from the current Position;
            // SelecioneOrdemServico ignores −1 when the list is empty.
            _ctrl.CancelarAlteracoesOrdemServicoCorrente();
            SelecioneOrdemServico(bsOrdensServico.Position);
        }

        private void Exclua()
        {
            // The controller decides everything about deletion, including what the screen shows
            // afterwards.
            _ctrl.Excluir();
        }

        private void grdOrdensServico_SelectionChanged(object sender, EventArgs e)
        {
            // Only changes made in Observacao while the grid has focus reload the order, so
            // selection changes during binding or insertion are skipped.
            if (_status == EnumeradorEstadosTela.Observacao && grdOrdensServico.Focused)
                _ctrl.AjudanteCaracterizacaoCIHOrdemServico();
        }

        #endregion

        #region Layout

        private TextBox Campo(Control pai, string rotulo, string nome, int x, int y, int largura, bool somenteLeitura)
        {
            // The label sits at (x, y) and its box 16 pixels below; the returned box is the one
            // the caller keeps.
            pai.Controls.Add(new Label { Text = rotulo, Location = new Point(x, y), AutoSize = true });
            TextBox campo = new TextBox { Name = nome, Location = new Point(x, y + 16), Width = largura, ReadOnly = somenteLeitura };
            pai.Controls.Add(campo);
            return campo;
        }

        private MaskedTextBox Data(Control pai, string rotulo, string nome, int x, int y, string mascara)
        {
            pai.Controls.Add(new Label { Text = rotulo, Location = new Point(x, y), AutoSize = true });
            // Like Campo, but with a mask and a fixed width of 80.
            MaskedTextBox campo = new MaskedTextBox(mascara) { Name = nome, Location = new Point(x, y + 16), Width = 80 };
            pai.Controls.Add(campo);
            return campo;
        }

        private TextBox Busca(Control pai, string rotulo, string nome, int x, int y, Action pesquisa, out TextBox txtNome)
        {
            // One block spans from x to x+298: a 60-wide code box, the search button at x+62, and
            // the read-only name box at x+88, 210 wide. The three blocks are therefore placed 300
            // apart, at x = 2, 302 and 602.
            TextBox codigo = Campo(pai, rotulo, "txtCodigo" + nome, x, y, 60, false);
            // Falls back to the text "..." when the search image resource is missing.
            Button botao = new Button { Name = "btnPesquisa" + nome, Location = new Point(x + 62, y + 15), Size = new Size(24, 22), Image = Properties.Resources.Pesquisa, Text = Properties.Resources.Pesquisa == null ? "..." : string.Empty };
            botao.Click += (s, e) => pesquisa();
            pai.Controls.Add(botao);
            txtNome = new TextBox { Name = "txtNome" + nome, Location = new Point(x + 88, y + 16), Width = 210, ReadOnly = true };
            pai.Controls.Add(txtNome);
            return codigo;
        }

        private ToolStripButton Botao(ToolStrip barra, string texto, Image imagem, Action acao)
        {
            // The name drops the spaces, so "Pesquisar Venda" becomes btnPesquisarVenda; a
            // separator follows every button.
            ToolStripButton botao = new ToolStripButton(texto, imagem, (s, e) => acao()) { Name = "btn" + texto.Replace(" ", string.Empty), TextImageRelation = TextImageRelation.ImageAboveText };
            barra.Items.Add(botao);
            barra.Items.Add(new ToolStripSeparator());
            return botao;
        }

        /// <summary>
        /// Builds the whole screen in code and assigns the fields the other members use. "Limpar"
        /// returns to the initial state. "Imprimir" hands a new RelatorioOS to the controller.
        /// Selecting a product in either list passes its code to the controller, and Adicionar and
        /// Remover act only when their list has a selection.
        /// </summary>
        private void InitializeComponent()
        {
            ToolStrip tsGrupo = new ToolStrip();
            Botao(tsGrupo, "Pesquisar Venda", Properties.Resources.Pesquisa, PesquiseVenda);
            Botao(tsGrupo, "Pesquisar OS", Properties.Resources.Pesquisa, PesquiseOrdemServico);
            this.btnNovo = Botao(tsGrupo, "Nova OS", Properties.Resources.adicionar_novo1, NovaOrdemServico);
            this.btnSalvar = Botao(tsGrupo, "Salvar", Properties.Resources.Salvar, Salve);
            this.btnExcluir = Botao(tsGrupo, "Excluir", Properties.Resources.Excluir, Exclua);
            this.btnCancelar = Botao(tsGrupo, "Cancelar", Properties.Resources.Limpar, Cancele);
            this.btnImprimir = Botao(tsGrupo, "Imprimir", Properties.Resources.print, () => _ctrl.ImprirOrdemServico(new RelatorioOS()));
            Botao(tsGrupo, "Limpar", Properties.Resources.Limpar, ExibaTelaInicial);

            GroupBox grpVenda = new GroupBox { Text = "Venda", Location = new Point(6, 40), Size = new Size(900, 60) };
            this.txtNumero = Campo(grpVenda, "Número", "txtNumero", 8, 14, 90, true);
            this.txtDataEmissao = Data(grpVenda, "Emissão", "txtDataEmissao", 104, 14, "00/00/0000");
            this.txtDataEmissao.ReadOnly = true;
            this.txtTipoMovimentacao = Campo(grpVenda, "Tipo", "txtTipoMovimentacao", 240, 14, 120, true);
            this.txtCliente = Campo(grpVenda, "Cliente", "txtCliente", 366, 14, 380, true);
            this.txtStatusMovimentacao = Campo(grpVenda, "Situação", "txtStatusMovimentacao", 752, 14, 140, true);

            this.grdOrdensServico = new DataGridView { Name = "grdOrdensServico", Location = new Point(6, 106), Size = new Size(900, 90), ReadOnly = true,
                AllowUserToAddRows = false, AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            // Bound once the controller has set the source's list: Mono draws empty cells otherwise.
            this.bsOrdensServico.DataSourceChanged += (s, e) => this.grdOrdensServico.DataSource = this.bsOrdensServico.DataSource == null ? null : this.bsOrdensServico;
            this.grdOrdensServico.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "OS", DataPropertyName = "Codigo", Width = 60 });
            this.grdOrdensServico.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Descrição", DataPropertyName = "Descricao", Width = 300 });
            this.grdOrdensServico.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Laboratório", DataPropertyName = "NomeLaboratorio", Width = 200 });
            this.grdOrdensServico.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Situação", DataPropertyName = "DescricaoStatusOrdemServico", Width = 100 });
            this.grdOrdensServico.SelectionChanged += new EventHandler(this.grdOrdensServico_SelectionChanged);

            this.pnlManutencao = new Panel { Location = new Point(6, 200), Size = new Size(900, 470) };
            this.txtCodigoOS = Campo(pnlManutencao, "OS", "txtCodigoOS", 2, 0, 60, true);
            this.txtDescricaoOS = Campo(pnlManutencao, "Descrição", "txtDescricaoOS", 68, 0, 330, false);
            this.chkUtilizaCopia = new CheckBox { Name = "chkUtilizaCopia", Text = "Utiliza cópia da prescrição", Location = new Point(404, 18), AutoSize = true };
            this.pnlManutencao.Controls.Add(this.chkUtilizaCopia);
            this.pnlManutencao.Controls.Add(new Label { Text = "Situação", Location = new Point(600, 0), AutoSize = true });
            this.cbxStatus = new ComboBox { Name = "cbxStatus", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(600, 16), Width = 120 };
            this.pnlManutencao.Controls.Add(this.cbxStatus);
            this.mskDataOS = Data(pnlManutencao, "Data", "mskDataOS", 2, 40, "00/00/0000");
            this.mskDataEnvio = Data(pnlManutencao, "Envio", "mskDataEnvio", 88, 40, "00/00/0000");
            this.mskDataPrevisao = Data(pnlManutencao, "Previsão", "mskDataPrevisao", 174, 40, "00/00/0000");
            this.mskHoraPrevisao = Data(pnlManutencao, "Hora", "mskHoraPrevisao", 260, 40, "00:00");
            this.mskDataRetorno = Data(pnlManutencao, "Retorno", "mskDataRetorno", 346, 40, "00/00/0000");
            this.mskDataEntrega = Data(pnlManutencao, "Entrega", "mskDataEntrega", 432, 40, "00/00/0000");
            this.txtObservacao = Campo(pnlManutencao, "Observação", "txtObservacao", 518, 40, 380, false);
            this.txtCodigoPrescritor = Busca(pnlManutencao, "Prescritor", "Prescritor", 2, 80, () => _ctrl.BuscaPrescritor(new PesquisaPrescritor()), out this.txtNomePrescritor);
            this.txtCodigoPaciente = Busca(pnlManutencao, "Paciente", "Paciente", 302, 80, () => _ctrl.BuscaPaciente(new PesquisaPaciente()), out this.txtNomePaciente);
            this.txtCodigoLaboratorio = Busca(pnlManutencao, "Laboratório", "Laboratorio", 602, 80, () => _ctrl.BuscaLaboratorio(new PesquisaLaboratorio()), out this.txtNomeLaboratorio);

            TabControl tabOS = new TabControl { Name = "tabOS", Location = new Point(2, 122), Size = new Size(580, 300) };
            tabOS.TabPages.Add("tabPrescricao", "Prescrição");
            tabOS.TabPages.Add("tabHistorico", "Histórico");
            this.ctrlPrescricao = new CadastroPrescricao { Name = "ctrlPrescricao", Dock = DockStyle.Fill };
            this.ctrlHistorico = new CadastroHistorico { Name = "ctrlHistorico", Dock = DockStyle.Fill };
            tabOS.TabPages[0].Controls.Add(this.ctrlPrescricao);
            tabOS.TabPages[1].Controls.Add(this.ctrlHistorico);
            this.pnlManutencao.Controls.Add(tabOS);

            GroupBox grpProdutos = new GroupBox { Text = "Produtos", Location = new Point(588, 122), Size = new Size(310, 340) };
            grpProdutos.Controls.Add(new Label { Text = "Da venda", Location = new Point(6, 16), AutoSize = true });
            this.lstProdutosVenda = new ListBox { Name = "lstProdutosVenda", Location = new Point(6, 32), Size = new Size(296, 95) };
            this.lstProdutosVenda.SelectedIndexChanged += (s, e) => { ListItem item = ObtenhaItemSelecionadoProdutosDisponiveis(); if (item != null) _ctrl.SetQuantidadeProduto_Pendente_Venda(item.Value); };
            this.lblQtdeVendaLstProdutos = new Label { Name = "lblQtdeVendaLstProdutos", Location = new Point(6, 130), AutoSize = true };
            this.lblQtdePendente = new Label { Name = "lblQtdePendente", Location = new Point(150, 130), AutoSize = true };
            grpProdutos.Controls.Add(new Label { Text = "Quantidade", Location = new Point(6, 152), AutoSize = true });
            this.txtQuantidadeProdutoOS = new TextBox { Name = "txtQuantidadeProdutoOS", Location = new Point(76, 149), Width = 50, Text = "1" };
            Button btnAdicionar = new Button { Name = "btnAdicionarProduto", Text = "Adicionar", Location = new Point(132, 147), Size = new Size(80, 23) };
            btnAdicionar.Click += (s, e) => { if (ObtenhaItemSelecionadoProdutosDisponiveis() != null) _ctrl.AdicionarProdutoOrdemServico(); };
            Button btnRemover = new Button { Name = "btnRemoverProduto", Text = "Remover", Location = new Point(218, 147), Size = new Size(80, 23) };
            btnRemover.Click += (s, e) => { if (ObtenhaItemSelecionadoProdutosOrdemServico() != null) _ctrl.RemoverProdutoOrdemServico(); };
            grpProdutos.Controls.Add(new Label { Text = "Da ordem de serviço", Location = new Point(6, 176), AutoSize = true });
            this.lstProdutosOS = new ListBox { Name = "lstProdutosOS", Location = new Point(6, 192), Size = new Size(296, 95) };
            this.lstProdutosOS.SelectedIndexChanged += (s, e) => { ListItem item = ObtenhaItemSelecionadoProdutosOrdemServico(); if (item != null) _ctrl.SetQuantidadeProduto_Rastreabilidade(item.Value); };
            this.lblQtdeVendaLstRast = new Label { Name = "lblQtdeVendaLstRast", Location = new Point(6, 292), AutoSize = true };
            this.lblQtdeOS = new Label { Name = "lblQtdeOS", Location = new Point(150, 292), AutoSize = true };
            grpProdutos.Controls.AddRange(new Control[] { lstProdutosVenda, lblQtdeVendaLstProdutos, lblQtdePendente, txtQuantidadeProdutoOS, btnAdicionar, btnRemover,
                lstProdutosOS, lblQtdeVendaLstRast, lblQtdeOS });
            this.pnlManutencao.Controls.Add(grpProdutos);

            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { pnlManutencao, grdOrdensServico, grpVenda, tsGrupo });
            this.ClientSize = new Size(912, 676);
            this.Name = "CadastroOrdemServicoPrescricao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Ordem de Serviço";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
