/*
 * Looks up a kit product by code, or through the product search dialog when the code field is
 * empty, and shows its description, stock and parts. It then launches an assembly or disassembly
 * of the typed quantity through the controller. The field produto is the shared state:
 * BuscarProduto and PreencherProduto set it, PreencherGradeItens recomputes its parts' totals on
 * every quantity change, and Confirmar validates, fills it and hands it to MontarKit or
 * DesmontarKit. A successful launch clears the quantity and reloads the kit.
 */
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.Controle.Controladores.Estoque;
using GalraRex.DominioProblema.Consultas;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using MetroFramework.Forms;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Estoque
{
    /// <summary>
    /// Assembles (Montar) or takes apart (Desmontar) a quantity of a kit: the parts leave or
    /// return to stock by their quantity per kit times the quantity launched, and the kit's own
    /// stock moves the other way. After each launch the kit is read again, so the screen shows
    /// the stock as stored.
    /// </summary>
    public partial class TelaManutencaoKITProdutos : MetroForm
    {
        private readonly ControladorManutencaoKit controlador = new ControladorManutencaoKit();
        /// <summary>
        /// The loaded kit, or null while no code has been found; VerificarCampos refuses to launch
        /// while it is null.
        /// </summary>
        private IProdutoKit produto;

        public TelaManutencaoKITProdutos()
        {
            InitializeComponent();

            // Starting on index 0 ("Montar") keeps the combo from ever being unselected. An
            // unselected combo would give Confirmar index -1, which takes the Desmontar branch
            // with an empty operation text.
            cboOperacao.SelectedIndex = 0;
        }

        private void BuscarProduto()
        {
            // With an empty code the search dialog picks one; if the user picks nothing, the field
            // stays empty and no lookup runs.
            if (txtCodigoProduto.Text == "")
            {
                FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.Produto);
                tela.ShowDialog(this);
                // A null selection becomes "", so the emptiness check below treats a cancelled
                // dialog as no code.
                txtCodigoProduto.Text = tela.CodigoSelecionadoS ?? "";
                tela.Dispose();

                if (txtCodigoProduto.Text == "")
                    return;
            }

            // A code that finds nothing has already cleared the screen; the alert follows and
            // focus goes back to the code field.
            if (!PreencherProduto(txtCodigoProduto.Text))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                txtCodigoProduto.Focus();
            }
        }

        /// <summary>
        /// False when the code names no product; the facade then hands back an empty kit.
        /// </summary>
        public bool PreencherProduto(string codigo)
        {
            produto = controlador.ObterProdutoKit(codigo);

            // A null result and a kit with an empty code are both treated as not found. Dropping
            // produto and clearing the grid leaves no stale parts that Confirmar could launch.
            if (produto == null || string.IsNullOrEmpty(produto.CodigoProduto))
            {
                produto = null;
                txtDescricaoProduto.Text = "";
                txtEstoque.Text = "";
                gridItens.Rows.Clear();
                return false;
            }

            // The field is rewritten with the stored code, so it shows the code exactly as the
            // product holds it.
            txtCodigoProduto.Text = produto.CodigoProduto;
            txtDescricaoProduto.Text = produto.DescricaoProduto;
            txtEstoque.Text = produto.QuantidadeEstoque.ToString("N2");
            PreencherGradeItens();

            return true;
        }

        /// <summary>
        /// Each part's total is its quantity per kit times the quantity typed (0 while none is).
        /// </summary>
        private void PreencherGradeItens()
        {
            decimal quantidade;
            // Under the current culture; on failure quantidade stays 0. For example, typing 2 for
            // a part used 3 per kit gives a total of 6,00, while typing a letter shows 0,00 for
            // every part.
            decimal.TryParse(txtQuantidade.Text, out quantidade);
            // The grid is cleared before the null check, so the grid also empties when no kit is
            // loaded.
            gridItens.Rows.Clear();

            if (produto == null)
                return;

            foreach (IProdutoKitItem item in produto.Itens)
            {
                // The total is written back onto the item itself, so the kit object carries these
                // totals into MontarKit or DesmontarKit.
                item.QuantidadeTotal = item.Quantidade * quantidade;
                gridItens.Rows.Add(item.CodigoProduto, item.DescricaoProduto, item.UnidadeProduto,
                    item.Quantidade.ToString("N2"), item.QuantidadeEstoque.ToString("N2"), item.QuantidadeTotal.ToString("N2"));
            }
        }

        /// <summary>
        /// The checks run in order and the first one that fails supplies the message. The quantity
        /// must parse as a decimal greater than zero, so "0" and "-1" are both refused.
        /// </summary>
        private Retorno VerificarCampos()
        {
            decimal quantidade;

            if (produto == null)
                return new Retorno(false, "O produto deve ser informado!");
            else if (produto.Itens.Count == 0)
                return new Retorno(false, "O produto informado não possui itens de kit!");
            else if (txtQuantidade.Text == "")
                return new Retorno(false, "A quantidade deve ser informada!");
            else if (!decimal.TryParse(txtQuantidade.Text, out quantidade) || quantidade <= 0)
                return new Retorno(false, "A quantidade deve ser numérica e maior que zero!");

            return new Retorno(true);
        }

        private void Confirmar()
        {
            Retorno retorno = VerificarCampos();

            if (!retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, retorno.Mensagem);
                return;
            }

            // Totals are recomputed from the current text just before launch, so each item's
            // QuantidadeTotal agrees with QuantidadeLancar.
            PreencherGradeItens();
            // VerificarCampos has already required this text to parse as a positive decimal.
            produto.QuantidadeLancar = decimal.Parse(txtQuantidade.Text);
            // The combo text, "Montar" or "Desmontar", is passed as the operation name.
            produto.Operacao = cboOperacao.Text;
            // Null traceability and address lists on the kit and on each part are replaced with
            // empty lists before the controller receives them.
            produto.Rastreabilidades = produto.Rastreabilidades ?? new List<IRastreabilidade>();
            produto.Enderecos = produto.Enderecos ?? new List<IEnderecoEstoqueMovimentacao>();

            foreach (IProdutoKitItem item in produto.Itens)
            {
                // Every part carries the same operation as the kit.
                item.Operacao = produto.Operacao;
                item.Rastreabilidades = item.Rastreabilidades ?? new List<IRastreabilidade>();
                item.Enderecos = item.Enderecos ?? new List<IEnderecoEstoqueMovimentacao>();
            }

            // Index 0 goes to MontarKit; any other index goes to DesmontarKit.
            retorno = cboOperacao.SelectedIndex == 0 ? controlador.MontarKit(produto) : controlador.DesmontarKit(produto);

            if (retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemInformativa(this, "Manutenção do kit realizada com sucesso!");
                // Clearing the quantity fires TextChanged, which zeroes the totals; the reload
                // then shows the stored stock after the launch.
                txtQuantidade.Text = "";
                PreencherProduto(produto.CodigoProduto);
            }
            else
            {
                UtilitarioMensagens.MostrarMensagemErro(this, "Manutenção do kit não realizada! Erro: " + retorno.Mensagem);
            }
        }

        private void txtCodigoProduto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts the lookup.
            if (e.KeyCode == Keys.Return)
                BuscarProduto();
        }

        private void txtQuantidade_TextChanged(object sender, EventArgs e)
        {
            // Every edit recomputes the totals, so text that is partial or not a number shows
            // zeros until it parses.
            PreencherGradeItens();
        }

        private void bConfirmar_Click(object sender, EventArgs e)
        {
            Confirmar();
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
