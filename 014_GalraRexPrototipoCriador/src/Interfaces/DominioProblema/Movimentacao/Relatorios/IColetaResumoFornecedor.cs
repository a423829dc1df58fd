/*
 * Summarizes one collection by supplier: a list of supplier summaries and an order count. The box,
 * pair and purchase totals have only getters.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios
{
    public interface IColetaResumoFornecedor
    {
        long NumeroColeta { get; set; }
        List<IResumoFornecedor> ResumosFornecedor { get; set; }
        long TotalPedidos { get; set; }
        decimal TotalCaixas { get; }
        decimal TotalPares { get; }
        decimal TotalCompra { get; }
    }
}
