/*
 * Passes patient lookups, listings and changes to an IMapeadorPaciente obtained from
 * CriadorMapeadorAtributosPessoa on every call, and keeps no state of its own. The two
 * ObtenhaPaciente overloads differ by key. One takes a numeric code and calls Consultar; the other
 * takes an IPaciente and calls the mapper's ObtenhaPaciente.
 */
#region Bibliotecas

using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

#endregion

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaPaciente : ObjetoRemotoAbstrato, IFachadaPaciente
    {
        #region Métodos Públicos

        public IPaciente ObtenhaPaciente(long codPes)
        {
            return GetMapeadorPaciente().Consultar(codPes);
        }
        public IList<IPaciente> ConsultaPaciente(string strNome)
        {
            return GetMapeadorPaciente().Consultar(strNome);
        }
        public void SalvarPaciente(IPaciente paciente)
        {
            // IMapeadorPaciente.Salvar returns an IPaciente, but this method returns void, so that
            // returned instance is not passed back to the caller.
            GetMapeadorPaciente().Salvar(paciente);
        }
        public bool ExcluirPaciente(IPaciente paciente)
        {
            return GetMapeadorPaciente().Excluir(paciente);
        }
        public IList<IPaciente> ObtenhaPacientes(params object[] args)
        {
            // The args array is passed on as a single array.
            return GetMapeadorPaciente().ObtenhaPacientes(args);
        }
        public void AlterarPaciente(IPaciente _paciente)
        {
            GetMapeadorPaciente().Alterar(_paciente);
        }
        public IPaciente ObtenhaPaciente(IPaciente Paciente)
        {
            return GetMapeadorPaciente().ObtenhaPaciente(Paciente);
        }

        
        #endregion

        #region Métodos Privados

        private IMapeadorPaciente GetMapeadorPaciente()
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorPaciente();
        }
        #endregion

    }
}
