/*
 * Builds the form for a dynamic controller through the given builder and displays it, choosing
 * modal or MDI-child display from the controller's structure. Set MdiPai before calling Apresentar
 * for non-modal screens, because it becomes the form's MDI parent.
 */
using System.Windows.Forms;

using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Dinamica.Intefaces;
using JalteTia.Apresentacao.Win.Dinamica;

namespace JalteTia.Apresentacao.Dinamica
{
    public class GerenteApresentacaoDinamica
    {
        private ConstrutorAbstratoApresentacaoDinamica _construtor;
        private ControladorAbstratoApresentacaoDinamica _controlador;
        private ITelaMDI _mdiPai;

        public GerenteApresentacaoDinamica(ControladorAbstratoApresentacaoDinamica controlador, ConstrutorAbstratoApresentacaoDinamica construtor)
        {
            this._construtor = construtor;
            this._controlador = controlador;
        }

        public ControladorAbstratoApresentacaoDinamica Controlador
        {
            get { return _controlador; }
        }

        public ConstrutorAbstratoApresentacaoDinamica Construtor
        {
            get { return _construtor; }
        }

        public ITelaMDI MdiPai
        {
            get
            { return _mdiPai; }
            set
            { _mdiPai = value; }
        }

        public ITelaApresentacaoDinamica Apresentar()
        {
            FormularioBaseApresentacaoDinamica tela = this.Construtor.ObtenhaFormulario(this._controlador);

            // Identificador 1 clears the parent because Windows Forms cannot show an MDI child as
            // a modal dialog. Any other value casts MdiPai to Form, so MdiPai must be a Form, and
            // a non-Form value throws here.
            tela.MdiParent = _controlador.Estrutura.Forma.Identificador == 1 ? null : (Form)MdiPai;
            switch (_controlador.Estrutura.Forma.Identificador)
            {
                case 1:
                    // ShowDialog blocks until the user closes the dialog, so in this case the form
                    // returned below is already closed.
                    tela.ShowDialog();
                    break;
                default:
                    tela.Show();
                    break;
            }

            return tela;
        }
    }
}
