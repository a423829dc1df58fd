/*
 * Defines a facade marked as a remote object that returns the legacy parameter data.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Anotadores.Distribuicao;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaParametroLegado
    {
        IParametroLegado ObtemDados();
    }
}
