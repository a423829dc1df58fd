using GalraRex.Controle.Controladores.Estoque;
using GalraRex.DominioProblema.Estoque;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;

namespace GalraRex.CIH_WinForms.Estoque
{
    /// <summary>
    /// Lists the log of a stock count: the problems found while it was closed, by product. A
    /// pending log is marked resolved here, so that it no longer blocks the closing.
    /// </summary>
    public partial class TelaBalancoLog : MetroForm
    {
        private readonly ControladorBalanco controlador = new ControladorBalanco();
        private readonly List<BalancoLog> logs;

        public TelaBalancoLog(List<BalancoLog> logs)
        {
            InitializeComponent();

            this.logs = logs;
            foreach (BalancoLog log in logs)
                gridLogs.Rows.Add(log.Identificador, log.CodigoProduto, log.Descricao, log.Status ? "Resolvido" : "Pendente");
        }

        private void bResolver_Click(object sender, EventArgs e)
        {
            if (gridLogs.CurrentRow == null)
                return;

            BalancoLog log = logs[gridLogs.CurrentRow.Index];
            log.Status = true;
            Retorno retorno = controlador.AlterarStatusLog(log);

            if (retorno.Status)
                gridLogs.CurrentRow.Cells[3].Value = "Resolvido";
            else
                UtilitarioMensagens.MostrarMensagemErro(this, "Log não alterado! Erro: " + retorno.Mensagem);
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
