/*
 * Remote facade with a single call, returning an IEstado for a UF string.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace DradaRix.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaEstado : IObjetoRemoto
    {
        IEstado ObtenhaEstado(string UF);
    }
}
