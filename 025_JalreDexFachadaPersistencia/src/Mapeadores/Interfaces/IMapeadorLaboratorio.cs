/*
 * Declares how laboratories are persisted: save, look up by code, update, delete with a bool
 * result, and list by filter through a loose argument array.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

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
