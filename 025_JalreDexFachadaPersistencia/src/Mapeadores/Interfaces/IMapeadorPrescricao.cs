/*
 * Declares the persistence contract for prescriptions: saving, fetching by code or as a patient's
 * latest, listing, changing and deleting, plus filling in a prescription's details.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorPrescricao
    {
        IPrescricao ConsultaUltimaPrescricaoPaciente(IPaciente paciente);

        IPrescricao SalvarPrescricao(IPrescricao receita);

        IPrescricao ConsultaPrescricao(long codPrescricao);

        List<IPrescricao> ObtemTodasPrescricaos();
        
        void AlterarPrescricao(IPrescricao receita);
        
        void ExcluirPrescricao(IPrescricao receita);

        /// <summary>
        /// The filter arguments are untyped, so their count and meaning depend on the
        /// implementation.
        /// </summary>
        IList<IPrescricao> ObtenhaTodos(params object[] args);

        /// <summary>
        /// The parameter is passed by ref, so an implementation may replace the caller's variable
        /// with another instance.
        /// </summary>
        void PreenchaDetalhesPrescricao(ref IPrescricao receita);
    }
}
