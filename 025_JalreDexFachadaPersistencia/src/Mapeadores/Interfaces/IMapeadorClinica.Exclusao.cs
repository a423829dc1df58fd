/*
 * A partial declaration that adds only Excluir to IMapeadorClinica; the compiler merges it with
 * the interface's other declarations.
 */
#region Bibliotecas
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public partial interface IMapeadorClinica
    {
        bool Excluir(IClinica clinica);
    }
}
