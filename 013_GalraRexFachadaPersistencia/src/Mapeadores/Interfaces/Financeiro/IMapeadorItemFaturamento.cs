/*
 * Contract to save the items of one IGrupoItensFaturamento and to list its IItemFaturamentoPedido
 * entries.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Persistencia.ConexaoBancoDados;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro
{
    public interface IMapeadorItemFaturamento
    {
        bool SalvarItens(IGrupoItensFaturamento grupoItensFaturamento);

        IList<IItemFaturamentoPedido> ObtenhaItensFaturamento(IGrupoItensFaturamento fatpedido);
    }
}
