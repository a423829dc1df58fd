/*
 * Supplies the company that a header uses.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorCabecalhoEmpresa
    {
		IEmpresa ObtemEmpresa();
    }
}
