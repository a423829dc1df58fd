/*
 * Event handlers for the FormMDFe window, wired to its grid, list boxes, combo boxes and buttons.
 * Most handlers change controls directly. List boxes gain items from buttons, lose the selected
 * item on Delete, and are cleared or reordered through UpItemListBox and DownItemListBox. In the
 * CIOT fields, Enter moves focus from number to document type to CPF/CNPJ to the insert button.
 * The insert handler then checks the text and passes the parsed values to PreencherDadosCIOT.
 * Printing builds an MDFe from the form with PreencherDominioProblema before handing it to
 * VisualizarDamdfe.
 */
using System;
using System.Windows.Forms;

using MetroFramework.Forms;
using JalteTia.Utilitarios;
using Newtonsoft.Json;
using System.Net.Http;
using GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal;

namespace GalraRex.CIH_WinForms.Movimentacao.ManifestoDocumentoFiscal
{
    public partial class FormMDFe : MetroForm
    {
        private void gridNotasFiscaisEletronica_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // UserDeletedRow fires after the grid has already removed the row, so the
            // recalculation sees only the rows that remain.
            CalculaTotalizador();
        }

        private void bImprimir_Click(object sender, EventArgs e)
        {
            // The MDFe is rebuilt from the current field values on each click, so the preview
            // shows whatever is on screen at that moment.
            MDFe mDFe = PreencherDominioProblema();
            VisualizarDamdfe(mDFe);
        }

        private void bInserirPercurso_Click(object sender, EventArgs e)
        {
            lstUFPercurso.Items.Add(cboUFPercurso.Text);
            // The combo text is added as typed, with no duplicate check, so the same UF can appear
            // more than once. The combo then resets to "AC" for the next entry.
            cboUFPercurso.Text = "AC";
        }

        private void lstUFPercurso_KeyDown(object sender, KeyEventArgs e)
        {
            // The SelectedIndex check skips the removal when nothing is selected (index -1), where
            // RemoveAt would throw.
            if (e.KeyCode == Keys.Delete && lstUFPercurso.SelectedIndex >= 0)
            {
                lstUFPercurso.Items.RemoveAt(lstUFPercurso.SelectedIndex);
            }
        }

        private void bLimparPercurso_Click(object sender, EventArgs e)
        {
            lstUFPercurso.Items.Clear();
        }

        private void gridNotasFiscaisEletronica_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a double-click on column index 5 opens the city lookup. It passes true, while
            // the load-municipality button passes false.
            if (e.ColumnIndex == 5)
                AbrirTelaConsultaCidade(true);
        }

        private void bLimparMunicipioCarregamento_Click(object sender, EventArgs e)
        {
            lstMunicipioCarregamento.Items.Clear();
        }

        private void lstMunicipioCarregamento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && lstMunicipioCarregamento.SelectedIndex >= 0)
            {
                lstMunicipioCarregamento.Items.RemoveAt(lstMunicipioCarregamento.SelectedIndex);
            }
        }

        private void bUPMunicipioCarregamento_Click(object sender, EventArgs e)
        {
            UpItemListBox(lstMunicipioCarregamento);
        }

        private void bDownMunicipioCarregamento_Click(object sender, EventArgs e)
        {
            DownItemListBox(lstMunicipioCarregamento);
        }

        private void bAdicionarMunicipioCArregamento_Click(object sender, EventArgs e)
        {
            AbrirTelaConsultaCidade(false);
        }

        private void bInserirCIOT_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNumeroCIOT.Text))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe número do CIOT!");
                return;
            }

            if (string.IsNullOrEmpty(txtCPFouCNPJResponsavelCIOT.Text))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Informe CPF ou CNPJ do responsável pela geração do CIOT!");
                return;
            }

            // The length is measured before RemoverCaractersMascara runs, so any mask characters
            // count toward the 11 or 14 minimum.
            if (cboDocumentoResponsavelCIOT.Text == "CPF" && txtCPFouCNPJResponsavelCIOT.Text.Length < 11)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "CPF inválido ou não preenchido corretamente!");
                return;
            }

            if (cboDocumentoResponsavelCIOT.Text == "CNPJ" && txtCPFouCNPJResponsavelCIOT.Text.Length < 14)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "CNPJ inválido ou não preenchido corretamente!");
                return;
            }

            string cpfCnpj = RemoverCaractersMascara(txtCPFouCNPJResponsavelCIOT.Text);

            // The key filter only blocks typed non-digits, so pasted text or a number beyond the
            // long range is rejected here.
            long numeroCIOT;
            if (!long.TryParse(txtNumeroCIOT.Text, out numeroCIOT))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Número do CIOT inválido!");
                return;
            }

            // The inputs are cleared only when every check above has passed, so a rejected entry
            // stays on screen for correction.
            PreencherDadosCIOT(0, numeroCIOT, cpfCnpj);

            txtNumeroCIOT.Text = "";
            txtCPFouCNPJResponsavelCIOT.Text = "";
        }

        private void txtNumeroCIOT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Non-digit printable characters are swallowed. Control keys such as Backspace and
            // Enter still pass, so the Enter check below can move focus.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;

            if (e.KeyChar == (char)Keys.Enter)
                cboDocumentoResponsavelCIOT.Focus();
        }

        private void cboDocumentoResponsavelCIOT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtCPFouCNPJResponsavelCIOT.Focus();
        }

        private void txtCPFouCNPJResponsavelCIOT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                bInserirCIOT.Focus();
        }

        private void txtCodigoVeiculo_TextChanged(object sender, EventArgs e)
        {

        }

        private void cboUFFim_SelectionChangeCommitted(object sender, EventArgs e)
        {

        }

        private void cboUFFim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parses the vehicle code on every index change; an empty or non-numeric code
            // skips the check, including when SelectedIndex is reset below.
            long codigoVeiculo;
            if (long.TryParse(txtCodigoVeiculo.Text, out codigoVeiculo) && VeiculoEmTransito(codigoVeiculo, cboUFFim.Text))
            {
                // Setting index 0 raises this handler again, which re-checks the first item. If
                // the index is already 0, no further event fires.
                cboUFFim.SelectedIndex = 0;
            }
        }

        private bool ValidaUfNf(string ufNfe)
        {
            // Returns true at the first counted row whose column-6 value differs from ufNfe.
            // Returns false if no row differs or the grid is empty. A row counts when column 0
            // holds a positive long or column 9 holds a non-empty string, and the casts require
            // those cell types.
            for (int i = 0; i < gridNotasFiscaisEletronica.Rows.Count; i++)
            {
                if ((long)gridNotasFiscaisEletronica.Rows[i].Cells[0].Value > 0 || !string.IsNullOrEmpty((string)gridNotasFiscaisEletronica.Rows[i].Cells[9].Value))
                {
                    if (ufNfe != (string)gridNotasFiscaisEletronica.Rows[i].Cells[6].Value)
                        return true;
                }
            }

            return false;
        }

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not from a
            // finalizer. The base form then always releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
