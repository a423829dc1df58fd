/*
 * Saves, changes and lists traceability entries through an IMapeadorRastreabilidade taken from
 * CriadorMapeadoresReceituarioOptico on every call. No delete is offered, and each listing covers
 * the entries of a single IOrdemServico.
 */
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.FachadaPersistencia.Fachadas
{
    public class FachadaRastreabilidade : ObjetoRemotoAbstrato, IFachadaRastreabilidade
    {
        #region IFachadaRastreabilidade Members

        public IRastreabilidade Salvar(IRastreabilidade rastreabilidade)
        {
            // Returns the mapper's instance rather than the argument.
            return GetMapeadorRastreabilidade().Salvar(rastreabilidade);
        }

        public IRastreabilidade Alterar(IRastreabilidade rastreabilidade)
        {
            return GetMapeadorRastreabilidade().Alterar(rastreabilidade);
        }

        public IList<IRastreabilidade> ObtenhaTodasRastreabilidades(IOrdemServico ordemServico)
        {
            return GetMapeadorRastreabilidade().ObtenhaTodasRastreabilidades(ordemServico);
        }

        #endregion

        #region Private

        private IMapeadorRastreabilidade GetMapeadorRastreabilidade()
        {
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorRastreabilidade();
        }

        #endregion
    }
}
