/*
 * Read-only grid of GrupoResultados rows with four fixed columns. AutoGenerateColumns is off, so
 * only the columns built in the constructor appear, and every other property of GrupoResultados
 * stays hidden. Each column is bound through DataPropertyName to the property of the same name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;

namespace GalraRex.CIH_WinForms.Relatorios.DRE
{
    /// <summary>
    /// A synthetic group's members, one row each: description, credits, debits and balance.
    /// </summary>
    public class FormResultadosSinteticos : MetroFramework.Forms.MetroForm
    {
        private readonly DataGridView gridGrupos = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Name = "gridGrupos"
        };

        public FormResultadosSinteticos()
        {
            Width = 600;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            // One string serves as name, header and bound property, so renaming a GrupoResultados
            // property means changing it here. A string that matches no property leaves its column
            // blank.
            foreach (var coluna in new[] { "Descricao", "Creditos", "Debitos", "Saldo" })
                gridGrupos.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = coluna, HeaderText = coluna, Name = coluna });
            Controls.Add(gridGrupos);
        }

        public List<GrupoResultados> Grupos
        {
            // Gives null before any assignment or when the bound source is not a
            // List<GrupoResultados>.
            get => gridGrupos.DataSource as List<GrupoResultados>;
            set => gridGrupos.DataSource = value;
        }
    }
}
