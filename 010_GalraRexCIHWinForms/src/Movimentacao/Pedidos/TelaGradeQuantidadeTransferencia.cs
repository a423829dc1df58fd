/*
 * Modal dialog that splits an order item by size. Apresentar fills one grid row per size of
 * ItemPedido, showing its current quantity and 0 to transfer, then shows itself. On OK it reads
 * the typed amounts and rejects any amount above its row's quantity, warning through the transfer
 * screen. Otherwise it builds a new item from the origin's data that holds only the positive
 * amounts. ItemPedido and ControladorTransferencia must be set before Apresentar runs. The result
 * is stored in ItensPedidoTransferencia and passed to the controller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    /// <summary>
    /// Quantities to move from an origin order item, per size: OK builds the destination item
    /// (the origin item's product, colour, box and prices with the typed quantities, none above
    /// what the origin holds) and hands it to the transfer controller.
    /// </summary>
    public class TelaGradeQuantidadeTransferencia : Form, ITelaGradeQuantidadeTransferencia
    {
        /// <summary>
        /// Parent transfer screen, used only to show warnings.
        /// </summary>
        private readonly ITelaTransferenciaPedido _telaTransferencia;
        private readonly DataGridView grdQuantidades = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        private readonly Button btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public TelaGradeQuantidadeTransferencia(ITelaTransferenciaPedido telaTransferencia)
        {
            _telaTransferencia = telaTransferencia;
            Text = "Quantidades a transferir";
            StartPosition = FormStartPosition.CenterParent;
            grdQuantidades.Columns.Add(new DataGridViewTextBoxColumn { Name = "Tamanho", HeaderText = "Tamanho", ReadOnly = true });
            grdQuantidades.Columns.Add(new DataGridViewTextBoxColumn { Name = "Disponivel", HeaderText = "No pedido", ReadOnly = true });
            grdQuantidades.Columns.Add(new DataGridViewTextBoxColumn { Name = "Transferir", HeaderText = "Transferir" });
            Controls.Add(grdQuantidades);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        public IItemPedido ItemPedido { get; set; }
        /// <summary>
        /// Set only when at least one size gets a valid amount. Otherwise it keeps its earlier
        /// value.
        /// </summary>
        public IItemPedido ItensPedidoTransferencia { get; set; }
        public IControladorTelaTransferenciaPedido ControladorTransferencia { get; set; }

        public void Apresentar()
        {
            if (ItemPedido == null)
            {
                _telaTransferencia.MensagemDeAviso("Escolha um item do pedido de origem.");
                return;
            }
            // Null Quantidades is treated as empty, which gives an empty grid and nothing to
            // transfer.
            IList<IQuantidadeItemPedido> quantidades = ItemPedido.Quantidades ?? new List<IQuantidadeItemPedido>();
            grdQuantidades.Rows.Clear();
            foreach (IQuantidadeItemPedido quantidade in quantidades)
                grdQuantidades.Rows.Add(quantidade.Tamanho?.Descricao, quantidade.Quantidade, 0m);
            if (ShowDialog() != DialogResult.OK) return;
            // Commits any cell still being edited, so its typed value is the one read.
            grdQuantidades.EndEdit();

            IItemPedido destino = CriadorConceitosPedido.CrieItemPedido();
            destino.Produto = ItemPedido.Produto;
            destino.Cor = ItemPedido.Cor;
            destino.Caixa = ItemPedido.Caixa;
            destino.Situacao = ItemPedido.Situacao;
            destino.PrecoUnitarioVenda = ItemPedido.PrecoUnitarioVenda;
            destino.PrecoUnitarioCompra = ItemPedido.PrecoUnitarioCompra;
            destino.Quantidades = new List<IQuantidadeItemPedido>();
            for (int i = 0; i < quantidades.Count; i++)
            {
                decimal valor;
                // Blank, non-numeric, zero or negative cells are skipped. Both the conversion and
                // the parse use the current culture.
                if (!decimal.TryParse(System.Convert.ToString(grdQuantidades.Rows[i].Cells["Transferir"].Value), out valor) || valor <= 0) continue;
                // Example: a size holding 6 pairs with 8 typed stops the whole transfer. Nothing
                // is handed over, even if other rows were valid.
                if (valor > quantidades[i].Quantidade)
                {
                    _telaTransferencia.MensagemDeAviso("A quantidade a transferir passa da quantidade do pedido.");
                    return;
                }
                IQuantidadeItemPedido quantidade = CriadorConceitosPedido.CrieQuantidadeItemPedido();
                quantidade.Tamanho = quantidades[i].Tamanho;
                quantidade.Quantidade = valor;
                quantidade.Item = destino;
                destino.Quantidades.Add(quantidade);
            }
            // With no positive amount there is nothing to transfer, so the controller is not
            // called.
            if (destino.Quantidades.Count == 0) return;
            ItensPedidoTransferencia = destino;
            ControladorTransferencia.PreecheListaItensParaTransferencia(destino);
        }
    }
}
