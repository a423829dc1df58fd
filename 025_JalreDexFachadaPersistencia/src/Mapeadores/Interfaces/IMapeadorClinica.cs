/*
 * Declares how clinics are persisted: save, look up by code or by an existing clinic, update, and
 * list clinics either by prescriber or by a loose argument array.
 */
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public partial interface IMapeadorClinica
    {
        IClinica Salvar(IClinica clinica);
        IClinica Consultar(long codigoClinica);
        IClinica Consultar(IClinica clinica);
        IClinica Alterar(IClinica clinica);
        IList<IClinica> ObtenhaClinicas(IPrescritor medico);
        IList<IClinica> ObtenhaClinicas(params object[] args);
    }
}
