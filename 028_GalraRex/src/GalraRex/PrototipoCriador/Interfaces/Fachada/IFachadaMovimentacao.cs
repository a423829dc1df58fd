/*
 * Remote facade for reading movements. It lists them by date range, or by company, filter and
 * range, and fetches single ones in several ways. It also gives their items, transport data by
 * query criteria, and per-customer best-seller rankings.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.DominioProblema.AjudanteConsulta;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaMovimentacao : IObjetoRemoto
    {
        IList<IMovimentacao> ConsultarMovimentacoes(DateTime inicio, DateTime fim);
        IList<IMovimentacao> ConsultarMovimentacoes(long codigoEmpresa, EFiltrosPesquisa filtro, string valor, DateTime dataInicial, DateTime dataFinal);
        IMovimentacao Consultar(IMovimentacao movimentacao);
        IMovimentacao ObtenhaMovimentacao(long codigoEmpresa, long sequencia);

        IList<IItemMovimentacao> ConsultarItensMovimentacao(IMovimentacao venda);

        /// <summary>
        /// Consultar is overloaded: an IMovimentacao argument selects the object version, and a
        /// long or int selects this code version.
        /// </summary>
        IMovimentacao Consultar(long codigo);
        IList<DTOTransportesPeriodo> ObtenhaDadosTransportePeriodo(IList<CaracteristicasAplicacaoConsulta> criterios);
        IList<dtoItemVendido> ConsulteMaisVendidos(long codigoCliente, long analiseComprasQtsMes, int quantidade);
        IList<dtoItemVendido> ConsulteMaisVendidosJanelaMes(long codigoCliente, long analiseComprasQtsMes, int quantidade);
        /// <summary>
        /// Unlike the two rankings above, this one takes considerarJanela, a flag the others lack.
        /// It also names its customer parameter cliente.
        /// </summary>
        IList<dtoItemVendido> ConsulteMaisVendidosGrade(long cliente, long analiseComprasQtsMes, int quantidade, bool considerarJanela);
    }
}
