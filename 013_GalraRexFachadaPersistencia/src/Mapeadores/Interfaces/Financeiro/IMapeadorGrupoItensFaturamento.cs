/*
 * Contract to save all item groups of an IFaturamentoPedido in one call that reports a bool, and
 * to read those groups back as IGrupoItensFaturamento.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro
{
    public interface IMapeadorGrupoItensFaturamento
    {
        bool SalvarGruposItensFaturamento(IFaturamentoPedido faturamento);
        IList<IGrupoItensFaturamento> ObtenhaGrupoItensFaturamento(IFaturamentoPedido pedido);
    }
}
