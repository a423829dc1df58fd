/*
 * Declares the persistence contract for traceability records, which are saved and changed one at a
 * time.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorRastreabilidade
    {
        IRastreabilidade Salvar(IRastreabilidade rastreabilidade);

        IRastreabilidade Alterar(IRastreabilidade rastreabilidade);

        /// <summary>
        /// Deletion and listing work on all records tied to one service order, not on a single
        /// record.
        /// </summary>
        bool ExcluirRastreabilidades(IOrdemServico ordemServico);

        IList<IRastreabilidade> ObtenhaTodasRastreabilidades(IOrdemServico ordemServico);
    }
}
