/*
 * Modal picker that lists the suppliers it is given and remembers the one chosen. The caller sets
 * Fornecedores, then calls Apresentar, which blocks in ShowDialog, then reads ObtemSelecao. The OK
 * button, Enter (through AcceptButton) or a double click on the list close the dialog with OK, and
 * the list's selected item is stored. Any other way of closing stores null, and the stored choice
 * stays readable after the form has closed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.CIH_WinForms.Papel
{
    /// <summary>
    /// Supplier picker of the order reports: lists the suppliers it is given; OK (or a double
    /// click) keeps the chosen one, closing without it leaves no choice.
    /// </summary>
    public class TelaSelecaoFornecedor : Form, ITelaSelecaoFornecedor
    {
        /// <summary>
        /// DisplayMember shows each item's RazaoSocial, while the items themselves stay IFornecedor
        /// objects, so SelectedItem hands back the supplier.
        /// </summary>
        private readonly ListBox lstFornecedores = new ListBox { Dock = DockStyle.Fill, DisplayMember = "RazaoSocial" };
        private readonly Button btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        private IFornecedor _selecao;

        public TelaSelecaoFornecedor()
        {
            Text = "Seleção de fornecedor";
            StartPosition = FormStartPosition.CenterParent;
            // The Fill list goes in before the Bottom button, so the button takes its strip first
            // and the list fills the rest.
            Controls.Add(lstFornecedores);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            // Setting DialogResult closes a modal form, so a double click acts as OK; with no item
            // selected the stored choice is still null.
            lstFornecedores.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
        }

        public IList<IFornecedor> Fornecedores
        {
            set
            {
                // Clearing first makes a second assignment replace the list rather than append to
                // it.
                lstFornecedores.Items.Clear();
                foreach (IFornecedor fornecedor in value) lstFornecedores.Items.Add(fornecedor);
            }
        }

        public void Apresentar()
        {
            _selecao = ShowDialog() == DialogResult.OK ? lstFornecedores.SelectedItem as IFornecedor : null;
        }

        public IFornecedor ObtemSelecao()
        {
            return _selecao;
        }
    }
}
