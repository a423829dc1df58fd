/*
 * Forwards the life cycle of IPeriodoRegistroAviamento records to an
 * IMapeadorPeriodoRegistroAviamento from CriadorMapeadoresReceituarioOptico. That covers save,
 * change, delete and close, plus lookups of the active period, all periods or a single period.
 * Every method fetches the mapper anew and keeps nothing, so this class imposes no call order.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaPeriodoRegistroAviamento : ObjetoRemotoAbstrato, IFachadaPeriodoRegistroAviamento
    {
        #region IFachadaPeriodoRegistroAviamento Members

        public IPeriodoRegistroAviamento Salvar(IPeriodoRegistroAviamento periodo)
        {
            // Save and change both return the mapper's instance, not the argument.
            return ObtenhaMapeador().Salvar(periodo);
        }

        public IPeriodoRegistroAviamento Alterar(IPeriodoRegistroAviamento periodo)
        {
            return ObtenhaMapeador().Alterar(periodo);
        }

        public bool Excluir(IPeriodoRegistroAviamento periodo)
        {
            return ObtenhaMapeador().Excluir(periodo);
        }

        public IPeriodoRegistroAviamento ObtenhaPeriodoAtivo()
        {
            return ObtenhaMapeador().ObtenhaPeriodoAtivo();
        }

        public IList<IPeriodoRegistroAviamento> ObtenhaTodosPeriodosRegistrados()
        {
            return ObtenhaMapeador().ObtenhaTodosPeriodosRegistrados();
        }

        public void FecharPeriodo(IPeriodoRegistroAviamento periodo)
        {
            // Closing returns nothing, so a caller that needs the period's new state must query it
            // again.
            ObtenhaMapeador().FecharPeriodo(periodo);
        }

        public IPeriodoRegistroAviamento Consultar(long codigo)
        {
            return ObtenhaMapeador().Consultar(codigo);
        }

        /// <summary>
        /// This overload looks up by instance, and the mapper takes the key from the period object;
        /// the overload above takes the code directly.
        /// </summary>
        public IPeriodoRegistroAviamento Consultar(IPeriodoRegistroAviamento periodo)
        {
            return ObtenhaMapeador().Consultar(periodo);
        }

        #endregion

        #region Privados

        private IMapeadorPeriodoRegistroAviamento ObtenhaMapeador()
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorPeriodoRegistroAviamento();
        }

        #endregion
    }

}
