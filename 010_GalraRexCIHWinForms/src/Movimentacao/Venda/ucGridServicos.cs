using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.CIH_WinForms.Movimentacao.Venda
{
    /// <summary>
    /// The services of a service sale, one row per service code. Quantity and discount are edited
    /// in the grid; each row's total is quantity times unit value less discount, and every change
    /// raises ValorTotalAlterado.
    /// </summary>
    public class ucGridServicos : UserControl
    {
        private readonly DataGridView grdServicos = new DataGridView();
        private readonly BindingList<IServicoGrade> _itens = new BindingList<IServicoGrade>();

        public event EventHandler ValorTotalAlterado;

        public ucGridServicos()
        {
            grdServicos.Dock = DockStyle.Fill;
            grdServicos.AllowUserToAddRows = false;
            grdServicos.AllowUserToDeleteRows = false;
            grdServicos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdServicos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdServicos.DataSource = _itens;
            grdServicos.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn coluna in grdServicos.Columns)
                    coluna.ReadOnly = coluna.DataPropertyName != "Quantidade" && coluna.DataPropertyName != "Desconto";
            };
            grdServicos.CellEndEdit += (s, e) => Recalcule(_itens[e.RowIndex]);
            Controls.Add(grdServicos);
            Size = new Size(771, 160);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IControladorTelaServico ControladorTelaServico { get; set; }

        public double ValorTotal { get; set; }

        public double QuantidadeTotal { get; set; }

        /// <summary>The services on the grid, by code.</summary>
        public IDictionary<string, IServicoGrade> ServicosLancados
        {
            get { return _itens.ToDictionary(i => i.Codigo); }
        }

        /// <summary>Looks the code up through the controller and adds the service it finds.</summary>
        public void AdicioneItemNaGrid(string codigo)
        {
            AdicioneItemNaGrid(ControladorTelaServico.ObtenhaItemGrid(codigo));
        }

        /// <summary>
        /// Adds the service; one already on the grid gets its quantity increased instead.
        /// </summary>
        public void AdicioneItemNaGrid(IServicoGrade servico)
        {
            if (servico == null) return;
            IServicoGrade existente = _itens.FirstOrDefault(i => i.Codigo == servico.Codigo);
            if (existente == null)
                _itens.Add(servico);
            else
                existente.Quantidade += servico.Quantidade;
            Recalcule(existente ?? servico);
        }

        public void RemoverItemSelecionado()
        {
            if (grdServicos.CurrentRow == null) return;
            _itens.RemoveAt(grdServicos.CurrentRow.Index);
            AtualizeTotais();
        }

        public void Limpar()
        {
            _itens.Clear();
            AtualizeTotais();
        }

        private void Recalcule(IServicoGrade item)
        {
            item.ValorTotal = (decimal)item.Quantidade * item.ValorUnitario - item.Desconto;
            _itens.ResetBindings();
            AtualizeTotais();
        }

        private void AtualizeTotais()
        {
            ValorTotal = (double)_itens.Sum(i => i.ValorTotal);
            QuantidadeTotal = _itens.Sum(i => i.Quantidade);
            ValorTotalAlterado?.Invoke(this, EventArgs.Empty);
        }
    }
}
