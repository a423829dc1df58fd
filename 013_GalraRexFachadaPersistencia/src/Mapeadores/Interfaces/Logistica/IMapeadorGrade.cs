/*
 * Contract to fetch one IGrade by code, or to list grades from three identifiers: pedido,
 * fornecedor and nota fiscal.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    public interface IMapeadorGrade
    {
        IGrade ObtenhaGrade(long codigo);
        IList<IGrade> ObtenhaGradesPorPedido(long identificadorPedido, long identificadorFornecedor, long identificadorNotaFiscal);
    }
}
