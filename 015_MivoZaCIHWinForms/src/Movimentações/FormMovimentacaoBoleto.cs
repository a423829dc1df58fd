/*
 * Holds the shared layout and selection logic for the slip screens. A subclass calls MontarTela
 * once with its title, date label, setting lookup and column headers, then adds its buttons with
 * AdicionarBotao. These go into a left-to-right panel in the order they are added.
 * BuscarConfiguracao turns the typed code into Configuracao through the lookup given to
 * MontarTela, and both the Enter key and the lookup dialog go through it. Rows added with
 * AdicionarLinha get an unchecked box and keep their record in Tag. Selecionados reads the checked
 * ones back, and Informar reports a job's Retorno.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalraRex.DominioProblema.Consultas;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using MivoZa.CIH_WinForms.Consultas;
using MivoZa.DominioProblema.Entidades;

namespace MivoZa.CIH_WinForms.Movimentações
{
    /// <summary>
    /// Layout of the slip screens without a designer file: the slip setting (code, Enter or the
    /// lookup fills its description), a date range, a grid whose first column marks the rows to
    /// work on (each row keeps its record in Tag) and a row of buttons.
    /// </summary>
    public class FormMovimentacaoBoleto : MetroFramework.Forms.MetroForm
    {
        protected TextBox txtCodigoConfiguracao = new TextBox { Name = "txtCodigoConfiguracao", Width = 80 };
        protected TextBox txtDescricaoConfiguracao = new TextBox { Name = "txtDescricaoConfiguracao", Width = 300, ReadOnly = true };
        protected DateTimePicker dtpDataInicial = new DateTimePicker { Name = "dtpDataInicial", Format = DateTimePickerFormat.Short, Width = 110 };
        protected DateTimePicker dtpDataFinal = new DateTimePicker { Name = "dtpDataFinal", Format = DateTimePickerFormat.Short, Width = 110 };
        protected DataGridView gridBoletos = new DataGridView { Name = "gridBoletos", AllowUserToAddRows = false, RowHeadersVisible = false };
        /// <summary>
        /// Set only by BuscarConfiguracao, and null after any failed lookup.
        /// </summary>
        protected ConfiguracaoBoleto Configuracao;
        /// <summary>
        /// Given by MontarTela, so MontarTela must run before BuscarConfiguracao is called.
        /// </summary>
        private Func<long, ConfiguracaoBoleto> ObterConfiguracao;
        private FlowLayoutPanel painelBotoes = new FlowLayoutPanel { Height = 36 };

        protected void MontarTela(string titulo, string rotuloData, Func<long, ConfiguracaoBoleto> obterConfiguracao, params string[] colunas)
        {
            Text = titulo;
            ObterConfiguracao = obterConfiguracao;
            ClientSize = new Size(820, 520);
            Controls.Add(new Label { Text = "Configuração", Location = new Point(20, 68), AutoSize = true });
            txtCodigoConfiguracao.Location = new Point(120, 65);
            txtDescricaoConfiguracao.Location = new Point(210, 65);
            Button bConfiguracao = new Button { Name = "bBuscarConfiguracao", Text = "...", Location = new Point(515, 64), Size = new Size(30, 23) };
            bConfiguracao.Click += (s, e) => PesquisarConfiguracao();
            txtCodigoConfiguracao.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) BuscarConfiguracao(); };
            Controls.Add(new Label { Text = rotuloData, Location = new Point(20, 100), AutoSize = true });
            dtpDataInicial.Location = new Point(120, 97);
            dtpDataFinal.Location = new Point(240, 97);
            // By default the range runs from one month before today to two months after it.
            dtpDataInicial.Value = DateTime.Today.AddMonths(-1);
            dtpDataFinal.Value = DateTime.Today.AddMonths(2);
            gridBoletos.Location = new Point(20, 130);
            gridBoletos.Size = new Size(780, 330);
            // The checkbox column must stay at index 0, because AdicionarLinha fills it and
            // Selecionados reads it by position.
            gridBoletos.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colSelecionado", HeaderText = "", Width = 30 });
            foreach (string coluna in colunas)
                gridBoletos.Columns.Add("col" + gridBoletos.Columns.Count, coluna);
            painelBotoes.Location = new Point(20, 470);
            painelBotoes.Width = 780;
            Controls.AddRange(new Control[] { txtCodigoConfiguracao, txtDescricaoConfiguracao, bConfiguracao, dtpDataInicial, dtpDataFinal, gridBoletos, painelBotoes });
        }

        protected void AdicionarBotao(string nome, string texto, Action acao)
        {
            Button botao = new Button { Name = nome, Text = texto, Size = new Size(120, 28) };
            botao.Click += (s, e) => acao();
            painelBotoes.Controls.Add(botao);
        }

        private void PesquisarConfiguracao()
        {
            FormConsultaCadastrosCobranca consulta = new FormConsultaCadastrosCobranca(ETipoCadastro.ConfiguracaoBoleto);
            consulta.ShowDialog(this);
            // A code of zero or less means the dialog closed without a choice, and the typed code
            // is kept.
            if (consulta.CodigoSelecionado > 0)
            {
                txtCodigoConfiguracao.Text = consulta.CodigoSelecionado.ToString();
                BuscarConfiguracao();
            }
            // Forms shown with ShowDialog are not disposed on close, so it is disposed here.
            consulta.Dispose();
        }

        /// <summary>
        /// Reads the slip setting whose code is typed; an unknown or missing code is reported and
        /// leaves no setting chosen.
        /// </summary>
        protected bool BuscarConfiguracao()
        {
            long codigo;
            // Text that is not a number skips the lookup and leaves Configuracao null.
            Configuracao = long.TryParse(txtCodigoConfiguracao.Text, out codigo) ? ObterConfiguracao(codigo) : null;
            if (Configuracao != null && Configuracao.Codigo == 0)
                Configuracao = null;
            txtDescricaoConfiguracao.Text = Configuracao == null ? "" : Configuracao.Descricao;
            if (Configuracao == null)
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe uma configuração de boleto cadastrada!");
            return Configuracao != null;
        }

        protected void AdicionarLinha(object registro, params object[] valores)
        {
            // False is put in front of the values for the checkbox cell. The values must follow
            // the column order given to MontarTela. Rows.Add returns the index of the new row.
            int indice = gridBoletos.Rows.Add(new object[] { false }.Concat(valores).ToArray());
            gridBoletos.Rows[indice].Tag = registro;
        }

        protected List<T> Selecionados<T>()
        {
            // A checkbox click stays pending while its cell is being edited. EndEdit commits it,
            // so the box ticked last is counted.
            gridBoletos.EndEdit();
            // A null cell converts to false, so unchecked rows are skipped. The cast of Tag must
            // match the record type the screen stored in its rows.
            return gridBoletos.Rows.Cast<DataGridViewRow>().Where(l => Convert.ToBoolean(l.Cells[0].Value)).Select(l => (T)l.Tag).ToList();
        }

        /// <summary>
        /// Shows the outcome of a job: the success text, or the failure's message.
        /// </summary>
        protected void Informar(Retorno retorno, string sucesso)
        {
            if (retorno.Status)
                UtilitarioMensagens.MostrarMensagemInformativa(this, sucesso);
            else
                UtilitarioMensagens.MostrarMensagemErro(this, retorno.Mensagem);
        }
    }
}
