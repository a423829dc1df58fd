/*
 * Remote contract for invoices: search by value and filter, save returning a long, alter, fetch by
 * id, delete, and three checks on how an invoice relates to order types, orders and suppliers.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
    using System.Collections.Generic;
    using DominioProblema;
    using DradaRix.PrototipoCriador.Uteis.Enumeradores;
    using JalteTia.Anotadores.Distribuicao;
    using JalteTia.Distribuicao.Interfaces;
    using Uteis.Enumeradores;

    [ObjetoRemoto]
    public interface IFachadaNotaFiscal : IObjetoRemoto
    {
        IList<INotaFiscal> ObtenhaNotasFiscais(string valor, EFiltrosPesquisa filtro);
        long SalvarNotaFiscal(INotaFiscal fiscal);
        bool AlterarNotaFiscal(INotaFiscal fiscal);
        INotaFiscal ObtenhaNotaFiscal(long id);
        bool ExcluirNotaFiscal(INotaFiscal fiscal);
        bool VerifiqueSeNotaFoiFaturadaParaTipoDePedido(long idNotaFiscal, ETipoPedido pedido);
        /// <summary>
        /// Unlike the check above, this also takes an order id alongside the invoice id and order
        /// type.
        /// </summary>
        bool VerifiqueAssociacaoDeNotaComOutroPedido(long idNotaFiscal, long idPedido, ETipoPedido pedido);
        bool VerifiqueSeNotaEstaAssociadaOutroFornecedor(long idNotaFiscal, long idFornecedor);
    }
}
