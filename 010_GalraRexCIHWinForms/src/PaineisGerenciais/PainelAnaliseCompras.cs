/*
 * Dialog listing a client's past purchases so they can be ordered again. The constructor asks the
 * controller for grid data using the client, month window and quantity arguments. It binds that
 * data to a grid with a check column and an editable quantity column. After the dialog closes,
 * ObtenhaSelecionados reads the checked rows. It returns one result per row with the product code
 * and the typed quantity as text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalraRex.Controle.Controladores.PaineisGerenciais;
using GalraRex.Controle.Interfaces.Controladores.PaineisGerenciais;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using JalteTia.Apresentacao.Win;

namespace GalraRex.CIH_WinForms.PaineisGerenciais
{
    /// <summary>
    /// A client's purchases in the month window: the user checks the products to buy again and
    /// types each one's quantity; ObtenhaSelecionados returns them.
    /// </summary>
    public class PainelAnaliseCompras : FormBaseWin
    {
        /// <summary>
        /// Used only in the constructor, to load the grid.
        /// </summary>
        private readonly IControladorPainelAnaliseComprasCliente _controlador = new ControladorPainelAnaliseComprasCliente();
        /// <summary>
        /// AutoGenerateColumns is off, so only the columns added in the constructor appear.
        /// </summary>
        private readonly DataGridView gridItens = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoGenerateColumns = false, Name = "gridItens",
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly Button btnConfirmar = new Button { Text = "Confirmar", Dock = DockStyle.Bottom, Name = "btnConfirmar", DialogResult = DialogResult.OK };

        public PainelAnaliseCompras(long cliente, long analiseComprasQtsMes, int quantidade)
        {
            Text = "Análise de compras do cliente";
            Width = 800;
            Height = 500;
            StartPosition = FormStartPosition.CenterScreen;
            // Unbound column: its value lives only in the grid cell, so it must be read through
            // Cells.
            gridItens.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Selecionado", HeaderText = "" });
            foreach (var coluna in new[] { "CodigoProduto", "NomeProduto", "DataUltimaCompra", "QuantidadeUltimaCompra", "QuantidadeCompras" })
                gridItens.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = coluna, HeaderText = coluna, Name = coluna, ReadOnly = true });
            // Also unbound, and editable, unlike the read-only data columns.
            gridItens.Columns.Add(new DataGridViewTextBoxColumn { Name = "Quantidade", HeaderText = "Quantidade" });
            // The columns exist before binding, so the bound ones attach by DataPropertyName.
            gridItens.DataSource = _controlador.ObtenhaDadosGradePainel(cliente, analiseComprasQtsMes, quantidade, true);
            Controls.Add(gridItens);
            Controls.Add(btnConfirmar);
            AcceptButton = btnConfirmar;
        }

        public IList<IResultadoAnaliseCompras> ObtenhaSelecionados()
        {
            // An unchecked cell may hold null or false. true.Equals matches only a boxed true, so
            // those rows are left out.
            return gridItens.Rows.Cast<DataGridViewRow>()
                .Where(linha => true.Equals(linha.Cells["Selecionado"].Value))
                .Select(linha => (IResultadoAnaliseCompras)new dtoResultadoAnaliseCompras
                {
                    // DataBoundItem is cast to dtoItemVendido, so the bound list must hold that
                    // type or the cast throws. A null quantity cell becomes an empty string.
                    CodigoProduto = ((dtoItemVendido)linha.DataBoundItem).CodigoProduto,
                    Quantidade = linha.Cells["Quantidade"].Value?.ToString() ?? ""
                })
                .ToList();
        }
    }
}
