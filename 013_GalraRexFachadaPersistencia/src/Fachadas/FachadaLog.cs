/*
 * Saves a password log entry and returns the mapper's bool result. The mapper comes from
 * CriadorMapeadorLog on every call.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Autenticacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using DradaRix;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas
{
    public class FachadaLog : ObjetoRemotoAbstrato, IFachadaLog
    {
        public bool SalvarLogSenha(ILogSenha log)
        {
            return MapeadorLogSenha().Salve(log);
        }

        /// <summary>
        /// The mapper is requested from the factory on each call rather than kept in a field, so
        /// the facade holds no state.
        /// </summary>
        private IMapeadorLogSenha MapeadorLogSenha()
        {
            return CriadorMapeadorLog.CrieMapeadorLogSenha();
        }
    }
}
