/*
 * Declares one parameterless accessor that returns an IEmpresa for the report controller.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.Controle.Interfaces.Controladores.Papel.Relatorio
{
    public interface IControladorRelatorioFornecedores
    {
        IEmpresa ObtemEmpresa();
    }
}
