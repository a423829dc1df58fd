using GalraRex.DominioProblema.Estoque;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;

namespace GalraRex.CIH_WinForms.Estoque
{
    /// <summary>
    /// Lists the log of a stock count: the problems found while it was closed, by product.
    /// </summary>
    public partial class TelaBalancoLog : MetroForm
    {
        public TelaBalancoLog(List<BalancoLog> logs)
        {
            InitializeComponent();

            foreach (BalancoLog log in logs)
                gridLogs.Rows.Add(log.Identificador, log.CodigoProduto, log.Descricao, log.Status ? "Resolvido" : "Pendente");
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
