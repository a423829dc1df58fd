/*
 * Declares search, save, update, load and delete of fiscal notes. It also declares checks of
 * whether a note was already invoiced for an order type, or is associated with another order or
 * another supplier.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema.AjudanteConsulta;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao
{
    public interface IMapeadorNotaFiscal
    {
        IList<INotaFiscal> ObtenhaNotasFiscais(string valor, EFiltrosPesquisa filtro);

        /// <summary>
        /// Save returns a long, while update and delete report their outcome only as a bool.
        /// </summary>
        long Salve(INotaFiscal fiscal);

        bool Altere(INotaFiscal fiscal);

        INotaFiscal ObtenhaNotaFiscal(long id);


        bool Exclua(INotaFiscal fiscal);

        bool VerifiqueSeNotaFoiFaturadaParaTipoDePedido(long idNotaFiscal, ETipoPedido pedido);

        bool VerifiqueAssociacaoDeNotaComOutroPedido(long idNotaFiscal, long pedido, ETipoPedido tipoPedido);

        bool VerifiqueSeNotaEstaAssociadaOutroFornecedor(long nota, long fornecedor);
    }
}
