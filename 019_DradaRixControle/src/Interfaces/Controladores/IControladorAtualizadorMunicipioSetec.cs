/*
 * Single-operation contract for updating municipality codes; it takes no input and returns
 * nothing.
 */
namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorAtualizadorMunicipioSetec
    {
        void AtualizeCodigoMunicipioSetec();
    }
}
