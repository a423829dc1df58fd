/*
 * Passes clinic save, lookup, update, delete and listing to a clinic mapper, returning the
 * mapper's results unchanged. The mapper comes from the person-attribute mapper creator on each
 * call.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaClinica : ObjetoRemotoAbstrato, IFachadaClinica
    {
        #region IFachadaClinica Members

        public IClinica Salvar(IClinica clinica)
        {
            return GetMapeadorClinica().Salvar(clinica);
        }

        public IClinica Consultar(IClinica clinica)
        {
            return GetMapeadorClinica().Consultar(clinica);
        }

        public IClinica Alterar(IClinica clinica)
        {
            return GetMapeadorClinica().Alterar(clinica);
        }

        public bool Excluir(IClinica clinica)
        {
            return GetMapeadorClinica().Excluir(clinica);
        }

        /// <summary>
        /// The filter arguments reach the mapper as a single array; what each position means is
        /// decided by the mapper.
        /// </summary>
        public IList<IClinica> ObtenhaClinicas(params object[] args)
        {
            return GetMapeadorClinica().ObtenhaClinicas(args);
        }

        /// <summary>
        /// A call with one IPrescritor argument binds here rather than to the params overload,
        /// because a direct parameter match beats the expanded params form. The mapper then lists
        /// the clinics for that prescriber.
        /// </summary>
        public IList<IClinica> ObtenhaClinicas(IPrescritor medico)
        {
            return GetMapeadorClinica().ObtenhaClinicas(medico);
        }

        #endregion

        private IMapeadorClinica GetMapeadorClinica()
        {
            return CriadorMapeadorAtributosPessoa.CrieMapeadorClinica();
        }
    }
}
