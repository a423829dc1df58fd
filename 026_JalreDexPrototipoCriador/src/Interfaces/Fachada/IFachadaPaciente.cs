/*
 * Facade for patients: fetch by code or by example, search by name, save, change, delete, and list
 * by generic arguments. Save and change return nothing, while delete reports a bool.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaPaciente: IObjetoRemoto
    {
        IPaciente ObtenhaPaciente(long codPes);
        IList<IPaciente> ConsultaPaciente(string strNome);
        void SalvarPaciente(IPaciente paciente);
        void AlterarPaciente(IPaciente paciente);
        bool ExcluirPaciente(IPaciente paciente);
        IPaciente ObtenhaPaciente(IPaciente Paciente);
        /// <summary>
        /// Takes loose object arguments whose meaning is left to the implementation.
        /// </summary>
        IList<IPaciente> ObtenhaPacientes(params object[] args);
    }
}
