/*
 * Sets up the billing register screens that have no designer file, and sends their search to the
 * billing lookup. MontarTela places the read-only code box and the caller's label and field pairs
 * one row at a time, using the shared y value that AdicionarLinha moves down. It then adds the
 * eight-button bar through Botao and stores the buttons and F-key labels in the base class fields.
 * Pesquisar opens the lookup for the screen's TipoCadastro and loads the chosen code with
 * PreencherTela.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.CIH_WinForms.Cadastros;
using MivoZa.CIH_WinForms.Consultas;

namespace MivoZa.CIH_WinForms.Cadastros
{
    /// <summary>
    /// Base of the billing registers: GalraRex's register screen, whose search opens the billing
    /// lookup. MontarTela lays out the registers that have no designer file.
    /// </summary>
    public class FormCadastroCobranca : FormCadastro
    {
        /// <summary>
        /// Declared with new, so it hides the base search rather than overriding it. Inside this
        /// class the name Pesquisar resolves here, so the F1 button that MontarTela wires opens the
        /// billing lookup.
        /// </summary>
        protected new void Pesquisar(object sender, EventArgs e)
        {
            FormConsultaCadastrosCobranca consulta = new FormConsultaCadastrosCobranca(TipoCadastro);
            consulta.ShowDialog(this);
            // A code of zero or less means the lookup closed without a choice, so the screen is
            // left as it was.
            if (consulta.CodigoSelecionado > 0)
                PreencherTela(consulta.CodigoSelecionado.ToString());
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its code has been read.
            consulta.Dispose();
        }

        /// <summary>
        /// The code box, then one row per label and field, then the button bar with its shortcut
        /// labels (F1 to F8), each button doing what its key does.
        /// </summary>
        protected void MontarTela(string titulo, params object[] rotulosECampos)
        {
            Text = titulo;
            // KeyPreview makes the form receive key presses before the focused field does, so
            // FormKeyPress sees the F keys wherever the focus is.
            KeyPreview = true;
            KeyDown += FormKeyPress;
            // Rows start at y = 70, and each AdicionarLinha call moves y down 30.
            int y = 70;
            txtCodigo = new TextBox { Name = "txtCodigo", ReadOnly = true };
            AdicionarLinha("Código", txtCodigo, ref y);
            // The arguments are read in pairs: a string label, then a Control. An odd count runs
            // past the array end, and a wrong type fails the cast. With two pairs the rows sit at
            // 70, 100 and 130, and y ends at 160.
            for (int i = 0; i < rotulosECampos.Length; i += 2)
                AdicionarLinha((string)rotulosECampos[i], (Control)rotulosECampos[i + 1], ref y);
            // The 10-pixel gap puts the button bar at y = 170 in the two-pair example.
            y += 10;
            bPesquisar = Botao("bPesquisar", "Pesquisar", "F1", Pesquisar, 0, y, out Label f1);
            bInserir = Botao("bInserir", "Inserir", "F2", Inserir, 1, y, out Label f2);
            bAlterar = Botao("bAlterar", "Alterar", "F3", Alterar, 2, y, out Label f3);
            bExcluir = Botao("bExcluir", "Excluir", "F4", Excluir, 3, y, out Label f4);
            bCancelar = Botao("bCancelar", "Cancelar", "F5", Cancelar, 4, y, out Label f5);
            bSalvar = Botao("bSalvar", "Salvar", "F6", Salvar, 5, y, out Label f6);
            bImprimir = Botao("bImprimir", "Imprimir", "F7", (s, e) => Imprimir(), 6, y, out Label f7);
            bSair = Botao("bSair", "Sair", "F8", Sair, 7, y, out Label f8);
            // The labels come back through out parameters and are copied into the base fields,
            // presumably the ones the base screen uses for the shortcut hints.
            lblF1 = f1; lblF2 = f2; lblF3 = f3; lblF4 = f4; lblF5 = f5; lblF6 = f6; lblF7 = f7; lblF8 = f8;
            // Print and its F7 label are built so the bar keeps eight slots, then hidden. The F7
            // slot stays empty in the layout.
            bImprimir.Visible = lblF7.Visible = false;
            // The width fits eight 90-pixel slots plus margin, which is 750. The height is the
            // button row plus 70, so 240 in the two-pair example.
            ClientSize = new Size(8 * 90 + 30, y + 70);
        }

        private void AdicionarLinha(string rotulo, Control campo, ref int y)
        {
            // The label sits 3 pixels lower than its field so its text lines up with the field's
            // text.
            Controls.Add(new Label { Text = rotulo, Location = new Point(20, y + 3), AutoSize = true });
            campo.Location = new Point(170, y);
            // Fields narrower than 150 are widened to 300. A TextBox left at its default width of
            // 100 therefore becomes 300, while wider fields keep their own width.
            if (campo.Width < 150)
                campo.Width = 300;
            Controls.Add(campo);
            y += 30;
        }

        private Button Botao(string nome, string texto, string tecla, EventHandler clique, int posicao, int y, out Label rotulo)
        {
            // Slots are 90 pixels apart and buttons are 85 wide, which leaves a 5-pixel gap. Slot
            // 7 starts at x = 650 and ends at 735, inside the 750-pixel width.
            Button botao = new Button { Name = nome, Text = texto, Location = new Point(20 + posicao * 90, y), Size = new Size(85, 28) };
            botao.Click += clique;
            // The key label starts 30 pixels into its button and 32 pixels below the button's top,
            // which is 4 pixels under its bottom edge.
            rotulo = new Label { Text = tecla, Location = new Point(50 + posicao * 90, y + 32), AutoSize = true };
            Controls.Add(botao);
            Controls.Add(rotulo);
            return botao;
        }
    }
}
