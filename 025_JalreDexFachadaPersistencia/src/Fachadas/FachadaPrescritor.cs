/*
 * Passes prescriber lookup, save, update, delete and filtered listing to a prescriber mapper,
 * keeping no state of its own. The optical-prescription creator supplies that mapper on each call.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaPrescritor : ObjetoRemotoAbstrato, IFachadaPrescritor
    {
        #region IFachadaPrescritor Members

        public IPrescritor ObtenhaPrescritor(IPrescritor medico)
        {
            return GetMapeadorPrescritor().Consultar(medico);
        }

        /// <summary>
        /// Save and update return nothing to the caller; any result of the mapper call is not
        /// passed back.
        /// </summary>
        public void SalvarPrescritor(IPrescritor medico)
        {
            GetMapeadorPrescritor().Salvar(medico);
        }

        public void AlterarPrescritor(IPrescritor medico)
        {
            GetMapeadorPrescritor().Alterar(medico);
        }

        public bool ExcluirPrescritor(IPrescritor medico)
        {
            return GetMapeadorPrescritor().Excluir(medico);
        }

        public IList<IPrescritor> ObtenhaPrescritors(params object[] args)
        {
            return GetMapeadorPrescritor().ObtenhaPrescritors(args);
        }

        #endregion

        private IMapeadorPrescritor GetMapeadorPrescritor()
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorPrescritor();
        }
    }
}
