/*
 * Renders dispensing registros, with local and nome strings and a preview flag.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IRelatorioRegistroAviamentoReceituarioOptico
    {
        /// <summary>
        /// The preview flag lets the same call either preview or not, as the implementation
        /// decides.
        /// </summary>
        void ApresenteRegistros(IList<IRegistroAviamentoReceituarioOptico> listaRegistros, string local, string nome, bool preview);
    }
}
