/*
 * Controller for the service order report, which shows the report for its company.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorFrmRelatorioOS
    {
        void ApresentarRelatorioOrdensServico();

        IEmpresa Empresa { get; }
    }
}
