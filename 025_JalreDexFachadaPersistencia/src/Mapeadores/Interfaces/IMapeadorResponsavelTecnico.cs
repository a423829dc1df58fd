/*
 * Declares the persistence contract for technical responsible persons: consulting by instance or
 * code, saving, changing, deleting and listing them, plus fetching the one currently in force.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorResponsavelTecnico
    {
        IResponsavelTecnico Consultar(IResponsavelTecnico responsavelTecnico);
        
        IResponsavelTecnico Consultar(long codResponsavelTecnico);
        
        IResponsavelTecnico Salvar(IResponsavelTecnico responsavelTecnico);
        
        IResponsavelTecnico Alterar(IResponsavelTecnico responsavelTecnico);
        
        bool Excluir(IResponsavelTecnico responsavelTecnico);

        /// <summary>
        /// The untyped params filter leaves the accepted arguments to the implementation.
        /// </summary>
        IList<IResponsavelTecnico> ObtenhaResponsaveisTecnicos(params object[] args);

        /// <summary>
        /// Takes no arguments, so the implementation alone chooses which record counts as currently
        /// in force.
        /// </summary>
        IResponsavelTecnico ObtenhaResponsavelTecnicoVigente();
    }
}
