/*
 * Controller for the dispensing register report, with two overloads of the same call.
 */
using JalreDex.Controle.Interfaces.CIH;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorFrmRelatorioRegistrosAviamentoReceituarioOptico
    {
        void ApresentarRelatorioRegistrosAviamentoReceituarioOptico();

        /// <summary>
        /// This overload takes the dates as strings, the report to draw on and a preview flag,
        /// instead of relying on the screen.
        /// </summary>
        void ApresentarRelatorioRegistrosAviamentoReceituarioOptico(string dataInicio, string dataTermino,
            IRelatorioRegistroAviamentoReceituarioOptico relatorio, bool preview);
    }
}
