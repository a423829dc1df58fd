/*
 * Test form that fills its grid with purchase rows from a panel-analysis controller when it is
 * constructed. Its first button opens a purchase-analysis panel and lists the selected items in
 * the text box.
 */
using System;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO;

namespace GalraRex.CIH_WinForms.PaineisGerenciais
{
    public partial class Teste : Form
    {
        private GalraRex.Controle.Interfaces.Controladores.PaineisGerenciais.IControladorPainelAnaliseComprasCliente contolador = new GalraRex.Controle.Controladores.PaineisGerenciais.ControladorPainelAnaliseComprasCliente();

        public Teste()
        {
            InitializeComponent();
            // Replaces the designer's type-only DataSource with the controller's rows for the
            // arguments 929, 0, 0 and false. The grid columns bind to these rows by property name.
            dtoItemVendidoBindingSource.DataSource = contolador.ObtenhaDadosGradePainel(929, 0, 0, false);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            GalraRex.CIH_WinForms.Apresentacao.ChamadorPaineis chamador = new GalraRex.CIH_WinForms.Apresentacao.ChamadorPaineis();

            GalraRex.CIH_WinForms.PaineisGerenciais.PainelAnaliseCompras painel = chamador.ApresentarPainelAnaliseComprasCliente(929, 2, 8);

            string texto = "";

            // Builds one line per selected item, showing the product code and then the quantity,
            // each line ending with Environment.NewLine. With no selection, the box is set to
            // empty.
            foreach (IResultadoAnaliseCompras item in painel.ObtenhaSelecionados())
            {
                texto += "Produto = " + item.CodigoProduto + " - Quantidade = " + item.Quantidade + Environment.NewLine;
            }

            textBox1.Text = texto;

        }

        private void button2_Click(object sender, EventArgs e)
        {
        }
    }
}
