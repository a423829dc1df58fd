/*
 * Abstract holder for a record-entry screen: the call type, the edited entity as object, the code
 * text box, the action buttons and eight labels lblF1 to lblF8. It only stores references, so
 * callers must assign the controls before use.
 */
using System.Windows.Forms;

namespace GalraRex.DominioProblema.Views
{
    public abstract class ViewCadastro
    {
        public ETipoChamadaCadastro TipoChamada { get; set; }

        public object Entidade { get; set; }

        public TextBox txtCodigo { get; set; }

        public Button bPesquisar { get; set; }

        public Button bInserir { get; set; }

        public Button bAlterar { get; set; }

        public Button bExcluir { get; set; }

        public Button bCancelar { get; set; }

        public Button bSalvar { get; set; }

        public Button bImprimir { get; set; }

        public Button bSair { get; set; }

        public Label lblF1 { get; set; }
        public Label lblF2 { get; set; }
        public Label lblF3 { get; set; }
        public Label lblF4 { get; set; }
        public Label lblF5 { get; set; }
        public Label lblF6 { get; set; }
        public Label lblF7 { get; set; }
        public Label lblF8 { get; set; }
    }
}
