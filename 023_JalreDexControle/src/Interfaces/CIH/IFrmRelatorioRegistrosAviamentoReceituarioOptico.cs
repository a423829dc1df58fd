/*
 * Describes the dispensing register report screen, which shows a list of registros and supplies a
 * start and an end date.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IFrmRelatorioRegistrosAviamentoReceituarioOptico : ITela
    {
        void ExibaRelatorioRegistrosAviamentoReceituarioOptico(IList<IRegistroAviamentoReceituarioOptico> listaRegistros);

        /// <summary>
        /// The dates are methods here, not properties as on the other report screens, and they
        /// return strings.
        /// </summary>
        string DataInicial();
        string DataFinal();
    }
}
