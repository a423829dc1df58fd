/*
 * Order report data holder: a maximum size count, the current group and a write-only list of all
 * IGrupoItensPedidoRelatorioPedido groups.
 */
using System.Collections.Generic;


namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Relatorios
{
    public interface IRelatorioPedidos
    {
        int QtdMaximaTamanhos { get; set; }

        IGrupoItensPedidoRelatorioPedido GruposItensAtual { get; set; }
        IList<IGrupoItensPedidoRelatorioPedido> ListaGruposItens { set; }
    }
}
