/*
 * Answers queries about sales and quotes by choosing a persistence mapper and forwarding the call
 * to it. The mapper comes from one of two places. It is either one of the two creator helpers at
 * the end, picked by whether a sale exists or by the movement's runtime type, or the mapping
 * strategy keyed by a series code derived from the search filter. No field holds a mapper or any
 * other state, so each call fetches its mapper again.
 */
using System;
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Estrategias;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    public class FachadaMovimentacao : ObjetoRemotoAbstrato, IFachadaMovimentacao, IObjetoRemoto
    {
        public IList<IMovimentacao> ConsultarMovimentacoes(DateTime inicio, DateTime fim)
        {
            return null;
        }
        
        /// <summary>
        /// A sale is checked first: if ExisteMovimentacaoVenda finds none for this company and
        /// sequence, the quotes mapper answers instead.
        /// </summary>
        public IMovimentacao ObtenhaMovimentacao(long codigoEmpresa, long sequencia)
        {
            var mapeador = GetMapeadorVendas().ExisteMovimentacaoVenda(codigoEmpresa, sequencia) ?
                                    GetMapeadorVendas() :
                                    GetMapeadorOrcamentos();

            if(mapeador != null)
                return mapeador.Consultar(codigoEmpresa, sequencia);

            return null;
        }

        public IMovimentacao Consultar(IMovimentacao movimentacao)
        {
            // The movement's Tipo picks the strategy, so a null movimentacao throws
            // NullReferenceException here.
            var mapeador = ObtencaoEstrategiaMapeamentoMovimentacao.ObtenhaMapeador(movimentacao.Tipo);
            
            return mapeador.Consultar(movimentacao);
        }

        public IList<IMovimentacao> ConsultarMovimentacoes(long codigoEmpresa, EFiltrosPesquisa filtro, 
                                                           string valor, DateTime dataInicial, DateTime dataFinal)
        {
            IList<IMovimentacao> result;
            // The filter becomes a series code and that code, not the filter, selects the mapper;
            // name searches by client or by seller both land on "NF".
            var serieMov = ObtenhaSerieMovimentacaoPorFiltroPesquisa(filtro);
            var mapeador = ObtencaoEstrategiaMapeamentoMovimentacao.ObtenhaMapeador(serieMov);

            if (filtro.Equals(EFiltrosPesquisa.NomeCliente))
                result = mapeador.Consultar(EFiltrosPesquisa.NomeCliente, valor, dataInicial, dataFinal);
            else if (filtro.Equals(EFiltrosPesquisa.NomeVendedor))
                result = mapeador.Consultar(EFiltrosPesquisa.NomeVendedor, valor, dataInicial, dataFinal);
            else
            {
                long numero;

                // Other filters read valor as a number: "123" searches 123, while text that fails
                // to parse, such as "12a", searches 0.
                var movimentacao = mapeador.Consultar(codigoEmpresa, long.TryParse(valor, out numero) ? numero : 0, serieMov);
                // A miss yields null, not an empty list.
                result = movimentacao == null ? null : new List<IMovimentacao> {movimentacao};
            }

            return result;
        }

        public IList<IItemMovimentacao> ConsultarItensMovimentacao(IMovimentacao movimentacao)
        {
            // Anything that is not an IVenda goes to the quotes mapper.
            var mapeador = movimentacao is IVenda ?
                                GetMapeadorVendas() :
                                GetMapeadorOrcamentos();

            // Starting from an empty list makes a null mapper return no items instead of null.
            IList<IItemMovimentacao> itens= new List<IItemMovimentacao>();

            if(mapeador != null)
                itens = mapeador.ObtenhaTodosItensMovimentacao(movimentacao);

            return itens;
        }

        /// <summary>
        /// Lookup by code alone always uses the sales mapper.
        /// </summary>
        public IMovimentacao Consultar(long codigo)
        {
            return GetMapeadorVendas().Consultar(codigo);
        }
        
        public IList<DTOTransportesPeriodo> ObtenhaDadosTransportePeriodo(IList<CaracteristicasAplicacaoConsulta> criterios)
        {
            var mapeadorVenda = GetMapeadorVendas();
            return mapeadorVenda.ObtenhaDadosTransportePeriodo(criterios);
        }

        /// <summary>
        /// NumeroPedido gives "OR"; NotaFiscal, NomeCliente and NomeVendedor give "NF"; CupomFiscal
        /// gives "CF"; any other filter gives string.Empty.
        /// </summary>
        private string ObtenhaSerieMovimentacaoPorFiltroPesquisa(EFiltrosPesquisa filtro)
        {
            if (filtro.Equals(EFiltrosPesquisa.NumeroPedido))
                return "OR";
            if (filtro.Equals(EFiltrosPesquisa.NotaFiscal) ||
                    filtro.Equals(EFiltrosPesquisa.NomeCliente) ||
                    filtro.Equals(EFiltrosPesquisa.NomeVendedor))
                return "NF";
            if (filtro.Equals(EFiltrosPesquisa.CupomFiscal))
                return "CF";

            
            return string.Empty;
        }

        public IList<dtoItemVendido> ConsulteMaisVendidos(long codigoCliente, long analiseComprasQtsMes, int quantidade)
        {
 	        // The as cast needs the sales mapper to implement IMapeadorVendas, or the call throws
 	        // NullReferenceException; the two methods below work the same way.
 	        return (GetMapeadorVendas() as IMapeadorVendas).ConsulteMaisVendidos(codigoCliente, analiseComprasQtsMes, quantidade); 
        }

        public IList<dtoItemVendido> ConsulteMaisVendidosJanelaMes(long codigoCliente, long analiseComprasQtsMes, int quantidade)
        {
            return (GetMapeadorVendas() as IMapeadorVendas).ConsulteMaisVendidoJanelaMes(codigoCliente, analiseComprasQtsMes, quantidade);
        }

        public IList<dtoItemVendido> ConsulteMaisVendidosGrade(long cliente, long analiseComprasQtsMes, int quantidade, bool considerarJanela)
        {
            return (GetMapeadorVendas() as IMapeadorVendas).ConsulteMaisVendidosGrade(cliente, analiseComprasQtsMes, quantidade, considerarJanela);
        }

        /// <summary>
        /// Neither helper caches its mapper, so ObtenhaMovimentacao asks for the sales mapper twice
        /// when a sale exists.
        /// </summary>
        private IMapeadorMovimentacao GetMapeadorVendas()
        {
            return CriadorMapeadorMovimentacao.CrieMapeadorVendas();
        }

        private IMapeadorMovimentacao GetMapeadorOrcamentos()
        {
            return CriadorMapeadorMovimentacao.CrieMapeadorOrcamento();
        }
    }
}
