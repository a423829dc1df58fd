/*
 * Shows the totals of a settlement or discount batch and collects what its closing needs. The
 * constructor writes the totals into one label and lays out six label and field rows, 30 pixels
 * apart, with Confirm and Cancel buttons below them. Confirmar checks that the bearer code names a
 * stored bearer and that a daily cash desk is open on the chosen date. Only then does it fill
 * BaixaDesconto and close the form. A caller reads BaixaDesconto after the dialog closes, and null
 * means the closing was abandoned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.DominioProblema.Financeiro;
using JalteTia.Utilitarios;
using MivoZa.Controle.Movimentações;
using MivoZa.DominioProblema.Movimentações;

namespace MivoZa.CIH_WinForms.Movimentações
{
    /// <summary>
    /// Closing of a settlement ("Baixa") or discount ("Desconto") of the returned titles: shows
    /// their totals and asks for the cash desk, its date, the bearer and the ledger accounts.
    /// BaixaDesconto stays null when the user gives up.
    /// </summary>
    public class FormFechamentoBaixaDesconto : MetroFramework.Forms.MetroForm
    {
        private ControladorFechamentoBaixaDesconto Controlador = new ControladorFechamentoBaixaDesconto();
        /// <summary>
        /// DropDownList allows only the two listed items, so the index is 0 or 1 once the
        /// constructor has selected 0.
        /// </summary>
        private ComboBox cboTipoCaixa = new ComboBox { Name = "cboTipoCaixa", DropDownStyle = ComboBoxStyle.DropDownList };
        private DateTimePicker dtpDataCaixa = new DateTimePicker { Name = "dtpDataCaixa", Format = DateTimePickerFormat.Short };
        private TextBox txtCodigoPortador = new TextBox { Name = "txtCodigoPortador" };
        private TextBox txtContaJurosMulta = new TextBox { Name = "txtContaJurosMulta" };
        private TextBox txtContaDescontos = new TextBox { Name = "txtContaDescontos" };
        private TextBox txtContaTaxas = new TextBox { Name = "txtContaTaxas" };

        /// <summary>
        /// Stays null on Cancel, on closing the window and on any failed check. It is set only at
        /// the end of Confirmar.
        /// </summary>
        public BaixaDescontoTitulos BaixaDesconto { get; private set; }

        public FormFechamentoBaixaDesconto(string tipo, TotaisBaixaDesconto totais)
        {
            Text = "Fechamento - " + tipo;
            ClientSize = new Size(460, 400);
            // Index 0 is Geral and index 1 is Diário. Confirmar maps index 1 to Diario and
            // everything else to Geral.
            cboTipoCaixa.Items.AddRange(new object[] { "Geral", "Diário" });
            cboTipoCaixa.SelectedIndex = 0;
            Controls.Add(new Label
            {
                Location = new Point(20, 65), Size = new Size(420, 60),
                Text = "Boletos: " + totais.QuantidadeBoletos + "   Juros/Multa: " + totais.TotalJurosMulta.ToString("n2") + "   Descontos: " + totais.TotalDescontos.ToString("n2")
                    + Environment.NewLine + "Taxas: " + totais.TotalTaxas.ToString("n2") + "   Total: " + totais.TotalGeral.ToString("n2")
            });
            // Six rows starting at 130 end with y = 310, so the buttons sit at 320, inside the
            // 400-pixel height.
            int y = 130;
            foreach (object[] linha in new object[][] { new object[] { "Caixa", cboTipoCaixa }, new object[] { "Data do caixa", dtpDataCaixa },
                new object[] { "Portador", txtCodigoPortador }, new object[] { "Conta juros/multa", txtContaJurosMulta },
                new object[] { "Conta descontos", txtContaDescontos }, new object[] { "Conta taxas bancárias", txtContaTaxas } })
            {
                Controls.Add(new Label { Text = (string)linha[0], Location = new Point(20, y + 3), AutoSize = true });
                ((Control)linha[1]).Location = new Point(180, y);
                ((Control)linha[1]).Width = 200;
                Controls.Add((Control)linha[1]);
                y += 30;
            }
            Button bConfirmar = new Button { Name = "bConfirmar", Text = "Confirmar", Location = new Point(180, y + 10), Size = new Size(95, 28) };
            Button bCancelar = new Button { Name = "bCancelar", Text = "Cancelar", Location = new Point(285, y + 10), Size = new Size(95, 28) };
            bConfirmar.Click += (s, e) => Confirmar();
            // Cancel closes without setting BaixaDesconto.
            bCancelar.Click += (s, e) => Close();
            Controls.Add(bConfirmar);
            Controls.Add(bCancelar);
        }

        private void Confirmar()
        {
            long codigo;
            // Text that is not a number never reaches the controller and counts as no bearer.
            Portador portador = long.TryParse(txtCodigoPortador.Text, out codigo) ? Controlador.ObterPortador(codigo) : null;
            // A returned bearer with code 0 is treated as not found, the same as null.
            if (portador == null || portador.Codigo == 0)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe um portador cadastrado!");
                return;
            }
            ETipoCaixa tipoCaixa = cboTipoCaixa.SelectedIndex == 1 ? ETipoCaixa.Diario : ETipoCaixa.Geral;
            // Only the daily cash desk is checked for being open. The date is passed as
            // year-month-day text with the time dropped. The general cash desk skips the check.
            if (tipoCaixa == ETipoCaixa.Diario && !Controlador.VerificarAberturaCaixa(dtpDataCaixa.Value.ToString("yyyy-MM-dd")))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "O caixa diário desta data não está aberto!");
                return;
            }
            BaixaDesconto = new BaixaDescontoTitulos
            {
                TipoCaixa = tipoCaixa, DataCaixa = dtpDataCaixa.Value.Date, CodigoPortador = portador.Codigo, NomePortador = portador.Nome,
                ContaJurosMulta = txtContaJurosMulta.Text.Trim(), ContaDescontos = txtContaDescontos.Text.Trim(), ContaTaxasBancarias = txtContaTaxas.Text.Trim()
            };
            // The form closes only after BaixaDesconto is set, so a caller that finds it non-null
            // has a fully checked closing.
            Close();
        }
    }
}
