using JalteTia.Apresentacao.Interfaces;
using SPED.PrototipoCriador.Interfaces.Fachada;
using SPED.PrototipoCriador.Criadores.Fachada;
using SPED.Controle.Controladores;

namespace SPED.Controle.Criadores.Controladores
{
    /// <summary>
    /// Static factory that hands each screen its controller, so callers depend on the controller
    /// interfaces rather than the concrete classes.
    /// </summary>
    public class CriadorControladores
    {
        /// <summary>
        /// Metodo de criação do controlador controladorSPEDICMS
        /// </summary>
        public static Interfaces.Controladores.IControladorSPEDICMS CrieCtrlSPEDFiscal(ITela tela)
        {
            // Building the ICMS controller also creates its SPED document, so the factories it
            // uses must be ready before this call.
            return new ControladorSPEDICMS(tela);
        }

        /// <summary>
        /// Metodo de criação do controlador ControladorSPEDPisCofins
        /// </summary>
        public static Interfaces.Controladores.IControladorSPEDPisCofins CrieCtrlSPEDPisCofins(ITela tela)
        {
            return new ControladorSPEDPISCOFINS(tela);
        }

        /// <summary>
        /// Metodo de criação do controlador Pesquisa
        /// </summary>
        public static Interfaces.Controladores.IControladorPesquisa CrieCtrlPesquisa(ITela tela)
        {
            return new ControladorPesquisas(tela);
        }

        /// <summary>
        /// Metodo de criação do controlador ControladorSPEDPrincipal
        /// </summary>
        public static Interfaces.Controladores.IControladorSPEDPrincipal CrieCtrlSPEDPrincipal(ITelaMDI telaMdi)
        {
            // Built without a screen of its own; it only needs the MDI parent to open the child
            // windows it launches.
            return new ControladorSPEDPrincipal(null, false, telaMdi);
        }
    }
}
