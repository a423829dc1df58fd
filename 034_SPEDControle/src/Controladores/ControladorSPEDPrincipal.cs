/*
 * Main-window controller. Its one action opens the accountant data form as a CRUD form under the
 * MDI parent and records that form in the shared instance slot.
 */
namespace SPED.Controle.Controladores
{
    using System;
    using JalteTia.Apresentacao.Interfaces;
    using SPED.Controle.Interfaces.Controladores;
    using JalteTia.Apresentacao;
    using JalteTia.Apresentacao.Dinamica;
    using System.Drawing;
    using System.Windows.Forms;
    using JalteTia.Enumeradores.Apresentacao;
    using SPED.Controle.Properties;

    public class ControladorSPEDPrincipal : ControladorAbstratoApresentacao, IControladorSPEDPrincipal
    {
        private ITelaMDI _telaPai;

        /// <summary>
        /// Construtor
        /// </summary>
        public ControladorSPEDPrincipal(ITela tela)
            :base(tela)
        { }

        /// <summary>
        /// Construtor
        /// </summary>
        public ControladorSPEDPrincipal(ITela tela, bool EhControladorPadrao)
            : base(tela, EhControladorPadrao)
        { }

        /// <summary>
        /// Construtor
        /// </summary>
        public ControladorSPEDPrincipal(ITela tela, bool EhControladorPadrao, ITelaMDI telaPai)
            :this(tela, EhControladorPadrao)
        {
            // Kept so that the accountant form can be created under this MDI parent.
            this._telaPai = telaPai;
        }

        /// <summary>
        /// Cadastrar os dados do contabilista responsavel
        /// </summary>
        public void CadastrarDadosContabilista()
        {
            // The structure sets the title, form presentation and CRUD behaviour before the
            // controller is built from it.
            EstruturaApresentacao estorn = new EstruturaApresentacao();
            estorn.Titulo = "Dados do Contabilista Responsável";
            estorn.Forma = EnumeradorFormaApresentacao.Formulario;
            estorn.Tipo = EnumeradorNegocioApresentacao.CRUD;

            // The icon is made from a bitmap resource through an icon handle, because the resource
            // is stored as a Bitmap.
            IntPtr handle = ((Bitmap)Resources.ResourceManager.GetObject("1395253751_131629")).GetHicon();
            Icon iconNovo = Icon.FromHandle(handle);

            // No screen is passed in; the new controller's _tela is read afterwards.
            ControladorDadosContabilista CtrlContabilista = new ControladorDadosContabilista(null, this._telaPai, estorn, iconNovo);

            // The cast to Form throws if that screen is not a Windows form.
            ControladorDeInstancias.TelaContabilistaInstanciada = (Form)CtrlContabilista._tela;
        }
    }
}
