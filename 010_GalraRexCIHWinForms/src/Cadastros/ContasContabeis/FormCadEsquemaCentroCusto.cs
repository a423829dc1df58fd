/*
 * Lets the user build a list of cost centres, each with a proportion, inside a dialog. The list
 * passed in is changed directly and shown in a grid. Pressing Enter in the code box looks up a
 * cost centre. An empty code first opens the general lookup screen. Adding requires a successful
 * lookup and a positive proportion. Every change redraws the whole grid from the list.
 */
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.Controle.Controladores.Cadastros.ContasContabeis;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Consultas;
using JalteTia.Utilitarios;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Cadastros.ContasContabeis
{
    /// <summary>
    /// Splits a ledger account among cost centres. The list handed in is edited in place, so the
    /// account screen that owns it saves the scheme with the account.
    /// </summary>
    public partial class FormCadEsquemaCentroCusto : MetroForm
    {
        /// <summary>
        /// This is the caller's own list object. Grid row i shows Esquema[i], and Remover depends
        /// on that.
        /// </summary>
        private readonly List<EsquemaCentrosCusto> Esquema;
        private readonly ControladorContaContabil Controlador = new ControladorContaContabil();

        public FormCadEsquemaCentroCusto(List<EsquemaCentrosCusto> esquema)
        {
            InitializeComponent();

            Esquema = esquema;
            PreencherGrade();
        }

        private void PreencherGrade()
        {
            // Rebuilding from scratch keeps the rows in the same order as the list, one row per
            // item.
            gridEsquema.Rows.Clear();

            foreach (EsquemaCentrosCusto item in Esquema)
            {
                // Proportions are shown with two decimals, so 25 appears as 25.00 under an English
                // culture.
                gridEsquema.Rows.Add(item.CentroCusto.Codigo, item.CentroCusto.Nome, item.Proporcao.ToString("N2"));
            }
        }

        private void BuscarCentroCusto()
        {
            if (txtCodigoCentroCusto.Text == "")
            {
                FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.CentroCusto);
                tela.ShowDialog(this);

                // A zero from the lookup means nothing was picked, so the code box stays empty.
                if (tela.CodigoSelecionado != 0)
                    txtCodigoCentroCusto.Text = tela.CodigoSelecionado.ToString();

                tela.Dispose();
            }

            // Non-numeric text gives null without calling the controller, so long.Parse only runs
            // on numeric text.
            CentroCusto centro = UtilitarioNumerico.IsNumeric(txtCodigoCentroCusto.Text)
                ? Controlador.ObterCentroCusto(long.Parse(txtCodigoCentroCusto.Text))
                : null;

            txtNomeCentroCusto.Text = centro != null ? centro.Nome : "";

            // An empty code, such as after a cancelled lookup, just clears the name. Only a code
            // that was entered but not found raises the alert.
            if (centro == null && txtCodigoCentroCusto.Text != "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                txtCodigoCentroCusto.Text = "";
            }
        }

        private void Adicionar()
        {
            double proporcao;

            // Only a successful lookup fills the name box, so a filled name shows the code
            // resolved.
            if (txtNomeCentroCusto.Text == "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "O centro de custo deve ser informado!");
                return;
            }

            // Zero and negative values are rejected, as is any text that does not parse as a
            // number.
            if (!double.TryParse(txtProporcao.Text, out proporcao) || proporcao <= 0)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "A proporção deve ser numérica e maior que zero!");
                return;
            }

            EsquemaCentrosCusto item = new EsquemaCentrosCusto();
            // The centre is fetched again from the code text instead of reusing the lookup's
            // result.
            item.CentroCusto = Controlador.ObterCentroCusto(long.Parse(txtCodigoCentroCusto.Text));
            item.Proporcao = proporcao;
            Esquema.Add(item);

            txtCodigoCentroCusto.Text = "";
            txtNomeCentroCusto.Text = "";
            txtProporcao.Text = "";
            PreencherGrade();
            txtCodigoCentroCusto.Focus();
        }

        private void Remover()
        {
            if (gridEsquema.CurrentRow != null)
            {
                // The row index is used as the list index, because PreencherGrade adds rows in
                // list order.
                Esquema.RemoveAt(gridEsquema.CurrentRow.Index);
                PreencherGrade();
            }
        }

        private void txtCodigoCentroCusto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BuscarCentroCusto();
        }

        private void bAdicionar_Click(object sender, EventArgs e)
        {
            Adicionar();
        }

        private void bRemover_Click(object sender, EventArgs e)
        {
            Remover();
        }

        private void bConfirmar_Click(object sender, EventArgs e)
        {
            // The chosen centres are already in the caller's list at this point; this only reports
            // OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
