/*
 * Declares a controller contract with one parameterless method, PesquisaResponsavelTecnico.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaResponsavelTecnico
    {
        void PesquisaResponsavelTecnico();
    }
}
