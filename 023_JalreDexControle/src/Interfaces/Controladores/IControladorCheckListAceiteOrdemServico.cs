/*
 * Controller for checking service orders for acceptance. It searches orders, one at a time by a
 * long code or in bulk. It approves or rejects a given order and reports whether an RT is logged
 * in.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorCheckListAceiteOrdemServico
    {
        IEmpresa Empresa { get; }

        IOrdemServico OrdemServico { get; set; }

        void PesquisaOrdensServico();
        void PesquisaOrdemServico(long codigo);
        /// <summary>
        /// Approve and reject take the order as an argument instead of using the OrdemServico
        /// property.
        /// </summary>
        void AprovarOrdemServico(IOrdemServico ordemServico);

        void ReprovarOrdemServico(IOrdemServico ordemServico);

        bool RTEstahLogado();
    }
}
