#region Bibliotecas
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    /// <summary>
    /// Storage contract for clinics, which can be looked up by code, by an existing object or by
    /// prescriber.
    /// </summary>
    public interface IMapeadorClinica
    {
        IClinica Salvar(IClinica clinica);

        IClinica Consultar(IClinica clinica);

        IClinica Consultar(long codigoClinica);

        IClinica Alterar(IClinica clinica);

        bool Excluir(IClinica clinica);

        IList<IClinica> ObtenhaClinicas(params object[] args);

        /// <summary>
        /// Lists the clinics linked to the given prescriber.
        /// </summary>
        IList<IClinica> ObtenhaClinicas(IPrescritor medico);
    }
}
