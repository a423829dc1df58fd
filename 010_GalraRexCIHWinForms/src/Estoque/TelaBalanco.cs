/*
 * Runs a stock count ("balanço") through its life on one form: header data and the list of counts
 * on the first tab, product entry on the second, closing on the third. Saving builds a Balanco
 * from the controls in PreencheObjetoTela and hands it to ControladorBalanco. Loading goes through
 * PreencherTela, which clears the form, fills the header, loads products per count or per storage
 * address according to cboFormaBalanco, and rebuilds the closing grid. Product entry runs
 * PreencherContagem, then PreencherGridProduto, then PreencherObjetoContagem. These three share
 * the `dados`, `auxiliar` and `editar` fields, so they must run in that order. The text in
 * txtStatus decides which controls BloquearCampos enables. The caption of btnIniciar decides
 * whether that button starts the balance or runs the closing sequence.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JalteTia.DominioProblema;
using GalraRex.Controle.Controladores.Estoque;
using GalraRex.DominioProblema.Estoque;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.CIH_WinForms.Autenticacao;
using GalraRex.CIH_WinForms.Movimentacao;
using GalraRex.DominioProblema.DTO;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.DominioProblema.Logistica;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.CIH_WinForms.Estoque
{
    public partial class TelaBalanco : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Single controller for every lookup and write on this form; it is created together with
        /// the form.
        /// </summary>
        private ControladorBalanco controlador = new ControladorBalanco();
        /// <summary>
        /// Result of the most recent product lookup. PreencherContagem replaces it.
        /// PreencherGridProduto, PreencherObjetoContagem and ValidaMovimentacaoProduto read it
        /// later, so they always act on the product looked up last.
        /// </summary>
        private BalancoDadosContagem dados = new BalancoDadosContagem();
        /// <summary>
        /// Set by PreencherObjetoContagem. When true, PreencherGridProduto updates the grid rows
        /// that already show the product instead of adding a new row.
        /// </summary>
        private bool auxiliar;
        /// <summary>
        /// True after the user confirms a row edit by double-click, and cleared after Enter in the
        /// quantity box. While true, the saved item is flagged Editando and the grid's counted
        /// quantity is replaced rather than added to.
        /// </summary>
        private bool editar;
        private bool TipoBalanco = false;
        /// <summary>
        /// Number format string from the controller; every quantity written to a grid or to the
        /// quantity box is formatted with it.
        /// </summary>
        private string _formatoDecimal;
        /// <summary>
        /// Read once in the constructor. When true, product entry needs a non-zero storage address,
        /// and items carry per-address entries instead of direct tracking entries.
        /// </summary>
        private bool _utilizaEnderecoEstoque;
        /// <summary>
        /// Dot count shown after the animated label text; it cycles 0 to 3.
        /// </summary>
        private int dotCount = 0;
        /// <summary>
        /// Created on demand by StartTextAnimation and set back to null by StopTextAnimation, so
        /// each restart gets a new timer.
        /// </summary>
        private System.Windows.Forms.Timer animationTimer;
        /// <summary>
        /// Picks the red palette (editing) or the green palette (counting) in the animation tick.
        /// </summary>
        private bool isEditing = false;
        /// <summary>
        /// Flipped on every animation tick to alternate the highlighted and plain colours.
        /// </summary>
        private bool isHighlighted = false;

        #region Construtores

        /// <summary>
        /// Sets up the form so it opens on the header tab with a new, empty balance.
        /// </summary>
        public TelaBalanco()
        {
            // Must run first; every later line touches controls that this call creates.
            InitializeComponent();
            
            // Index 0 of this combo means all counts are summed: each count gets InfluenciaSaldo
            // 1, and the closing combo offers "SOMAR TODAS AS CONTAGENS". A higher index means a
            // single chosen count decides the result, and the closing grid's last column is headed
            // "Diferença".
            cboFormaAtualizacao.DataSource = controlador.PreencherComboFormaAtualizaSaldo();
            // Index 0 of this combo loads products per count; index 1 loads them per storage
            // address.
            cboFormaBalanco.DataSource = controlador.PreencherComboFormaAtualizacaoBalanco();
            // Overrides the designer's selected index of 1, so the form opens on the header tab.
            painelAbado.SelectedIndex = 0;
            // Runs before `_utilizaEnderecoEstoque` is read, so this call takes the "no addresses"
            // branch and hides lblEnderecoEstoque. Later calls see the loaded value.
            BloquearCampos(true);
            PreencherCombosPesquisa();
            // Later lines format every quantity with this value.
            _formatoDecimal = controlador.FormatoCasasDecimais();
            _utilizaEnderecoEstoque = controlador.UtilizaEnderecoEstoque();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Adds a count row that exists only on screen. Cell 0 stays null and the hidden code
        /// column holds 0. PreencheObjetoTela and DeletarContagem both depend on those two values.
        /// </summary>
        private void AdicionarContagem()
        {
            // Only an empty user code is rejected here; the description may stay blank.
            if (txtCodigoUsuario.Text != "")
            {
                // A responsible user already in the grid gets a message and no new row.
                if (ValidarCodigoUsuario())
                {
                    int i = this.gridContagens.Rows.Add();

                    gridContagens.Rows[i].Cells[1].Value = txtCodigoUsuario.Text;
                    gridContagens.Rows[i].Cells[2].Value = txtNomeUsuario.Text;
                    gridContagens.Rows[i].Cells[3].Value = txtDescricao.Text;
                    // Code 0 marks a count not yet stored; PreencheObjetoTela parses this cell
                    // with long.Parse.
                    gridContagens.Rows[i].Cells[4].Value = 0;

                }
            }
            else
                MessageBox.Show("Responsável pela Contagem não encontrado!", "Atenção!");            

            // The inputs are cleared whether or not a row was added.
            txtDescricao.Text = "";
            txtNomeUsuario.Text = "";
            txtCodigoUsuario.Text = "";
        }

        /// <summary>
        /// Returns false on the first grid row whose responsible code matches the typed code.
        /// </summary>
        private bool ValidarCodigoUsuario()
        {
            for(int i = 0; i < gridContagens.RowCount; i++)
            {
                // The codes are compared as text, so "07" and "7" count as different users.
                if ((txtCodigoUsuario.Text == gridContagens.Rows[i].Cells[1].Value.ToString()))
                {
                    MessageBox.Show("Responsável pela contagem já inserido!", "Atenção!");

                    return false;
                }

            }

            return true; 
        }

        /// <summary>
        /// Fills the responsible-for-count name. An empty code box opens the user lookup dialog; a
        /// typed code is looked up directly.
        /// </summary>
        private void PreencherUsuario()
        {

            ETipoCadastro tipo = ETipoCadastro.Usuario;
            // A CodigoSelecionado above 0 means the user picked an entry; otherwise nothing is
            // filled.
            if (txtCodigoUsuario.Text == "")
            {                
                FormConsultaCadastroGeral form = new FormConsultaCadastroGeral(tipo, false);
                form.ShowDialog();
                if (form.CodigoSelecionado > 0)
                {
                    txtCodigoUsuario.Text = form.CodigoSelecionado.ToString();
                    //preenche o nome do usuario na caixa ao lado
                    txtNomeUsuario.Text = form.DescricaoSelecionado;
                    //muda o foco para descrição
                    txtDescricao.Focus();
                }
                form.Dispose();
            }
            else
            {
                Usuario u = new Usuario();
                // long.Parse throws on text that is not a number.
                u = controlador.ObterUsuario(long.Parse(txtCodigoUsuario.Text));
                //preenche o nome do usuario na caixa ao lado
                txtNomeUsuario.Text = u.Nome;
                //muda o foco para descrição
                txtDescricao.Focus();

            }
        }

        /// <summary>
        /// Same lookup pattern as PreencherUsuario, applied to the balance-level responsible user.
        /// </summary>
        private void PreencherResponsavel()
        {

            ETipoCadastro tipo = ETipoCadastro.Usuario;
            if (txtResponsavelBalanco.Text == "")
            {                
                FormConsultaCadastroGeral form = new FormConsultaCadastroGeral(tipo, false);
                form.ShowDialog();
                if (form.CodigoSelecionado > 0)
                {
                    txtResponsavelBalanco.Text = form.CodigoSelecionado.ToString();
                    //preenche o nome do usuario na caixa ao lado
                    txtNomeResponsavelBalanco.Text = form.DescricaoSelecionado;
                   
                }
                form.Dispose();
            }
            else
            {
                Usuario u = new Usuario();
                u = controlador.ObterUsuario(long.Parse(txtResponsavelBalanco.Text));
                //preenche o nome do usuario na caixa ao lado
                txtNomeResponsavelBalanco.Text = u.Nome;
                // After a typed lookup, focus moves on to the count's responsible box. After the
                // dialog, focus stays where it was.
                txtCodigoUsuario.Focus();

            }
        }

        /// <summary>
        /// Puts the form back into the state of a new balance and locks the count and closing tabs.
        /// </summary>
        private void LimparTela()
        {
            // "0" is what PreencheObjetoTela parses into Balanco.Codigo for a balance not yet
            // saved.
            txtCodigoBalanco.Text = "0";
            txtDescricaoBalanco.Text = "";
            txtDataInicial.Value = DateTime.Today;
            txtDataConclusao.Value = DateTime.Today;
            txtResponsavelBalanco.Text = "";
            txtNomeResponsavelBalanco.Text = "";
            txtCodigoUsuario.Text = "";            
            txtNomeUsuario.Text = "";
            txtCodigoProduto.Text = "";
            txtCodigoProduto.Enabled = true;
            lblContagem.Text = "Manutenção das contagens";
            txtCodigoProd.Text = "";
            txtDescricaoProduto.Text = "";
            txtStatus.Text = "";
            // Address "0" keeps the long.Parse calls on this box valid before the user chooses an
            // address.
            txtEnderecoEstoque.Text = "0";
            txtDescricaoEndereco.Text = "";
            txtQuantidadeContada.Text = "0";
            btnIniciar.Text = "Iniciar";
            gridContagens.Rows.Clear();
            gridFechamentoBalanco.Rows.Clear();
            gridProdutosContagem.Rows.Clear();
            // PreencherGridFechamento appends its columns on every load. Without this line, each
            // reload would add another full set of columns.
            gridFechamentoBalanco.Columns.Clear();
            cboContagem.DataSource = null;
            cboContagemFechamento.DataSource = null;
            lblTotal.Text = "0";

            // Stops the timer before the label is reset; a running tick would otherwise overwrite
            // the text and colours set below.
            StopTextAnimation();
            lblContagem.Text = "Manutenção das contagens...";
            lblContagem.Font = new System.Drawing.Font("Segoe UI", 16f, System.Drawing.FontStyle.Bold);
            lblContagem.ForeColor = System.Drawing.Color.Black;
            lblContagem.BackColor = System.Drawing.Color.Transparent;

            // With txtStatus now empty, BloquearCampos takes its default branch. The header is
            // editable, the count and closing controls are disabled, Salvar is enabled, and
            // Cancelar and Iniciar are disabled.
            BloquearCampos(true);
        }

        /// <summary>
        /// Loads a stored balance into every tab. LimparTela runs first, so grids and generated
        /// columns start empty.
        /// </summary>
        private void PreencherTela(Balanco balanco)
        {
            LimparTela();
            txtCodigoBalanco.Text = balanco.Codigo.ToString();
            txtDescricaoBalanco.Text = balanco.Descricao;
            txtDataInicial.Value = balanco.DataInicio;
            txtDataConclusao.Value = balanco.DataConclusao;
            txtResponsavelBalanco.Text = balanco.CodigoResponsavel.ToString();
            txtNomeResponsavelBalanco.Text = balanco.NomeResponsavel;
            // The stored integers are used directly as combo indexes, so they must fall inside the
            // lists the controller supplied.
            cboFormaAtualizacao.SelectedIndex = balanco.TipoSaldo;
            cboFormaBalanco.SelectedIndex = balanco.TipoBalanco;
            chkZerarProdutos.Checked = balanco.ZerarProdutos;

            // Any status other than Iniciado, Finalizado or Cancelado shows as ABERTO with the
            // caption "Iniciar". btnIniciar_Click branches on that caption.
            switch (balanco.Status)
            {
                case (int)EStatusBalanco.Iniciado:
                    txtStatus.Text = "INICIADO";
                    btnIniciar.Text = "Finalizar";
                    break;
                case (int)EStatusBalanco.Finalizado:
                    txtStatus.Text = "FINALIZADO";
                    btnIniciar.Text = "Finalizar";
                    break;
                case (int)EStatusBalanco.Cancelado:
                    txtStatus.Text = "CANCELADO";
                    btnIniciar.Text = "Finalizar";
                    break;
                default:
                    txtStatus.Text = "ABERTO";
                    btnIniciar.Text = "Iniciar";
                    break;
            }

            // Depends on every status after Aberto having a larger value. With `false`, the header
            // locks; INICIADO then opens the count tabs, while FINALIZADO and CANCELADO keep them
            // locked.
            if (balanco.Status > (int)EStatusBalanco.Aberto)
                BloquearCampos(false); 
            else
                BloquearCampos(true);

            // Each grid row keeps its IBalancoContagem in cell 0, so DeletarContagem sends these
            // rows through the controller.
            PreencherGrid(balanco.Contagens);
            cboContagem.DataSource = balanco.Contagens;

            // Without storage addresses, the address box is fixed at "0" so the lookups that parse
            // it still receive a number.
            if (!_utilizaEnderecoEstoque)
            {
                txtEnderecoEstoque.Text = "0";
                txtDescricaoEndereco.Text = "Padrão";
            }

            // In single-count mode the user picks the deciding count from the stored counts. In
            // sum mode the combo gets one text entry.
            if (cboFormaAtualizacao.SelectedIndex > 0)
                cboContagemFechamento.DataSource = balanco.Contagens;
            else
            {
                // This entry is a string, not a BalancoContagem. The casts of SelectedItem in the
                // closing code only run when cboFormaAtualizacao index > 0, so this string is
                // never cast.
                cboContagemFechamento.DataSource = new List<string>() { "SOMAR TODAS AS CONTAGENS"};
                cboContagemFechamento.SelectedIndex = 0;
            }

            // Per-address loading reads the address in txtEnderecoEstoque, which is "0" at this
            // point unless addresses are off.
            if (cboFormaBalanco.SelectedIndex == 0)
                PreencherGridProdutoContagem();
            else
                PreencherGridProdutoEnderecoEstoque();

            // Rebuilds the closing grid columns and rows for this balance.
            PreencherGridFechamento(balanco);
        }

        /// <summary>
        /// Cell 0 holds the count object, and the hidden column 4 holds its stored code as text.
        /// </summary>
        private void PreencherGrid(List<IBalancoContagem> contagens)
        {
            foreach (IBalancoContagem contagem in contagens)
            {
                int i = this.gridContagens.Rows.Add();

                gridContagens.Rows[i].Cells[0].Value = contagem;
                gridContagens.Rows[i].Cells[1].Value = contagem.CodigoResponsavel.ToString();
                gridContagens.Rows[i].Cells[2].Value = contagem.NomeResponsavel;
                gridContagens.Rows[i].Cells[3].Value = contagem.Descricao;
                gridContagens.Rows[i].Cells[4].Value = contagem.Codigo.ToString();
            }
        }

        /// <summary>
        /// Cell 0 holds the item object. ValidaRastreabilidade and the F8/F9 key handler cast this
        /// cell back to the item.
        /// </summary>
        private void PreencherGridContagemProduto(List<IBalancoContagemItem> itens)
        {
            foreach (IBalancoContagemItem contagem in itens)
            {
                int i = this.gridProdutosContagem.Rows.Add();

                gridProdutosContagem.Rows[i].Cells[0].Value = contagem;
                gridProdutosContagem.Rows[i].Cells[1].Value = contagem.CodigoProduto;
                gridProdutosContagem.Rows[i].Cells[2].Value = contagem.DescricaoProduto;
                gridProdutosContagem.Rows[i].Cells[3].Value = contagem.UnidadeProduto;
                gridProdutosContagem.Rows[i].Cells[4].Value = contagem.EstoqueAnterior.ToString();
                gridProdutosContagem.Rows[i].Cells[5].Value = contagem.QuantidadeBalanco.ToString();                
            }
        }

        /// <summary>
        /// A row with no object in cell 0 is only on screen and is removed at once. A stored count
        /// is deleted through the controller and leaves the grid only when that call succeeds.
        /// </summary>
        private void DeletarContagem()
        {
            IBalancoContagem contagem = (IBalancoContagem)gridContagens.CurrentRow.Cells[0].Value;
            // Codigo is numeric, so its text is never empty. Which branch runs depends on cell 0
            // being null.
            if (contagem == null || String.IsNullOrEmpty(contagem.Codigo.ToString()))
            {
                gridContagens.Rows.Remove(gridContagens.CurrentRow);
            }
            else
            {
                // Failure leaves the row in place and only shows a message.
                Retorno ret = controlador.DeletarContagem(contagem);
                if (ret.Status)
                {
                    MessageBox.Show("Contagem deletada com sucesso!");
                    gridContagens.Rows.Remove(gridContagens.CurrentRow);
                }
                else
                    MessageBox.Show("Não foi possível deletar a contagem selecionada!");
            }
        }
        
        /// <summary>
        /// Saves the header and counts, writes back the new code, then reloads the whole form from
        /// storage.
        /// </summary>
        private void SalvarBalanco()
        {
            // Only emptiness is checked here; text that is not a number throws later in
            // PreencheObjetoTela's long.Parse.
            if (String.IsNullOrEmpty(txtResponsavelBalanco.Text))
            {
                MessageBox.Show("Responsável pelo Balanço não informado!", "Atenção!");
                return;
            }

            Retorno ret = controlador.Salvar(PreencheObjetoTela());
            MessageBoxIcon icone;

            if (ret.Status)
            {
                icone = MessageBoxIcon.Information;
                txtCodigoBalanco.Text = ret.CodigoRegistro.ToString();
                txtStatus.Text = "ABERTO";
                // Refills the product-tab combo with stored counts, which now carry real codes
                // instead of the 0 held by new rows.
                cboContagem.DataSource = controlador.PreencherComboContagem(ret.CodigoRegistro);
                // With status ABERTO, this enables the header and the Cancelar, Iniciar and Salvar
                // buttons, and keeps the count controls disabled.
                BloquearCampos(true);
            }
            else
                icone = MessageBoxIcon.Error;

            MessageBox.Show(ret.Mensagem, "Gestão Comercial", MessageBoxButtons.OK, icone);

            // Only a saved balance is reloaded; a new one that failed has nothing stored to read.
            if (ret.Status)
                PreencherTela(controlador.ObterBalanco(long.Parse(txtCodigoBalanco.Text)));
        }

        /// <summary>
        /// Builds a Balanco from the controls. It does not reload anything from storage, so unsaved
        /// grid rows are included with code 0.
        /// </summary>
        private Balanco PreencheObjetoTela()
        {
            List<IBalancoContagem> contagens = new List<IBalancoContagem>();
            Balanco balanco = new Balanco();

            for (int i = 0; i < gridContagens.Rows.Count; i++)
            {
                IBalancoContagem contagem = new BalancoContagem();
                // Column 4 is the hidden count code: 0 for rows added by AdicionarContagem, the
                // stored code for loaded rows.
                contagem.Codigo = long.Parse(gridContagens.Rows[i].Cells[4].Value.ToString());
                contagem.CodigoResponsavel = long.Parse(gridContagens.Rows[i].Cells[1].Value.ToString());
                contagem.Descricao = gridContagens.Rows[i].Cells[3].Value.ToString();            

                // Example: with sum mode (index 0), each count gets InfluenciaSaldo 1; with index
                // 1 or 2, each gets 0. During closing, the chosen count is then raised to 1.
                if (cboFormaAtualizacao.SelectedIndex > 0) //FORMA DE ATUALIZAÇÃO DO SALDO
                    contagem.InfluenciaSaldo = 0;
                else
                    contagem.InfluenciaSaldo = 1;

                contagens.Add(contagem);
            }
                        
            // Non-numeric text in either code box makes long.Parse throw.
            balanco.Codigo = long.Parse(txtCodigoBalanco.Text);
            balanco.Descricao = txtDescricaoBalanco.Text;
            balanco.CodigoResponsavel = long.Parse(txtResponsavelBalanco.Text);
            // The pickers use the Short format, and their text is parsed back under the current
            // culture.
            balanco.DataInicio = DateTime.Parse(txtDataInicial.Text);
            balanco.DataConclusao = DateTime.Parse(txtDataConclusao.Text);
            balanco.TipoSaldo = cboFormaAtualizacao.SelectedIndex;
            balanco.TipoBalanco = cboFormaBalanco.SelectedIndex;

            // CANCELADO and an empty status both map to Aberto here.
            if (txtStatus.Text == "INICIADO")
                balanco.Status = (int)EStatusBalanco.Iniciado;
            else if (txtStatus.Text == "FINALIZADO")
                balanco.Status = (int)EStatusBalanco.Finalizado;
            else
                balanco.Status = (int)EStatusBalanco.Aberto;
            
            balanco.Contagens = contagens;

            return balanco;
        }

        /// <summary>
        /// Looks up the scanned code, rejects it with a log entry for each failed check, fills the
        /// product fields, and either saves at once or waits for a quantity. The parameter shadows
        /// the `editar` field and only affects the automatic-save choice.
        /// </summary>
        private void PreencherContagem(bool editar = false)
        {

            // Address-based stock needs a real address. An empty box or "0" is refused before any
            // lookup.
            if (_utilizaEnderecoEstoque && (txtEnderecoEstoque.Text == "" || long.Parse(txtEnderecoEstoque.Text) == 0L))
            {
                MessageBox.Show("É necessário informar um endereço de estoque");
                return;
            }

            // From here on, `dados` describes this product. Callers further down the chain read it
            // without looking it up again.
            dados = controlador.ObterProdutoContagem(txtCodigoProduto.Text, long.Parse(txtEnderecoEstoque.Text));

            // An empty product code means nothing matched. The log gets error code 1 and the typed
            // text as identifier.
            if (String.IsNullOrEmpty(dados.CodigoProduto))
            {
                controlador.CriarBalancoLog(PreencheObjetoLog(txtCodigoProduto.Text, 1, "Produto não localizado na base de dados", ""));                
                LimparItemContagem();
                return;
            }

            // Code 4: the product is in another open balance.
            if(controlador.ProdutoEmBalanco(dados.CodigoProduto, long.Parse(txtCodigoBalanco.Text)))
            {
                controlador.CriarBalancoLog(PreencheObjetoLog(txtCodigoProduto.Text, 4, "Produto em contagem em outro balanço aberto", dados.CodigoProduto));
                LimparItemContagem();
                return;
            }

            // Assumes cboContagem holds BalancoContagem objects, which PreencherTela and
            // SalvarBalanco assign.
            BalancoContagem contagem = (BalancoContagem)cboContagem.SelectedItem;

            // The flag is written onto the shared combo item, so the next controller call sees the
            // current sum mode.
            contagem.SomarContagens = cboFormaAtualizacao.SelectedIndex == 0;
                        
            // Code 2: this tracking code was already entered in the selected count.
            if (controlador.VerificarRastreabilidadeContagem(txtCodigoProduto.Text, contagem))
            {
                controlador.CriarBalancoLog(PreencheObjetoLog(txtCodigoProduto.Text, 2, "Rastreabilidade já inseriada na contagem", dados.CodigoProduto));
                LimparItemContagem();
                return;
            }

            // A second lookup adds tracking data to `dados`. The fields below are filled from the
            // result.
            dados = controlador.VerificaProdutoRastreabilidade(txtCodigoProduto.Text, dados);
            txtCodigoProd.Text = dados.CodigoProduto;
            txtDescricaoProduto.Text = dados.DescricaoProduto;
            txtUnidade.Text = dados.UnidadeProduto;
            // Default quantity: a tracked product with zero tracking quantity gets 1,00 and a log
            // with code 5. An untracked product gets 1,00. Otherwise the tracking quantity is
            // used, e.g. 12 becomes "12,00" under a two-decimal format.
            if (dados.QuantidadeRastreabilidade == 0 & dados.ControlaRastreabilidade)
            {
                txtQuantidadeContada.Text = "1,00";
                controlador.CriarBalancoLog(PreencheObjetoLog(dados.Rastreabilidade, 5, "Rastreabildiade Zerada", dados.CodigoProduto));                             
            }
            else if (!dados.ControlaRastreabilidade)
            {
                txtQuantidadeContada.Text = "1,00";
            }
            else
                txtQuantidadeContada.Text = dados.QuantidadeRastreabilidade.ToString(_formatoDecimal);

            // Automatic mode saves the item at once and clears the inputs. Otherwise focus moves
            // to the quantity box, where Enter calls PreencherGridProduto.
            if (chkLancamentoAutomatico.Checked && !editar)
            {
                PreencherGridProduto();
                LimparItemContagem();
            }                
            else
                txtQuantidadeContada.Focus();
        }

        /// <summary>
        /// Saves the current product to the selected count, then updates the product grid and the
        /// tracking total.
        /// </summary>
        private void PreencherGridProduto()
        {
            //IBalancoContagemItem|CódigoProduto|Produto|Unidade|EstoqueAnterior|EstoqueBalanco

            IBalancoContagemItem produto = new BalancoContagemItem();

            // PreencherObjetoContagem also sets `auxiliar`, which the branch below depends on. A
            // null result means the open-movement check already logged and cleared the entry.
            produto = PreencherObjetoContagem();

            if (produto == null)
                return;

            // When the save fails, the grid stays as it was and only the message is shown.
            Retorno ret =  controlador.SalvarItens(produto);
            if (!ret.Status) { MessageBox.Show(ret.Mensagem, "Gestão Comercial", MessageBoxButtons.OK); }
            else
            {
                BalancoContagem contagem;
            contagem = (BalancoContagem)cboContagem.SelectedItem;
                long lbmTotalRastreabildades;
            // Existing product: every row whose code column matches is updated. New product: one
            // row is appended.
            if (auxiliar)
            {
                for (int i = 0; i < gridProdutosContagem.RowCount; i++)
                {
                    if (gridProdutosContagem.Rows[i].Cells[1].Value.ToString() == dados.CodigoProduto)
                    {
                        // Example: a row showing 5,00 with 3 typed becomes 3,00 in edit mode and
                        // 8,00 otherwise.
                        if (editar)
                            gridProdutosContagem.Rows[i].Cells[5].Value = double.Parse(txtQuantidadeContada.Text).ToString(_formatoDecimal);
                        else
                            gridProdutosContagem.Rows[i].Cells[5].Value = (double.Parse(gridProdutosContagem.Rows[i].Cells[5].Value.ToString()) + double.Parse(txtQuantidadeContada.Text)).ToString(_formatoDecimal);
                    }
                }
            }
            else
            {
                
                // The new row keeps the saved item in cell 0 for later F8/F9 and tracking checks.
                int i = this.gridProdutosContagem.Rows.Add();
                gridProdutosContagem.Rows[i].Cells[0].Value = produto;
                gridProdutosContagem.Rows[i].Cells[1].Value = dados.CodigoProduto;
                gridProdutosContagem.Rows[i].Cells[2].Value = dados.DescricaoProduto;
                gridProdutosContagem.Rows[i].Cells[3].Value = dados.UnidadeProduto;
                    // The previous-quantity column shows the stock at the address for
                    // address-based balances, and the overall stock otherwise.
                    if (cboFormaBalanco.SelectedIndex > 0)
                        gridProdutosContagem.Rows[i].Cells[4].Value = dados.EstoqueEndereco.ToString(_formatoDecimal);
                    else
                gridProdutosContagem.Rows[i].Cells[4].Value = dados.Estoque.ToString(_formatoDecimal);
                gridProdutosContagem.Rows[i].Cells[5].Value = double.Parse(txtQuantidadeContada.Text).ToString(_formatoDecimal); 
                
            }
                // Address 0 with flag false asks for the count-wide total, matching what
                // PreencherGridProdutoContagem shows.
                lbmTotalRastreabildades = controlador.ObterTotalRastreabilidade(0L, contagem.Codigo, false);
                lblTotal.Text = lbmTotalRastreabildades.ToString();
            }
        }

        /// <summary>
        /// Builds the item to save. An item already in the count is updated with the typed
        /// quantity; a new one is filled from `dados`. The method also sets `auxiliar` for
        /// PreencherGridProduto.
        /// </summary>
        private IBalancoContagemItem PreencherObjetoContagem()
        {
            IBalancoContagemItem produto = new BalancoContagemItem();
            IBalancoContagemItemEndEst end = new BalancoContagemItemEndEst();
            IBalancoContagemItemRast rast = new BalancoContagemItemRast();

            BalancoContagem contagem = (BalancoContagem)cboContagem.SelectedItem;

            // The lookup key is the product code plus the selected count's code. A Codigo above 0
            // means the item is already stored.
            produto = controlador.ObterProdutoBalanco(dados.CodigoProduto, contagem.Codigo); //Codigo da contagem aqui

            //se ja existe no balanço, aumenta a quantidade na rastreabilidade
            if (produto.Codigo > 0)
            {
                // QuantidadeBalanco receives the typed quantity, not a sum. Adding to the old
                // quantity happens only in the grid display of PreencherGridProduto.
                produto.Editando = editar;
                produto.QuantidadeBalanco = double.Parse(txtQuantidadeContada.Text);
                auxiliar = true;
                bool existeEnd = false;
                if (_utilizaEnderecoEstoque)
                {
                    // Looks for an existing entry with the typed address. A match gets the new
                    // quantity, is flagged Alterar, and receives one more tracking entry.
                    foreach (IBalancoContagemItemEndEst e in produto.Enderecos)
                    {
                        if (e.CodigoEndereco == long.Parse(txtEnderecoEstoque.Text))
                        {
                            end.CodigoEndereco = e.CodigoEndereco;
                            e.Quantidade = double.Parse(txtQuantidadeContada.Text);
                            e.Alterar = true;
                            rast.Identificador = dados.Rastreabilidade;
                            rast.QuantidadeAtual = dados.QuantidadeRastreabilidade;
                            rast.QuantidadeBalanco = double.Parse(txtQuantidadeContada.Text);
                            e.Rastreabilidades.Add(rast);

                            existeEnd = true;
                        }
                    }

                    // New address for an existing product: a full address entry is appended.
                    if (!existeEnd)
                    {
                        end.CodigoEndereco = long.Parse(txtEnderecoEstoque.Text);
                        end.Quantidade = double.Parse(txtQuantidadeContada.Text);
                        end.NomeEndereco = txtDescricaoEndereco.Text;
                        end.QuantidadeAnterior = dados.EstoqueEndereco;
                        rast.Identificador = dados.Rastreabilidade;
                        rast.QuantidadeAtual = dados.QuantidadeRastreabilidade;
                        rast.QuantidadeBalanco = double.Parse(txtQuantidadeContada.Text);
                        end.Rastreabilidades.Add(rast);
                        produto.Enderecos.Add(end);
                        // For per-address balances `auxiliar` becomes false, so the grid gets a
                        // new row for this address instead of updating the product's other rows.
                        auxiliar = cboFormaBalanco.SelectedIndex == 0;
                    }
                }
                else
                {
                    // Without addresses, the tracking entry hangs directly off the item.
                    rast.Identificador = dados.Rastreabilidade;
                    rast.QuantidadeAtual = dados.QuantidadeRastreabilidade;
                    rast.QuantidadeBalanco = double.Parse(txtQuantidadeContada.Text);
                    produto.Rastreabilidades.Add(rast);
                }                                
            }
            else // se ainda nao, faz a inserção como se fosse a primeira vez
            {
                // Only new items are checked for open movements. A failed check has already logged
                // code 3 and cleared the inputs.
                if (!ValidaMovimentacaoProduto()) { return null; }
                produto.Contagem = contagem.Codigo;
                produto.CodigoProduto = dados.CodigoProduto;
                produto.DescricaoProduto = dados.DescricaoProduto;
                produto.QuantidadeBalanco = double.Parse(txtQuantidadeContada.Text);
                // The previous stock comes from the controller, based on the current lookup data.
                produto.EstoqueAnterior = controlador.ObterEstoqueAnterior(dados);
                auxiliar = false;

                // Same split as for existing items: the address entry carries the tracking entry
                // when addresses are used.
                if (_utilizaEnderecoEstoque)
                {
                    end.CodigoEndereco = long.Parse(txtEnderecoEstoque.Text);
                    end.Quantidade = double.Parse(txtQuantidadeContada.Text);
                    end.NomeEndereco = txtDescricaoEndereco.Text;
                    end.QuantidadeAnterior = dados.EstoqueEndereco;
                    rast.Identificador = dados.Rastreabilidade;
                    rast.QuantidadeAtual = dados.QuantidadeRastreabilidade;
                    rast.QuantidadeBalanco = double.Parse(txtQuantidadeContada.Text);
                    end.Rastreabilidades.Add(rast);
                    produto.Enderecos.Add(end);
                }
                else
                {
                    rast.Identificador = dados.Rastreabilidade;
                    rast.QuantidadeAtual = dados.QuantidadeRastreabilidade;
                    rast.QuantidadeBalanco = double.Parse(txtQuantidadeContada.Text);
                    produto.Rastreabilidades.Add(rast);
                }

                // The tracking flag is copied only for new items. Stored items keep the value they
                // were loaded with.
                produto.ControlaRastreabilidade = dados.ControlaRastreabilidade;
            }

            return produto;
        }

        /// <summary>
        /// Clears only the product inputs. The address and its description stay, so consecutive
        /// scans at one address need no re-entry.
        /// </summary>
        private void LimparItemContagem()
        {
            txtCodigoProduto.Text = "";
            txtCodigoProd.Text = "";
            txtDescricaoProduto.Text = "";
            txtUnidade.Text = "";
            // Resets to the same text the designer sets, ready for the next product.
            txtQuantidadeContada.Text = "0,00";
        }

        /// <summary>
        /// Builds the closing grid: column 0 is a status button, 1 to 3 are product, description
        /// and unit, then one column per count, then a final total. Example: with 2 counts, the
        /// counts fill columns 4 and 5 and the total is column 6.
        /// </summary>
        private void PreencherGridFechamento(Balanco balanco)
        {
            // The click handler recognises this column by its type, not by its name.
            DataGridViewButtonColumn button = new DataGridViewButtonColumn();
            button.Text = "Em contagem";           
            button.Name = "Em contagem";

            // Columns are appended, so the grid must already be empty; LimparTela clears them
            // before each load.
            this.gridFechamentoBalanco.Columns.Add(button);            
            this.gridFechamentoBalanco.Columns[0].HeaderText = "Contagem";
            this.gridFechamentoBalanco.Columns[0].Width = 90;

            this.gridFechamentoBalanco.Columns.Add(new DataGridViewTextBoxColumn());
            this.gridFechamentoBalanco.Columns[1].HeaderText = "Produto";
            this.gridFechamentoBalanco.Columns[1].Width = 100;

            this.gridFechamentoBalanco.Columns.Add(new DataGridViewTextBoxColumn());
            this.gridFechamentoBalanco.Columns[2].HeaderText = "Descrição";
            this.gridFechamentoBalanco.Columns[2].Width = 300;

            this.gridFechamentoBalanco.Columns.Add(new DataGridViewTextBoxColumn());
            this.gridFechamentoBalanco.Columns[3].HeaderText = "UN";
            this.gridFechamentoBalanco.Columns[3].Width = 50;
            
            //fazer a distribuição das contagens
            for (int i = 0; i < balanco.Contagens.Count; i++)
            {
                // Count i goes to column i + 4, in the order of balanco.Contagens.
                this.gridFechamentoBalanco.Columns.Add(new DataGridViewTextBoxColumn());
                this.gridFechamentoBalanco.Columns[i + 4].HeaderText = balanco.Contagens[i].Descricao;
                this.gridFechamentoBalanco.Columns[i + 4].Width = 200;
            }

            // Read before the add, so x is the index of the column added next.
            int x = this.gridFechamentoBalanco.ColumnCount;
            this.gridFechamentoBalanco.Columns.Add(new DataGridViewTextBoxColumn());
            if (cboFormaAtualizacao.SelectedIndex > 0)
                this.gridFechamentoBalanco.Columns[x].HeaderText = "Diferença";
            else
                this.gridFechamentoBalanco.Columns[x].HeaderText = "Saldo";

            this.gridFechamentoBalanco.Columns[x].Width = 200;

            List<BalancoFechamento> lista = new List<BalancoFechamento>();
            // Rows come from the controller for this balance, with 0 as the second argument.
            lista = controlador.ObterDadosFechamentoBalanco(balanco.Codigo, 0);
            //Percorrer os itens do balanco preenchendo as células relevantes;
            foreach (BalancoFechamento item in lista)
            {
                    int i = this.gridFechamentoBalanco.Rows.Add();
                    // `l` walks the count columns; `last` collects the value shown in the final
                    // column in single-count mode.
                    int l = 0;
                    double last = 0;
                // StatusItem 0 shows "Em contagem" and any other value shows "Finalizado". The
                // click handler toggles between exactly these two texts.
                gridFechamentoBalanco.Rows[i].Cells[0].Value = item.StatusItem == 0 ? "Em contagem" : "Finalizado";
                gridFechamentoBalanco.Rows[i].Cells[1].Value = item.Codigo;
                gridFechamentoBalanco.Rows[i].Cells[2].Value = item.Descricao;
                gridFechamentoBalanco.Rows[i].Cells[3].Value = item.Unidade;
                // The k-th entry of item.Contagens fills column 4 + k, so its order must match the
                // count columns.
                foreach (BalancoFechamentoContagem contagem in item.Contagens)
                {
                    gridFechamentoBalanco.Rows[i].Cells[l + 4].Value = contagem.QuantidadeContagem.ToString(_formatoDecimal);
                        // Example: counts 10 and 7 give 10, then 7 − 10 = −3. A third count of 4
                        // gives 4 − (−3) = 7.
                        last = contagem.QuantidadeContagem - last;
                    l++;
                }

                    // The "Diferença" column shows the value accumulated above. The "Saldo" column
                    // shows the balance computed by the controller.
                    if (cboFormaAtualizacao.SelectedIndex > 0)
                        gridFechamentoBalanco.Rows[i].Cells[x].Value = last.ToString(_formatoDecimal);
                    else
                        gridFechamentoBalanco.Rows[i].Cells[x].Value = item.Saldo.ToString(_formatoDecimal);

            }
        }

        /// <summary>
        /// Closing sequence: log check, responsible check, confirmation, authorization, tracking
        /// check, then one of two paths depending on chkZerarProdutos. Each path fetches closing
        /// items, runs the difference check, closes, and reloads.
        /// </summary>
        private void IniciarFechamentoBalanco()
        {
            // Closing is refused while any log exists for this balance. The log button is hidden
            // once the log check passes, and shown again while logs are pending.
            if (!ValidarLogsBalanco())
            {
                MessageBox.Show("Existem logs a serem verificados!");
                painelAbado.SelectedIndex = 1;
                btnLogs.Visible = true;
                btnLogs.Focus();                
                return;
            }
            else
            {
                btnLogs.Visible = false;
            }

                // Only the user named as balance responsible passes this controller check.
                if (!controlador.ValidaResponsavelFechamento(long.Parse(txtResponsavelBalanco.Text)))
            {
                MessageBox.Show("O balanço só poderá ser finalizado pelo responsável pelo Balanco");
                return;
            }

            // Answering No ends the method with nothing changed.
            if (MessageBox.Show("Deseja Finalizar o Balanço?", "Gestão Comercial", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Balanco balanco = new Balanco();
                    Retorno ret = new Retorno();
                    Retorno ret2 = new Retorno();
                    BalancoContagem contagemFechamento = new BalancoContagem();

                    // Denial in the password dialog returns silently, without a message.
                    ret = ValidarAutorizacaoParaFechamentoBalanco();
                    if (ret.Status)
                {
                        // Works on the stored balance rather than the screen, then copies over
                        // only the zero-products choice.
                        balanco = controlador.ObterBalanco(long.Parse(txtCodigoBalanco.Text));
                        balanco.ZerarProdutos = chkZerarProdutos.Checked;
                    }
                    else
                    {
                        return;
                }

                // Checks the product grid as it is currently loaded, and recolours its rows as a
                // side effect.
                if (ValidaRastreabilidade())
                {
                    // Zeroing path: products outside the counts have their stock set to zero,
                    // after a second confirmation.
                    if (chkZerarProdutos.Checked)
                    {
                        // Answering No here also ends without closing.
                        if (MessageBox.Show("O saldo dos produtos que não estão presentes nas contagens serão zerados. Deseja continuar?", "Gestão Comercial", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // In single-count mode, the chosen count is marked to drive the stock.
                            // In sum mode, contagemFechamento stays the empty BalancoContagem
                            // created above.
                            if (cboFormaAtualizacao.SelectedIndex > 0)
                                {
                                    contagemFechamento = (BalancoContagem)cboContagemFechamento.SelectedItem;
                                    contagemFechamento.InfluenciaSaldo = 1;
                                }
                            
                            // Shows the wait panel before the long controller calls.
                            MostrarPainelAguarde(true);
                            balanco.ItensFechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, contagemFechamento.Codigo, 0);
                            // Stock increases need a second authorization in ValidarDiferenca.
                            if(ValidarDiferenca(balanco)) 
                                {
                            // The zeroed-item list is fetched for the whole balance.
                            balanco.ItensZerados = controlador.ObterProdutosZerados(balanco.Codigo, contagemFechamento.Codigo);
                            ret = controlador.IniciarFechamentoBalanco(balanco);
                                    // Stores the count with its changed InfluenciaSaldo. The
                                    // result is kept in ret2, and only ret's message is shown.
                                    ret2 = controlador.AlterarContagem(contagemFechamento);
                            MostrarPainelAguarde(false);
                            MessageBox.Show(ret.Mensagem);
                            PreencherTela(controlador.ObterBalanco(balanco.Codigo));
                        }

                    }
                }
                else
                {
                        // Same choice of deciding count as in the zeroing path.
                        if (cboFormaAtualizacao.SelectedIndex > 0)
                    {
                                contagemFechamento = (BalancoContagem)cboContagemFechamento.SelectedItem;
                                contagemFechamento.InfluenciaSaldo = 1;
                    }
                    
                    MostrarPainelAguarde(true);
                            // Unlike the zeroing path, this call passes the balance form index.
                            balanco.ItensFechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, contagemFechamento.Codigo, cboFormaBalanco.SelectedIndex);
                            if(ValidarDiferenca(balanco)) 
                                {
                                    // For address-based balances, zeroed items are fetched per
                                    // storage address.
                                    if(cboFormaBalanco.SelectedIndex > 0) 
                                    {
                                        balanco.Enderecos = controlador.ObterEnderecoEstoqueBalanco(balanco.Codigo);
                                        foreach (EnderecoEstoque endereco in balanco.Enderecos) 
                                        {
                                            balanco.ItensZerados.AddRange(controlador.ObterProdutosZeradosEndEstoque(balanco.Codigo, contagemFechamento.Codigo, endereco.Codigo));
                                        }
                                    }
                        // This path closes with TipoSaldo set to 0, whatever the combo shows.
                        balanco.TipoSaldo = 0;
                        ret = controlador.IniciarFechamentoBalanco(balanco);
                        ret2 = controlador.AlterarContagem(contagemFechamento);
                        MostrarPainelAguarde(false);
                        MessageBox.Show(ret.Mensagem);
                        PreencherTela(controlador.ObterBalanco(balanco.Codigo));
                    }
                }
                    }
                else
                {
                    MessageBox.Show("Existem produtos sem rastreabilidades lançadas, verifique seu balanço!");
                }
                
            }
        }

        /// <summary>
        /// Moves an open balance to Iniciado. On failure nothing on screen changes and no message
        /// appears.
        /// </summary>
        private void AlterarStatusBalanco()
        {
            Balanco balanco = new Balanco();
            Retorno ret = new Retorno();

            // Built from the screen, so the counts in the grid travel with the status change.
            balanco = PreencheObjetoTela();
            balanco.Status = (int)EStatusBalanco.Iniciado;

            ret = controlador.AlterarStatus(balanco);

            // BloquearCampos(false) with INICIADO locks the header and enables the count and
            // closing controls and all three buttons.
            if (ret.Status)
            {
                btnIniciar.Text = "Finalizar";
                txtStatus.Text = "INICIADO";
                BloquearCampos(false);
            }
        }

        /// <summary>
        /// Despite its name, `true` enables the header fields and `false` disables them. The count
        /// and closing controls follow the status text, each case reading the flag its own way.
        /// </summary>
        private void BloquearCampos(bool bloquear = true)
        {   //Campos da aba dados principais
            txtDescricaoBalanco.Enabled = bloquear;
            txtDataInicial.Enabled = bloquear;
            txtResponsavelBalanco.Enabled = bloquear;            
            txtDescricao.Enabled = bloquear;
            cboFormaAtualizacao.Enabled = bloquear;
            txtCodigoUsuario.Enabled = bloquear;
            txtDescricao.Enabled = bloquear;
            cboFormaBalanco.Enabled = bloquear;
            // Label choice: index 1 (per address) shows the F8 hint and hides F9; other indexes
            // show F9. Without addresses only the F9 hint is hidden.
            if (_utilizaEnderecoEstoque)
            {
                if(cboFormaBalanco.SelectedIndex == 1)
                {
                    lblRastreabilidade.Visible = true;
                    lblEnderecoEstoque.Visible = false;
                }
                else
            {
                    lblEnderecoEstoque.Visible = true; 
                    lblRastreabilidade.Visible = false;
            }
            }
            else
                lblEnderecoEstoque.Visible = false; 

            // The cases compare against the exact uppercase texts written into txtStatus in this
            // file.
            switch (txtStatus.Text)
            {
                // Started balance: with `false` from PreencherTela, every count and closing
                // control and all three buttons are enabled.
                case "INICIADO":
                    //Bloqueando campos da aba Contagem/Produtos
                    cboContagem.Enabled = !bloquear;
                    chkLancamentoAutomatico.Enabled = !bloquear;
                    txtCodigoProduto.Enabled = !bloquear;
                    txtEnderecoEstoque.Enabled = !bloquear;
                    txtQuantidadeContada.Enabled = !bloquear;

                    //Bloqueando campos da aba Fechamento
                    cboContagemFechamento.Enabled = !bloquear;
                    chkZerarProdutos.Enabled = !bloquear;
                    txtCampoPesquisa.Enabled = !bloquear;
                    cboCritério.Enabled = !bloquear;
                    cboPesquisarPor.Enabled = !bloquear;

                    btnCancelar.Enabled = !bloquear;
                    btnIniciar.Enabled = !bloquear;                    
                    btnSalvar.Enabled = !bloquear;
                    break;
                // FINALIZADO, MIGRADO and CANCELADO share the body below. With `false`, everything
                // on the count and closing tabs is disabled.
                case "FINALIZADO":
                
                case "MIGRADO":

                case "CANCELADO":
                    //Bloqueando campos da aba Contagem/Produtos
                    cboContagem.Enabled = bloquear;
                    chkLancamentoAutomatico.Enabled = bloquear;
                    txtCodigoProduto.Enabled = bloquear;
                    txtEnderecoEstoque.Enabled = bloquear;
                    txtQuantidadeContada.Enabled = bloquear;

                    //Bloqueando campos da aba Fechamento
                    cboContagemFechamento.Enabled = bloquear;
                    chkZerarProdutos.Enabled = bloquear;
                    txtCampoPesquisa.Enabled = bloquear;
                    cboCritério.Enabled = bloquear;
                    cboPesquisarPor.Enabled = bloquear;

                    btnCancelar.Enabled = bloquear;
                    btnIniciar.Enabled = bloquear;
                    btnSalvar.Enabled = bloquear;
                    break;
                // Open balance: with `true`, count and closing controls are disabled.
                case "ABERTO":
                    //DesBloqueando campos da aba Contagem/Produtos
                    cboContagem.Enabled = !bloquear;
                    chkLancamentoAutomatico.Enabled = !bloquear;
                    txtCodigoProduto.Enabled = !bloquear;
                    txtEnderecoEstoque.Enabled = !bloquear;
                    txtQuantidadeContada.Enabled = !bloquear;

                    //DesBloqueando campos da aba Fechamento
                    cboContagemFechamento.Enabled = !bloquear;
                    chkZerarProdutos.Enabled = !bloquear;
                    txtCampoPesquisa.Enabled = !bloquear;

                    btnCancelar.Enabled = !bloquear;
                    btnIniciar.Enabled = !bloquear;
                    cboCritério.Enabled = !bloquear;
                    cboPesquisarPor.Enabled = !bloquear;

                    // These later assignments override the ones a few lines above, so in ABERTO
                    // the three buttons follow `bloquear` directly.
                    btnCancelar.Enabled = bloquear;
                    btnIniciar.Enabled = bloquear;
                    btnSalvar.Enabled = bloquear;
                    break;
                // Empty status (new balance): with `true`, count controls and Cancelar and Iniciar
                // are disabled, and Salvar is enabled.
                default:
                    //Bloqueando campos da aba Contagem/Produtos
                    cboContagem.Enabled = !bloquear;
                    chkLancamentoAutomatico.Enabled = !bloquear;
                    txtCodigoProduto.Enabled = !bloquear;
                    txtEnderecoEstoque.Enabled = !bloquear;
                    txtQuantidadeContada.Enabled = !bloquear;

                    //Bloqueando campos da aba Fechamento
                    cboContagemFechamento.Enabled = !bloquear;
                    chkZerarProdutos.Enabled = !bloquear;
                    txtCampoPesquisa.Enabled = !bloquear;

                    btnCancelar.Enabled = !bloquear;
                    btnIniciar.Enabled = !bloquear;
                    cboCritério.Enabled = !bloquear;
                    cboPesquisarPor.Enabled = !bloquear;

                    // As in ABERTO, the second pair of assignments is the one that takes effect.
                    btnCancelar.Enabled = !bloquear;
                    btnIniciar.Enabled = !bloquear;
                    btnSalvar.Enabled = bloquear;
                    break;
            }

        }
                
        /// <summary>
        /// Items are appended, so this runs once, from the constructor; a second call would list
        /// each option twice.
        /// </summary>
        private void PreencherCombosPesquisa()
        {
            cboPesquisarPor.Items.Add("Descrição");
            cboPesquisarPor.Items.Add("Código");
            cboPesquisarPor.SelectedIndex = 0;

            cboCritério.Items.Add("Contém");
            cboCritério.Items.Add("Igual");
            cboCritério.Items.Add("Inicia");
            cboCritério.SelectedIndex = 0;            
        }

        /// <summary>
        /// Toggles the wait panel shown during closing.
        /// </summary>
        public void MostrarPainelAguarde(bool mostrar)
        {
            pnlAguarde.Visible = mostrar;
            // Forces a repaint now, because the closing calls that follow run on the UI thread and
            // would otherwise delay the panel's drawing.
            this.Refresh();
        }

        /// <summary>
        /// Reloads the product grid for the selected count.
        /// </summary>
        public void PreencherGridProdutoContagem()
        {
            BalancoContagem contagem = (BalancoContagem)cboContagem.SelectedItem;

            // The total is read before the items are reloaded.
            long lngTotalRastreabildades = controlador.ObterTotalRastreabilidade(0, contagem.Codigo, false);

            // The combo item's list is emptied and then replaced, so the object in cboContagem
            // always holds the freshly loaded items.
            contagem.Itens.Clear();
            contagem.Itens = controlador.AtualizarContagemBalanco(contagem.Codigo);
            gridProdutosContagem.Rows.Clear();
            // With no selection the grid stays empty.
            if(cboContagem.SelectedIndex >= 0)
            PreencherGridContagemProduto(contagem.Itens);

            // Called for its row colouring; the result is ignored here.
            this.ValidaRastreabilidade();
            lblTotal.Text = lngTotalRastreabildades.ToString();
        }

        /// <summary>
        /// Returns false if any tracked product's entries fail the controller check. Failing rows
        /// turn pink, matching the pink legend box; passing tracked rows turn white; untracked rows
        /// keep their colour.
        /// </summary>
        public bool ValidaRastreabilidade()
        {
            bool valido = true;
            for (int i = 0; i < gridProdutosContagem.Rows.Count; i++)
            {
                IBalancoContagemItem item = (IBalancoContagemItem)gridProdutosContagem.Rows[i].Cells[0].Value;

                // Two controller calls per row: one checks whether the product uses tracking, one
                // validates its stored entries.
                Retorno ret = controlador.ProdutoTrabalhaComRastreabilidade(item.CodigoProduto);

                if (ret.Status)
                {
                    // Validation uses the stored item code from cell 0, so rows added this session
                    // carry the saved item.
                    if(!controlador.ValidaRastreabilidadesBalanco(item.Codigo))
                    {
                        gridProdutosContagem.Rows[i].DefaultCellStyle.BackColor = Color.Pink;
                        valido = false;
                    }
                    else
                        gridProdutosContagem.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }

            return valido;
        }

        /// <summary>
        /// Reloads the product grid for the typed address within the selected count.
        /// </summary>
        public void PreencherGridProdutoEnderecoEstoque()
        {
            BalancoContagem contagem = (BalancoContagem)cboContagem.SelectedItem;
            // Serves only as a holder for the loaded items and total; it is not saved.
            BalancoContagemItemEndEst endereco = new BalancoContagemItemEndEst();

            endereco.Itens.Clear();            
            // txtEnderecoEstoque must hold a number; long.Parse throws otherwise.
            endereco.Itens = controlador.AtualizarContagemEndereco(long.Parse(txtEnderecoEstoque.Text), contagem.Codigo);
            // Flag true asks for the total at this address, unlike the count-wide total in
            // PreencherGridProdutoContagem.
            endereco.TotalRastreabilidades = controlador.ObterTotalRastreabilidade(long.Parse(txtEnderecoEstoque.Text), contagem.Codigo, true);
            gridProdutosContagem.Rows.Clear();

            if (cboContagem.SelectedIndex >= 0)
                PreencherGridContagemProduto(endereco.Itens);

            this.ValidaRastreabilidade();
            lblTotal.Text = endereco.TotalRastreabilidades.ToString();
        }

        /// <summary>
        /// Opens the balance search dialog and loads the chosen balance.
        /// </summary>
        private void Pesquisar()
        {
            ETipoMovimentacao Tipo = ETipoMovimentacao.Balanco;

            FormConsultaGenericaMovimentacao form = new FormConsultaGenericaMovimentacao(Tipo);
            form.ShowDialog();

            // Closing the dialog without a choice leaves the form unchanged.
            if (form.CodigoSelecionado > 0)
                PreencherTela(controlador.ObterBalanco(form.CodigoSelecionado));
            form.Dispose();
        }

        /// <summary>
        /// Resolves the storage address. An empty box opens the lookup dialog; a typed code is
        /// fetched directly.
        /// </summary>
        private void PesquisarEndereco()
        {
            ETipoCadastro Tipo = ETipoCadastro.EnderecoEstoque;

            // Cancelling the dialog puts "0" back, which PreencherContagem rejects when addresses
            // are used.
            if (txtEnderecoEstoque.Text == "")
            {

                FormConsultaCadastroGeral form = new FormConsultaCadastroGeral(Tipo, false);
                form.ShowDialog();
                if (form.CodigoSelecionado > 0)
                {
                    txtEnderecoEstoque.Text = form.CodigoSelecionado.ToString();
                    txtDescricaoEndereco.Text = form.DescricaoSelecionado;                    
                }
                else
                {
                    txtEnderecoEstoque.Text = "0";
                    txtDescricaoEndereco.Text = "";
                }
                   
                form.Dispose();
            }
            else
            {
                // The address comes from the controller; only its description is shown.
                IEnderecoEstoque endereco = new EnderecoEstoque();
                endereco = controlador.ObterEndEstoque(long.Parse(txtEnderecoEstoque.Text));
                txtDescricaoEndereco.Text = endereco.Descricao;

                
            }

            // Only per-address balances reload the grid when the address changes.
            if (cboFormaBalanco.SelectedIndex == 1)
                PreencherGridProdutoEnderecoEstoque();

            txtQuantidadeContada.Focus();
        }

        /// <summary>
        /// Builds a log entry for the current balance. The codes used in this file: 1 not found, 2
        /// tracking repeated, 3 open movement, 4 in another balance, 5 zero tracking.
        /// </summary>
        private BalancoLog PreencheObjetoLog(string identificador, int codigo, string descricao, string codigoproduto)
        {
            BalancoLog log = new BalancoLog();

            // The balance must have a numeric code. Logs written for a new balance get the code
            // parsed from "0".
            log.Balanco = long.Parse(txtCodigoBalanco.Text);
            log.Identificador = identificador;
            log.CodigoErro = codigo;
            log.Descricao = descricao;
            log.CodigoProduto = codigoproduto;

            return log;
        }

        #endregion

        #region Eventos
        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            AdicionarContagem();
        }

        /// <summary>
        /// Enter, not each keystroke, triggers the lookup.
        /// </summary>
        private void txtCodigoUsuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                PreencherUsuario();
        }

        private void txtResponsavelBalanco_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                PreencherResponsavel();
        }

        /// <summary>
        /// Normal entry path: Enter on a scanned code runs the full check and fill chain.
        /// </summary>
        private void txtCodigoProduto_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                PreencherContagem(false);
        }

        /// <summary>
        /// Enter saves the item with the typed quantity, clears the inputs, and returns focus for
        /// the next scan.
        /// </summary>
        private void txtQuantidadeContada_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {                
                PreencherGridProduto();
                LimparItemContagem();
                txtCodigoProduto.Focus();
                // Cleared after the save, so the next product adds to the count instead of
                // replacing it.
                editar = false;
            }
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            // Closing, not Dispose: a modal dialog disposed under Mono leaves its owner disabled.
            this.Close();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            SalvarBalanco();
        }

        private void btnLimpar_Click(object sender, EventArgs e)
        {
            LimparTela();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar();
        }

        private void txtDescricao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                AdicionarContagem();
        }

        /// <summary>
        /// Enter resolves the address and, for per-address balances, reloads the grid.
        /// </summary>
        private void txtEnderecoEstoque_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                PesquisarEndereco();
        }

        /// <summary>
        /// Opens detail windows for the current product row: F8 for tracking entries and F9 for
        /// storage addresses. Both open only for items already stored (Codigo &gt; 0).
        /// </summary>
        private void gridProdutosContagem_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press reaches this check; only F8 and F9 act.
            if (gridProdutosContagem.CurrentRow != null && gridProdutosContagem.CurrentRow.Cells[1].Value.ToString() != "")
            {
                if (gridProdutosContagem.CurrentRow.Cells[0].Value != null)
                {
                    BalancoContagemItem itemContagem = new BalancoContagemItem();
                    itemContagem = (BalancoContagemItem)gridProdutosContagem.CurrentRow.Cells[0].Value;

                    if (e.KeyCode == Keys.F8)
                    {
                        // The tracking window opens only when addresses are not used; with
                        // addresses, tracking sits under each address.
                        if (itemContagem.Codigo > 0 && !_utilizaEnderecoEstoque)
                        {
                            TelaBalancoRastreabilidade tela = new TelaBalancoRastreabilidade(itemContagem, itemContagem.Rastreabilidades, itemContagem.QuantidadeBalanco, long.Parse(txtEnderecoEstoque.Text), itemContagem.CodigoEndereco);
                                    tela.Show();
                        }
                    }

                    // F9 opens whether or not addresses are used, and the window is not modal.
                    if (e.KeyCode == Keys.F9 && itemContagem.Codigo > 0)
                    {
                            TelaBalancoEnderecoEstoque tela = new TelaBalancoEnderecoEstoque(itemContagem);
                            tela.Show();
                    }
                }
            }
        }

        private void cboContagem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selected count is loaded. Reloading the grid when choosing a count applies only to the
            // per-count form.
            if (cboContagem.SelectedIndex >= 0 && cboFormaBalanco.SelectedIndex == 0)
                this.PreencherGridProdutoContagem();
        }

        /// <summary>
        /// In single-count mode, the closing combo is refreshed from storage on every tab change. A
        /// new balance sends code 0.
        /// </summary>
        private void painelAbado_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cboFormaAtualizacao.SelectedIndex > 0)
                cboContagemFechamento.DataSource = controlador.PreencherComboContagem(long.Parse(txtCodigoBalanco.Text));
        }

        /// <summary>
        /// Dispatches on the caption set by PreencherTela and AlterarStatusBalanco: "Iniciar"
        /// starts the balance, anything else runs the closing sequence.
        /// </summary>
        private void btnIniciar_Click(object sender, EventArgs e)
        {
            if (btnIniciar.Text == "Iniciar")
            {
                this.AlterarStatusBalanco();
            }
            else
            {
                IniciarFechamentoBalanco();
            }
        }

        /// <summary>
        /// Same refresh as the tab change, triggered by a click on the tab strip.
        /// </summary>
        private void painelAbado_Click(object sender, EventArgs e)
        {
            if (cboFormaAtualizacao.SelectedIndex > 0)
                cboContagemFechamento.DataSource = controlador.PreencherComboContagem(long.Parse(txtCodigoBalanco.Text));
        }

        /// <summary>
        /// Cancels the balance after confirmation, sending the closing items along with the
        /// Cancelado status.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Deseja cancelar o Balanço?", "Gestão Comercial", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Balanco balanco = new Balanco();
                Retorno ret = new Retorno();
           
                balanco = PreencheObjetoTela();
                // The status is overridden after PreencheObjetoTela, which would otherwise map the
                // text back.
                balanco.Status = (int)EStatusBalanco.Cancelado;
                // Zero for the count and for the form argument requests the items without
                // selecting a count.
                balanco.ItensFechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, 0, 0);

                ret = controlador.AlterarStatus(balanco);

                // With CANCELADO, BloquearCampos(false) locks every tab and button; the caption of
                // btnIniciar is left as it was.
                if (ret.Status)
                {
                    txtStatus.Text = "CANCELADO";
                    BloquearCampos(false);
                }
            }
        }

        /// <summary>
        /// Starts editing a product's count: it reloads the product, then puts the row's counted
        /// quantity in the box, so Enter replaces the stored quantity.
        /// </summary>
        private void gridProdutosContagem_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Automatic mode saves on lookup, which would skip the edit, so editing is refused
                // while the box is checked.
                if (chkLancamentoAutomatico.Checked)
                {
                    MessageBox.Show("Não é possível editar a contagem enquanto a opção lançar automático estiver marcada!");
                }
                else
                {
                    
                    DialogResult result = MessageBox.Show("Deseja editar a contagem?", "Confirmar edição", MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
            {
                editar = true;
                        isEditing = true; // Set the flag to true when in edit mode
                        // The code box is locked during an edit, so another product cannot be
                        // scanned into the edit.
                        txtCodigoProduto.Enabled = false;
                        StopTextAnimation();
                        StartTextAnimation("Editando");
                    }
                    else
                    {
                        editar = false;
                        isEditing = false; // Reset the flag when not in edit mode
                        txtCodigoProduto.Enabled = true;
                        StopTextAnimation();
                        StartTextAnimation("Contagem");
                        return;
                    }
                    
                    // Uses CurrentRow, which is the double-clicked row.
                    txtCodigoProduto.Text = gridProdutosContagem.CurrentRow.Cells[1].Value.ToString();
                    this.PreencherContagem(false);                    
                    // Must come after PreencherContagem, which overwrites the quantity box with
                    // its default.
                    txtQuantidadeContada.Text = double.Parse(gridProdutosContagem.CurrentRow.Cells[5].Value.ToString()).ToString(_formatoDecimal);
                }
            }
        }

        // Helper method to start the text animation for Edit Mode
        private void StartTextAnimation(string baseText)
        {
            // Starts the blinking label. A timer made here keeps the baseText given on its first
            // start until StopTextAnimation discards it.
            dotCount = 0; // Reset dot count at the start of animation
            lblContagem.Text = baseText; // Initial text based on the provided base text
            lblContagem.Font = new System.Drawing.Font("Segoe UI", 16f, System.Drawing.FontStyle.Bold);

            // A running timer is reused; a new one is made only after StopTextAnimation has set it
            // to null.
            if (animationTimer == null)
            {
                animationTimer = new System.Windows.Forms.Timer();
                animationTimer.Interval = 500; // Adjust the speed of the animation here
                animationTimer.Tick += (s, e) =>
                {
                    // Example: dotCount 3 gives (3 + 1) % 4 = 0, so the text drops back to no
                    // dots.
                    dotCount = (dotCount + 1) % 4;
                    lblContagem.Text = baseText + new string('.', dotCount);

                    // Alternating between two font sizes
                    if (lblContagem.Font.Size == 16)
                    {
                        lblContagem.Font = new System.Drawing.Font(lblContagem.Font.FontFamily, 18, System.Drawing.FontStyle.Bold); // Larger font size in this step
                        lblContagem.ForeColor = isEditing ? Color.DarkRed : Color.DarkGreen; // Dark color with the larger font
                    }
                    else
                    {
                        lblContagem.Font = new System.Drawing.Font(lblContagem.Font.FontFamily, 16, System.Drawing.FontStyle.Bold); // Smaller font size in this step
                        lblContagem.ForeColor = isEditing ? Color.Red : Color.Green; // Regular color with the smaller font
                    }

                    // Alternating background color and text color in each animation step
                    if (isHighlighted)
                    {
                        lblContagem.BackColor = isEditing ? Color.LightPink : Color.LightGreen; // Darker background color when highlighted
                        lblContagem.ForeColor = isEditing ? Color.DarkRed : Color.DarkGreen; // Dark color when highlighted
                    }
                    else
                    {
                        lblContagem.BackColor = Color.Transparent; // Transparent background color when not highlighted
                        lblContagem.ForeColor = isEditing ? Color.Red : Color.Green; // Regular color when not highlighted
                    }

                    isHighlighted = !isHighlighted; // Toggle background and text color state
                };
            }

            animationTimer.Start(); // Start the animation
        }

        // Helper method to stop the text animation and reset the font size
        private void StopTextAnimation()
        {
            // Stops the blinking and resets the label to black text on a transparent background.
            if (animationTimer != null)
            {
                animationTimer.Stop();
                // Setting the field to null makes the next StartTextAnimation build a fresh timer.
                animationTimer = null;
            }

            lblContagem.BackColor = Color.Transparent; // Reset background color to transparent
            lblContagem.ForeColor = Color.Black; // Reset text color to black

            // Reset font size to original
            lblContagem.Font = new System.Drawing.Font("Segoe UI", 16f, System.Drawing.FontStyle.Bold);
        }
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Imprimir();
        }

        /// <summary>
        /// Delete on the counts grid removes the current row, locally or through the controller.
        /// </summary>
        private void gridContagens_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeletarContagem();
            }
        }

        /// <summary>
        /// Opens the print window for the balance code on screen, without blocking the form.
        /// </summary>
        public void Imprimir()
        {
            TelaBalancoImpressao tela = new TelaBalancoImpressao(long.Parse(txtCodigoBalanco.Text));
            tela.Show();
        }

        /// <summary>
        /// Asks for a password granting the closing permission. The form's Name identifies the
        /// calling screen.
        /// </summary>
        public Retorno ValidarAutorizacaoParaFechamentoBalanco()
        {
            TelaSenhaNova tela = new TelaSenhaNova(DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoPermissao.AutorizacaoParaFechamentoBalanco, this.Name);
            tela.ShowDialog();
            // The Retorno's Status reflects whether the dialog granted the permission.
            Retorno retorno = new Retorno(tela.PermissaoConcedida);
            tela.Dispose();
            return retorno;
        }

        /// <summary>
        /// Same dialog, for the permission to close with positive stock differences.
        /// </summary>
        public Retorno ValidarAutorizacaoParaFechamentoBalancoDiferenca()
        {
            TelaSenhaNova tela = new TelaSenhaNova(DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoPermissao.AutorizacaoParaFechamentoBalancoDivergente, this.Name);
            tela.ShowDialog();
            Retorno retorno = new Retorno(tela.PermissaoConcedida);
            tela.Dispose();
            return retorno;
        }

        /// <summary>
        /// Same dialog, for the permission to toggle an item's status in the closing grid.
        /// </summary>
        public Retorno ValidarAutorizacaoParaDesbloquearProduto()
        {
            TelaSenhaNova tela = new TelaSenhaNova(DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoPermissao.AutorizaoDesbloquearProdutoBalanco, this.Name);
            tela.ShowDialog();
            Retorno retorno = new Retorno(tela.PermissaoConcedida);
            tela.Dispose();
            return retorno;
        }

        /// <summary>
        /// Returns true unless some closing item has a positive stock difference. In that case one
        /// authorization decides for all items.
        /// </summary>
        public bool ValidarDiferenca(Balanco balanco)
        {
            Retorno ret = new Retorno();
            ret.Status = true;
            foreach (BalancoFechamento item in balanco.ItensFechamento)
            {
                // Only increases count. Example: differences 0 and −2 pass without a prompt; 0 and
                // 3 open the dialog.
                if (item.DiferencaEstoque > 0)
                {
                    ret.Status = false;
                }
            }
            // The dialog's answer replaces the failed result.
            if(!ret.Status)
                ret = ValidarAutorizacaoParaFechamentoBalancoDiferenca();
            return ret.Status;
        }



        #endregion 
        
        /// <summary>
        /// Enter in the description moves on to the responsible box.
        /// </summary>
        private void txtDescricaoBalanco_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == (char)Keys.Enter)
                txtResponsavelBalanco.Focus();
        }

        /// <summary>
        /// Toggles a product's status in the closing grid after authorization: "Em contagem"
        /// becomes "Finalizado" and back. The new state is stored through the controller.
        /// </summary>
        private void gridFechamentoBalanco_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {           
            DataGridView senderGrid = (DataGridView)sender;
            // Clicks on the header row or on text columns do nothing.
            if (senderGrid.Columns[e.ColumnIndex] is System.Windows.Forms.DataGridViewButtonColumn && e.RowIndex >= 0)
            {
                // Denial leaves the cell and the stored status unchanged.
                Retorno ret = ValidarAutorizacaoParaDesbloquearProduto();

                if (ret.Status)
                {
                    string codigoProd = gridFechamentoBalanco.CurrentRow.Cells[1].Value.ToString();                

                    // The stored value sent is 1 for Finalizado and 0 for Em contagem, matching
                    // how PreencherGridFechamento reads StatusItem.
                    if (gridFechamentoBalanco.CurrentRow.Cells[0].Value.ToString() == "Em contagem")
                    {                    
                        controlador.AlterarStatusItem(1, codigoProd, long.Parse(txtCodigoBalanco.Text));
                        gridFechamentoBalanco.CurrentRow.Cells[0].Value = "Finalizado";
                    }
                    else
                    {
                        controlador.AlterarStatusItem(0, codigoProd, long.Parse(txtCodigoBalanco.Text));
                        gridFechamentoBalanco.CurrentRow.Cells[0].Value = "Em contagem";
                    }
                }

            }
            
        }

        /// <summary>
        /// Returns false when the current product has open movements, after logging code 3 and
        /// clearing the inputs.
        /// </summary>
        private bool ValidaMovimentacaoProduto()
        {
            bool ret = true;
            List<DTOMovimentacaoProduto> dto = new List<DTOMovimentacaoProduto>();

            dto = controlador.ValidaMovimentacaoProduto(dados.CodigoProduto);
            // Any returned movement, even one, blocks the product.
            if (dto.Count > 0)
            {
                ret = false;                
                controlador.CriarBalancoLog(PreencheObjetoLog(dados.CodigoProduto, 3, "O produto possui movimentação em aberto", dados.CodigoProduto));
                LimparItemContagem();
            }

            return ret;
        }

        /// <summary>
        /// True only when the controller finds no log for this balance; any entry blocks closing.
        /// </summary>
        private bool ValidarLogsBalanco()
        {
            bool ret = true;

            // Every log written by PreencheObjetoLog in this file counts.
            if (controlador.ExisteLogBalanco(long.Parse(txtCodigoBalanco.Text)))
                ret = false;

            return ret;
        }

        private void btnLogs_Click(object sender, EventArgs e)
        {
            AbrirTelaLog();
        }
        
        /// <summary>
        /// Loads this balance's logs and shows them in a window that does not block the form.
        /// </summary>
        private void AbrirTelaLog()
        {
            List<BalancoLog> logs = new List<BalancoLog>();
                logs = controlador.ObterBalancoLogs(long.Parse(txtCodigoBalanco.Text));

            TelaBalancoLog tela = new TelaBalancoLog(logs);
            tela.Show();
        }

    }
}
