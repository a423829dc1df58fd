/*
 * Edits the lots of one counted item at one storage address and saves them once their quantities
 * add up to the counted quantity. Lots live in two lists. One is shown in the grid. The other
 * holds only the lots added or changed here, and only those are saved on confirm. A lot already
 * saved is deleted as soon as it is removed. On success the item takes the shown list and the form
 * closes.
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
using System.Linq;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Estoque
{
    /// <summary>
    /// Splits the counted quantity of an item among its lots. The lots' quantities must add up to
    /// the item's counted quantity before they are saved.
    /// </summary>
    public partial class TelaBalancoRastreabilidade : MetroForm
    {
        private readonly ControladorBalanco controlador = new ControladorBalanco();
        private readonly BalancoContagemItem item;
        private readonly List<IBalancoContagemItemRast> rastreabilidades;
        /// <summary>
        /// Lots to save on confirm, at most one per identifier, each the same object as its entry
        /// in the shown list.
        /// </summary>
        private readonly List<IBalancoContagemItemRast> alteradas = new List<IBalancoContagemItemRast>();
        private readonly double quantidadeBalanco;
        /// <summary>
        /// Address used to look up a new lot's current stock quantity, kept apart from the address
        /// code written on each lot.
        /// </summary>
        private readonly long enderecoEstoque;
        private readonly long codigoEndereco;
        /// <summary>
        /// Code picked in the lookup dialog, written on the next new lot and reset to 0 after each
        /// add.
        /// </summary>
        private long codigoRastreabilidade;

        public TelaBalancoRastreabilidade(BalancoContagemItem item, List<IBalancoContagemItemRast> rastreabilidades, double quantidadeBalanco, long enderecoEstoque, long codigoEndereco)
        {
            InitializeComponent();

            this.item = item;
            // A given list is kept, not copied, so adds and removes here also change the caller's
            // list even when the form is left with Sair.
            this.rastreabilidades = rastreabilidades ?? new List<IBalancoContagemItemRast>();
            this.quantidadeBalanco = quantidadeBalanco;
            this.enderecoEstoque = enderecoEstoque;
            this.codigoEndereco = codigoEndereco;
            txtProduto.Text = item.CodigoProduto + " - " + item.DescricaoProduto;
            txtQuantidadeBalanco.Text = quantidadeBalanco.ToString("N2");
            PreencherGrade();
        }

        private void PreencherGrade()
        {
            gridRastreabilidades.Rows.Clear();

            foreach (IBalancoContagemItemRast rastreabilidade in rastreabilidades)
                gridRastreabilidades.Rows.Add(rastreabilidade.Identificador, rastreabilidade.DescricaoRastreabilidade, rastreabilidade.QuantidadeBalanco.ToString("N2"));
        }

        private void txtIdentificador_KeyDown(object sender, KeyEventArgs e)
        {
            // The lookup opens only on Enter in an empty box. Text typed in the box is used as the
            // identifier when adding.
            if (e.KeyCode != Keys.Return || txtIdentificador.Text != "")
                return;

            FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.Rastreabilidade);
            tela.ShowDialog(this);
            codigoRastreabilidade = tela.CodigoSelecionado;
            txtIdentificador.Text = tela.DescricaoSelecionado ?? "";
            tela.Dispose();
        }

        /// <summary>
        /// A lot already counted for this item is taken up again, so its row is edited on saving.
        /// </summary>
        private void bAdicionar_Click(object sender, EventArgs e)
        {
            double quantidade;

            if (txtIdentificador.Text == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "A rastreabilidade deve ser informada!");
                return;
            }

            if (!double.TryParse(txtQuantidade.Text, out quantidade))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "A quantidade deve ser numérica!");
                return;
            }

            // A result with key 0 means the lot is not yet counted for this item. A new lot is
            // then built with the stock quantity it now has at this address.
            IBalancoContagemItemRast rastreabilidade = controlador.ObterRastreabilidadesContagem(item.Codigo, txtIdentificador.Text);
            if (rastreabilidade.Codigo == 0)
                rastreabilidade = new BalancoContagemItemRast() { ItemContagem = item.Codigo, CodigoRastreabilidade = codigoRastreabilidade, Identificador = txtIdentificador.Text,
                    QuantidadeAtual = controlador.ObterProdutoContagem(txtIdentificador.Text, enderecoEstoque).QuantidadeRastreabilidade };

            rastreabilidade.QuantidadeBalanco = quantidade;
            rastreabilidade.CodigoEndereco = codigoEndereco;
            // Removing by identifier before adding keeps one entry per lot in both lists.
            // Re-adding lot A at 6 over A at 4 leaves a single A at 6, now in the last row.
            rastreabilidades.RemoveAll(r => r.Identificador == rastreabilidade.Identificador);
            rastreabilidades.Add(rastreabilidade);
            alteradas.RemoveAll(r => r.Identificador == rastreabilidade.Identificador);
            alteradas.Add(rastreabilidade);

            txtIdentificador.Text = "";
            txtQuantidade.Text = "";
            codigoRastreabilidade = 0;
            PreencherGrade();
        }

        private void bRemover_Click(object sender, EventArgs e)
        {
            if (gridRastreabilidades.CurrentRow == null)
                return;

            IBalancoContagemItemRast rastreabilidade = rastreabilidades[gridRastreabilidades.CurrentRow.Index];

            // A saved lot is deleted now, before confirm. An unsaved one only leaves the two
            // lists.
            if (rastreabilidade.Codigo > 0)
                controlador.DeletarRastreabilidade(rastreabilidade);

            rastreabilidades.Remove(rastreabilidade);
            alteradas.Remove(rastreabilidade);
            PreencherGrade();
        }

        private void bConfirmar_Click(object sender, EventArgs e)
        {
            // The sum is compared exactly. With 10 counted, lots of 4 and 6 pass, while lots of 4
            // and 5 stop here with nothing saved.
            if (rastreabilidades.Sum(r => r.QuantidadeBalanco) != quantidadeBalanco)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "A soma das rastreabilidades deve ser igual à quantidade contada!");
                return;
            }

            // Only the lots added or changed here are saved. The mapper moves the item's count by
            // each saved lot's difference, so a lot new to the item is created empty and then
            // saved with its count: the item stays the sum of its lots.
            Retorno retorno = new Retorno(true);
            // Starting from success lets a confirm with no changes close the form. The loop stops
            // at the first failed save, and lots saved before it stay saved.
            foreach (IBalancoContagemItemRast alterada in alteradas)
            {
                if (alterada.Codigo == 0)
                {
                    double contada = alterada.QuantidadeBalanco;
                    alterada.QuantidadeBalanco = 0;
                    controlador.SalvarRastreabilidade(new List<IBalancoContagemItemRast> { alterada });
                    // For example, a new lot counted at 6 is saved at 0, then at 6.
                    alterada.QuantidadeBalanco = contada;
                }
                retorno = controlador.SalvarRastreabilidade(new List<IBalancoContagemItemRast> { alterada });
                if (!retorno.Status)
                    break;
            }

            if (retorno.Status)
            {
                // Reached only when every save succeeded.
                item.Rastreabilidades = rastreabilidades;
                Close();
            }
            else
            {
                UtilitarioMensagens.MostrarMensagemErro(this, "Rastreabilidades não salvas! Erro: " + retorno.Mensagem);
            }
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
