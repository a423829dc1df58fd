/*
 * Declares movement queries over several keys: date range, filter and name within a range, a
 * single unique code, a code with sequence, a code with numeroPedidoNotaCupom and series, or an
 * existing movement object. It also declares item listing for a movement, checks for a budget and
 * for an existing sale, and transport data for a period driven by a list of query criteria.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;

using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorMovimentacao
    {

        IList<IMovimentacao> Consultar(DateTime inicio, DateTime fim);

        IList<IMovimentacao> Consultar(EFiltrosPesquisa filtro, string nome, DateTime inicio, DateTime fim);

        IMovimentacao Consultar(long codigoUnico, long numeroPedidoNotaCupom, String serie);

        IMovimentacao Consultar(long codigoUnico, long sequencia);
        IMovimentacao Consultar(IMovimentacao movimentacao);

        IList<IItemMovimentacao> ObtenhaTodosItensMovimentacao(IMovimentacao movimentacao);

        /// <summary>
        /// Number and issue date arrive as strings here, unlike the DateTime parameters of the
        /// range queries.
        /// </summary>
        bool VerificarSeEhOrcamento(string numero, string dtEmissao);

        bool ExisteMovimentacaoVenda(long codigoEmpresa, long sequencia);
        IMovimentacao Consultar(long codigoUnico);

        /// <summary>
        /// Método para obtenção de dados de transporte período.
        /// </summary>
        /// <param name="criterios">Criterios utilizados para execução do método.</param>
        /// <returns>Dados de transporte pertinentes ao período.</returns>
        IList<DTOTransportesPeriodo> ObtenhaDadosTransportePeriodo(IList<CaracteristicasAplicacaoConsulta> criterios);
    }
}
