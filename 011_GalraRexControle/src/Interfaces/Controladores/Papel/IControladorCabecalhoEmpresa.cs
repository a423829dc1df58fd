/*
 * Declares one parameterless accessor that returns an IEmpresa.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Interfaces.Controladores.Papel
{
    public interface IControladorCabecalhoEmpresa
    {
        IEmpresa ObtemEmpresa();
    }
}
