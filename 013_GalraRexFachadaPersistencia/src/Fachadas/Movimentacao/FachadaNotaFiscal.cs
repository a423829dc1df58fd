/*
 * Exposes save, change, delete and lookup of invoices by forwarding each call to an invoice
 * mapper. Every method fetches that mapper anew through MapeadorNotaFiscal and returns its result
 * unchanged. The class therefore holds no state and imposes no call order.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaNotaFiscal : ObjetoRemotoAbstrato, IFachadaNotaFiscal, IObjetoRemoto
    {
        /// <summary>
        /// Called once per public method; no field caches the mapper it returns.
        /// </summary>
        private IMapeadorNotaFiscal MapeadorNotaFiscal()
        {
            return CriadorMapeadorNotaFiscal.Crie();
        }

        public IList<INotaFiscal> ObtenhaNotasFiscais(string valor, EFiltrosPesquisa filtro)
        {
            return MapeadorNotaFiscal().ObtenhaNotasFiscais(valor, filtro);
        }
        
        /// <summary>
        /// Returns the long produced by the mapper's Salve, which the facade passes on without
        /// checking it.
        /// </summary>
        public long SalvarNotaFiscal(INotaFiscal notaFiscal)
        {
            return MapeadorNotaFiscal().Salve(notaFiscal);
        }

        public bool AlterarNotaFiscal(INotaFiscal notaFiscal)
        {
            return MapeadorNotaFiscal().Altere(notaFiscal);
        }

        public INotaFiscal ObtenhaNotaFiscal(long id)
        {
            return MapeadorNotaFiscal().ObtenhaNotaFiscal(id);
        }

        public bool ExcluirNotaFiscal(INotaFiscal nota)
        {
            return MapeadorNotaFiscal().Exclua(nota);
        }

        /// <summary>
        /// The three checks below only relay the invoice id, together with the order type, order id
        /// or supplier id, to the mapper and return its answer.
        /// </summary>
        public bool VerifiqueSeNotaFoiFaturadaParaTipoDePedido(long idNotaFiscal, ETipoPedido tipoPedido)
        {
            return MapeadorNotaFiscal().VerifiqueSeNotaFoiFaturadaParaTipoDePedido(idNotaFiscal, tipoPedido);
        }
        
        public bool VerifiqueAssociacaoDeNotaComOutroPedido(long idNotaFiscal, long idPedido, ETipoPedido tipoPedido)
        {
            return MapeadorNotaFiscal().VerifiqueAssociacaoDeNotaComOutroPedido(idNotaFiscal, idPedido, tipoPedido);
        }

        public bool VerifiqueSeNotaEstaAssociadaOutroFornecedor(long idNotaFiscal, long idFornecedor)
        {
            return MapeadorNotaFiscal().VerifiqueSeNotaEstaAssociadaOutroFornecedor(idNotaFiscal, idFornecedor);
        }
    }
}
