/*
 * Lets the user edit an order item's quantity per size. Apresentar lists the sizes of the
 * product's grade, appends any size the item already has a quantity for but the grade lacks, fills
 * one grid row per size with its current quantity or 0, and shows the form modally. On OK it
 * replaces ItemPedido.Quantidades with new entries for positive quantities only. ItemPedido must
 * be set before Apresentar.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using JalteTia.Apresentacao.Win;

namespace GalraRex.CIH_WinForms.Logistica
{
    /// <summary>
    /// Quantities of an order item per size of its product's grade: one row per size; OK writes
    /// the typed quantities (sizes left at zero dropped) into the item's Quantidades.
    /// </summary>
    public class TelaQuantidadesGrade : FormBaseWin, ITelaQuantidadesGrade
    {
        private readonly DataGridView grdQuantidades = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        private readonly Button btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        /// <summary>
        /// Sizes in grid row order; the OK step maps row i back to _tamanhos[i], so both are filled
        /// together.
        /// </summary>
        private readonly List<ITamanho> _tamanhos = new List<ITamanho>();

        public TelaQuantidadesGrade()
        {
            Text = "Quantidades por tamanho";
            StartPosition = FormStartPosition.CenterParent;
            grdQuantidades.Columns.Add(new DataGridViewTextBoxColumn { Name = "Tamanho", HeaderText = "Tamanho", ReadOnly = true });
            grdQuantidades.Columns.Add(new DataGridViewTextBoxColumn { Name = "Quantidade", HeaderText = "Quantidade", ValueType = typeof(decimal) });
            Controls.Add(grdQuantidades);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        public IItemPedido ItemPedido { get; set; }

        public void Apresentar()
        {
            // A null Quantidades counts as empty, so every row starts at 0.
            IList<IQuantidadeItemPedido> quantidades = ItemPedido.Quantidades ?? new List<IQuantidadeItemPedido>();
            _tamanhos.Clear();
            if (ItemPedido.Produto?.Grade?.Tamanhos != null) _tamanhos.AddRange(ItemPedido.Produto.Grade.Tamanhos);
            // Matched by Codigo, so a size already listed is not added twice.
            foreach (IQuantidadeItemPedido quantidade in quantidades)
                if (quantidade.Tamanho != null && !_tamanhos.Any(t => t.Codigo == quantidade.Tamanho.Codigo)) _tamanhos.Add(quantidade.Tamanho);
            grdQuantidades.Rows.Clear();
            foreach (ITamanho tamanho in _tamanhos)
            {
                // If two quantities share a size, only the first is shown, and OK writes a single
                // entry for it.
                IQuantidadeItemPedido atual = quantidades.FirstOrDefault(q => q.Tamanho != null && q.Tamanho.Codigo == tamanho.Codigo);
                grdQuantidades.Rows.Add(tamanho.Descricao, atual != null ? atual.Quantidade : 0m);
            }
            // Any result other than OK leaves Quantidades as it was.
            if (ShowDialog() != DialogResult.OK) return;
            grdQuantidades.EndEdit();
            var novas = new List<IQuantidadeItemPedido>();
            for (int i = 0; i < _tamanhos.Count; i++)
            {
                decimal valor;
                // Empty, non-numeric, zero or negative cells drop the size; rows 3, 0 and empty
                // give one entry of 3.
                if (!decimal.TryParse(System.Convert.ToString(grdQuantidades.Rows[i].Cells["Quantidade"].Value), out valor) || valor <= 0) continue;
                IQuantidadeItemPedido quantidade = CriadorConceitosPedido.CrieQuantidadeItemPedido();
                quantidade.Tamanho = _tamanhos[i];
                quantidade.Quantidade = valor;
                quantidade.Item = ItemPedido;
                novas.Add(quantidade);
            }
            // Replaces the list as a whole; earlier entry objects are not reused.
            ItemPedido.Quantidades = novas;
        }
    }
}
