/*
 * Defines a facade marked remote that is also an IObjetoRemoto, with one call that returns a
 * string.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaTesteServicoRemoto : IObjetoRemoto
    { 
        string ChamaFuncaoServico();
    }
}
