/*
 * Gathers items of one order under a formation criterion, given by a code and a name. It exposes
 * pair, box, purchase and sale totals for those items and turns them into an invoicing group.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface IGrupoItensPedido
    {
        /// <summary>
        /// The criterion code and name have only getters, so callers cannot change them through
        /// this interface.
        /// </summary>
        long CodigoCriterioFormacao { get; }
        string NomeCriterioFormacao { get; }

        IPedido Pedido { get; }
        INotaFiscal NotaFiscal { get; set; }
        IList<IItemPedido> Itens { get; set; }

        decimal TotalPares();
        decimal TotalCaixas();
        decimal PrecoTotalCompra();
        decimal PrecoTotalVenda();
        IGrupoItensFaturamento GerarGrupoItensFaturamento();
    }
}
