/*
 * Declares a one-method contract exposing CadastrarDadosContabilista.
 */
namespace SPED.Controle.Interfaces.Controladores
{
    public interface IControladorSPEDPrincipal
    {
        void CadastrarDadosContabilista();
    }
}
