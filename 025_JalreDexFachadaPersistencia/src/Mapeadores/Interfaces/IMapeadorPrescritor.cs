/*
 * Declares the persistence contract for prescribers: saving, consulting by instance or code,
 * changing, deleting and listing.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorPrescritor
    {
        IPrescritor Salvar(IPrescritor medico);
        
        IPrescritor Consultar(IPrescritor medico);
        
        IPrescritor Consultar(long codPrescritor);
        
        IPrescritor Alterar(IPrescritor medico);
        
        bool Excluir(IPrescritor medico);

        /// <summary>
        /// The untyped params filter leaves the accepted arguments to the implementation.
        /// </summary>
        IList<IPrescritor> ObtenhaPrescritors(params object[] args);
    }
}
