/*
 * Renders a status report of service orders for one company, with a logo that is set separately.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IRelatorioOSStatus
    {
        void ApresenteOrdensServico(IEmpresa empresa, IList<IOrdemServico> listaOrdensServico);
        void DefineImagem(System.Drawing.Image Logo);
    }
}
