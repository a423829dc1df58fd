/*
 * Gives access to a company's CentralNfse records through IFachadaCentralNfse by forwarding each
 * insert, change, delete and query to an IMapeadorCentralNfse, without changing its arguments.
 * Every public method gets a mapper through GetMapeador, so the class holds nothing between calls.
 * The mapper alone decides the queries, the filtering and what happens when a code is not found.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaCentralNfse : ObjetoRemotoAbstrato, IFachadaCentralNfse
    {
        public void Inserir(ICentralNfse dominio)
        {
            GetMapeador().Inserir(dominio);
        }

        /// <summary>
        /// Both flags go to the mapper untouched, and the mapper decides how excluirMovimentacao
        /// and vendaOcorreuHoje change the deletion.
        /// </summary>
        public void Excluir(long codigo, bool excluirMovimentacao, bool vendaOcorreuHoje)
        {
            GetMapeador().Excluir(codigo, excluirMovimentacao, vendaOcorreuHoje);
        }

        public void Alterar(ICentralNfse dominio)
        {
            GetMapeador().Alterar(dominio);
        }

        public ICentralNfse Localizar(long codigo)
        {
            return GetMapeador().Localizar(codigo);
        }

        /// <summary>
        /// The period bounds arrive as strings and are neither parsed nor checked here, so they
        /// must already be in the format the mapper expects.
        /// </summary>
        public IList<ICentralNfse> ObtenhaTodosPorPeriodo(string dataInicial, string dataFinal, long empresa)
        {
            return GetMapeador().ObtenhaTodosPorPeriodo(dataInicial, dataFinal, empresa);
        }

        public ICentralNfse ObtenhaPorNumeroNf(long numeroNf, long empresa)
        {
            return GetMapeador().ObtenhaPorNumeroNf(numeroNf, empresa);
        }

        public IList<ICentralNfse> ObtenhaUltimas30Transacoes(long empresa)
        {
            return GetMapeador().ObtenhaUltimas30Transacoes(empresa);
        }

        public IList<ICentralNfse> ObtenhaTransacoesDeHoje(long empresa)
        {
            return GetMapeador().ObtenhaTransacoesDeHoje(empresa);
        }

        public IList<ICentralNfse> ObtenhaTransacoesPendentes(long empresa)
        {
            return GetMapeador().ObtenhaTransacoesPendentes(empresa);
        }

        /// <summary>
        /// Each operation calls this again, because no mapper is kept in a field.
        /// </summary>
        private IMapeadorCentralNfse GetMapeador()
        {
            return CriadorMapeadorMovimentacao.CrieMapeadorCentralNfse();
        }
    }
}
