using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    /// <summary>
    /// Representa a fachada das rastreabilidades do sistema.
    /// </summary>
    [ObjetoRemoto]
    public interface IFachadaRastreabilidade : IObjetoRemoto
    {
        /// <summary>
        /// Persiste a rastreabilidade no banco de dados.
        /// </summary>
        /// <returns>A rastreabilidade inserida.</returns>
        IRastreabilidade Salvar(IRastreabilidade rastreabilidade);

        /// <summary>
        /// Altera a rastreabilidade informada.
        /// </summary>
        /// <returns>A rastreabilidade atualizada.</returns>
        IRastreabilidade Alterar(IRastreabilidade rastreabilidade);

        /// <summary>
        /// Obtém todas as rastreabilidade.
        /// </summary>
        /// <param name="ordemServico">Ordem de serviço das rastreabilidades.</param>
        /// <returns>As rastreabilidades registradas.</returns>
        IList<IRastreabilidade> ObtenhaTodasRastreabilidades(IOrdemServico ordemServico);
    }
}
