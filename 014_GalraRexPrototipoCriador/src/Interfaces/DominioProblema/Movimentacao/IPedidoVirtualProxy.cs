/*
 * Describes an order that also carries numeric keys for its client, seller and follow-up person.
 * It adds a map from search filters to their values, and ZerarID is the one operation it adds.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IPedidoVirtualProxy : IPedido
    {
        long CodigoCliente { get; set; }
        long CodigoVendedor { get; set; }
        long CodigoResponsavelAcompanhamento { get; set; }

        IDictionary<EFiltrosPesquisa, ValoresPesquisa> FiltrosValores { get; set; }

        void ZerarID();
    }
}
