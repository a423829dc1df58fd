/*
 * Form that implements IFormularioSicrinizadorMarcasEcommerce by passing both of its methods
 * through to the embedded sincronizadorMarcasEcommerce2 control. The work is done by a controller
 * that is created with this form as its argument. Clicking the toolbar button starts the sync
 * through that controller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalraRex.Controle.Criadores.Ecommerce;
using GalraRex.Controle.Interfaces.CIH.Ecommerce;
using GalraRex.Controle.Interfaces.Controladores.Ecommerce;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.CIH_WinForms.Ecommerce
{
    public partial class FormularioSicrinizadorMarcasEcommerce : JalteTia.Apresentacao.Win.FormBaseWin, IFormularioSicrinizadorMarcasEcommerce
    {
        private readonly IControladorSincronizadorMarcasEcommerce _controlador;

        public FormularioSicrinizadorMarcasEcommerce()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the child control has to exist before it
            // can receive the controller. IniciaDados is called last, once the control holds the
            // controller.
            _controlador = CriadorControladorSincronizadorMarcasEcommerce.Crie(this);
            sincronizadorMarcasEcommerce2.Controlador = _controlador;
            _controlador.IniciaDados();
        }

        public IList<IMarca> ObtenhaMarcas()
        {
            return sincronizadorMarcasEcommerce2.ObtenhaMarcas();
        }

        public void AtualizaGrid(IList<IMarca> marcasSincronizadas)
        {
            sincronizadorMarcasEcommerce2.AtualizaGrid(marcasSincronizadas);
        }

        private void sbToolStripButton2_Click(object sender, System.EventArgs e)
        {
            _controlador.SincronizarMarcas();
        }
    }
}
