// Stand-in for SabreComponentesInterop.SabreSeletorCodigo, an interop code selector that is not
// in the code: a plain field where the code of the chosen table is typed, with its description
// beside it. Only the members ValidadorCorretorNCM uses.
using System.Drawing;
using System.Windows.Forms;

namespace SabreComponentesInterop
{
    public class SabreSeletorCodigo : UserControl
    {
        public enum Tabelas { NCM }

        private readonly TextBox txtCodigo = new TextBox { Dock = DockStyle.Left, Width = 100 };
        private readonly Label lblDescricao = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public SabreSeletorCodigo()
        {
            Controls.Add(lblDescricao);
            Controls.Add(txtCodigo);
        }

        public Tabelas TipoTabela { get; set; }

        /// <summary>The code typed; null while the field is empty.</summary>
        public string Codigo
        {
            get { return txtCodigo.Text.Trim().Length == 0 ? null : txtCodigo.Text.Trim(); }
            set { txtCodigo.Text = value ?? ""; }
        }

        public string Descricao
        {
            get { return lblDescricao.Text.Length == 0 ? null : lblDescricao.Text; }
            set { lblDescricao.Text = value ?? ""; }
        }

        /// <summary>Background colour as an OLE colour value.</summary>
        public int BackgroundColor
        {
            get { return ColorTranslator.ToOle(BackColor); }
            set { BackColor = ColorTranslator.FromOle(value); }
        }

        /// <summary>Text colour as an OLE colour value.</summary>
        public int ForegroundColor
        {
            get { return ColorTranslator.ToOle(ForeColor); }
            set { ForeColor = ColorTranslator.FromOle(value); }
        }
    }
}
