/*
 * Read-only grid that shows one row per ResultadoPorPeriodo of the list it is given.
 * AutoGenerateColumns keeps its default, so the columns come from the row type's public
 * properties. The getter hands back the same list the setter bound.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;

namespace GalraRex.CIH_WinForms.Relatorios.DRE
{
    /// <summary>
    /// An analytic account's results, one row per period: credits, debits, balance and average.
    /// </summary>
    public class FormResultadoPorPeriodo : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// AllowUserToAddRows false hides the blank new-row line.
        /// </summary>
        private readonly DataGridView gridResultados = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Name = "gridResultados"
        };

        public FormResultadoPorPeriodo()
        {
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(gridResultados);
        }

        public List<ResultadoPorPeriodo> Resultados
        {
            // The as cast yields null when nothing was bound yet or the source is of another type.
            get => gridResultados.DataSource as List<ResultadoPorPeriodo>;
            set => gridResultados.DataSource = value;
        }
    }
}
