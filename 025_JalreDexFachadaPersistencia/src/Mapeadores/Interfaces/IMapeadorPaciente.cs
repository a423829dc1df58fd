/*
 * Patient persistence contract: Salvar returns the patient while Alterar returns nothing.
 * Consultar is overloaded by numeric code or by name, and the name form returns a list.
 */
#region Bibliotecas

using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorPaciente
    {
        IPaciente Salvar(IPaciente paciente);

        IPaciente Consultar(long codPaciente);
        IList<IPaciente> Consultar(string Nome);

        void Alterar(IPaciente paciente);

        bool Excluir(IPaciente paciente);

        IList<IPaciente> ObtenhaPacientes(params object[] args);

        IPaciente ObtenhaPaciente(IPaciente paciente);
    }
}
