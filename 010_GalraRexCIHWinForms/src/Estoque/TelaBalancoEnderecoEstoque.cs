/*
 * Keeps one counted item's storage addresses, each saved at once with its quantity. An address is
 * looked up by code on Enter, or picked from a lookup dialog when the code box is empty. Its
 * description is filled in only when the address is found. Adding and removing write to the store
 * first and touch the item's list only on success. The grid is then rebuilt from that list.
 */
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.Controle.Controladores.Estoque;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Estoque
{
    /// <summary>
    /// Counts of one counted item by storage address: each address added is saved at once with
    /// its quantity, and removing one deletes it. The item's count moves by the same quantity, so
    /// it stays the sum of its addresses.
    /// </summary>
    public partial class TelaBalancoEnderecoEstoque : MetroForm
    {
        private readonly ControladorBalanco controlador = new ControladorBalanco();
        private readonly BalancoContagemItem item;

        public TelaBalancoEnderecoEstoque(BalancoContagemItem item)
        {
            InitializeComponent();

            this.item = item;
            // A null address list becomes an empty one, so the add and remove handlers can use it
            // without checks.
            item.Enderecos = item.Enderecos ?? new List<IBalancoContagemItemEndEst>();
            txtProduto.Text = item.CodigoProduto + " - " + item.DescricaoProduto;
            PreencherGrade();
        }

        private void PreencherGrade()
        {
            // Rows are rebuilt in list order, which keeps grid row index equal to list index for
            // the remove handler.
            gridEnderecos.Rows.Clear();

            foreach (IBalancoContagemItemEndEst endereco in item.Enderecos)
                gridEnderecos.Rows.Add(endereco.CodigoEndereco, endereco.NomeEndereco, endereco.Quantidade.ToString("N2"));
        }

        private void txtCodigoEndereco_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // An empty code opens the lookup. A dialog closed with no choice (code 0 or less)
            // leaves the box empty, and the lookup below then clears the description.
            if (txtCodigoEndereco.Text == "")
            {
                FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.EnderecoEstoque);
                tela.ShowDialog(this);
                txtCodigoEndereco.Text = tela.CodigoSelecionado > 0 ? tela.CodigoSelecionado.ToString() : "";
                tela.Dispose();
            }

            // An unknown or non-numeric code empties the description, which the add handler reads
            // as no address chosen.
            var endereco = UtilitarioNumerico.IsNumeric(txtCodigoEndereco.Text)
                ? controlador.ObterEndEstoque(long.Parse(txtCodigoEndereco.Text))
                : null;
            txtDescricaoEndereco.Text = endereco != null ? endereco.Descricao : "";
        }

        private void bAdicionar_Click(object sender, EventArgs e)
        {
            double quantidade;

            if (txtDescricaoEndereco.Text == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "O endereço de estoque deve ser informado!");
                return;
            }

            if (!double.TryParse(txtQuantidade.Text, out quantidade))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "A quantidade deve ser numérica!");
                return;
            }

            BalancoContagemItemEndEst endereco = new BalancoContagemItemEndEst();
            endereco.CodigoItem = item.Codigo;
            // The code box is parsed as it stands. A non-empty description is only set from a
            // numeric code found on Enter.
            endereco.CodigoEndereco = long.Parse(txtCodigoEndereco.Text);
            endereco.NomeEndereco = txtDescricaoEndereco.Text;
            endereco.Quantidade = quantidade;

            Retorno retorno = controlador.SalvarEnderecoEstoque(endereco);

            if (!retorno.Status)
            {
                UtilitarioMensagens.MostrarMensagemErro(this, "Endereço não salvo! Erro: " + retorno.Mensagem);
                return;
            }

            endereco.Codigo = retorno.CodigoRegistro;
            // The quantity is sent as the move of the item's count, not its total. With addresses
            // of 3 and 5 saved, adding 2 sends 2, not 10.
            controlador.SalvarItens(new BalancoContagemItem() { Codigo = item.Codigo, QuantidadeBalanco = quantidade });
            item.Enderecos.Add(endereco);
            txtCodigoEndereco.Text = "";
            txtDescricaoEndereco.Text = "";
            txtQuantidade.Text = "";
            PreencherGrade();
        }

        private void bRemover_Click(object sender, EventArgs e)
        {
            if (gridEnderecos.CurrentRow == null)
                return;

            // The row index picks the address because the grid rows follow list order.
            IBalancoContagemItemEndEst endereco = item.Enderecos[gridEnderecos.CurrentRow.Index];
            Retorno retorno = controlador.DeletarEndereco(endereco);

            if (retorno.Status)
            {
                // Removing an address of 2.5 sends -2.5. The list and grid change only after the
                // delete succeeds.
                controlador.SalvarItens(new BalancoContagemItem() { Codigo = item.Codigo, QuantidadeBalanco = -endereco.Quantidade });
                item.Enderecos.Remove(endereco);
                PreencherGrade();
            }
            else
            {
                UtilitarioMensagens.MostrarMensagemErro(this, "Endereço não excluído! Erro: " + retorno.Mensagem);
            }
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
