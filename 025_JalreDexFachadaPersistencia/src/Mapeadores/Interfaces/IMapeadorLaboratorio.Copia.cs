/*
 * Contract for ILaboratorio: save, change and lookup by long code return the laboratory, delete
 * returns bool, and ObtenhaTodos takes open params filters.
 */
#region Bibliotecas
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorLaboratorio
    {
        ILaboratorio Salvar(ILaboratorio laboratorio);

        ILaboratorio Consultar(long codlab);

        ILaboratorio Alterar(ILaboratorio laboratorio);

        bool Excluir(ILaboratorio laboratorio);     

        IList<ILaboratorio> ObtenhaTodos(params object[] args);
    }
}
