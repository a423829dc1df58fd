/*
 * Carries the values chosen for one search filter: a date range, free text, an order situation or
 * an order type. ToString renders whichever of these matches the filter's data type.
 */
using System;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Valorados
{
    [Serializable]
    public class ValoresPesquisa
    {
        public System.DateTime DataInicial;
        public System.DateTime DataFinal;
        public EFiltrosPesquisa Filtro = null;
        public string Criterio = null;
        public ESituacaoPedido Situacao = null;
        public ETipoPedido TipoPedido = null;

        public override string ToString()
        {
            // Filtro must be assigned, since its Tipo is read with no null check.
            switch (Filtro.Tipo)
            {
                case ETipoDado.Data:
                    return this.DataInicial.ToString("dd/MM/yyyy") + " - " + this.DataFinal.ToString("dd/MM/yyyy");
                case ETipoDado.Situacao:
                    // When Situacao is null by ESituacaoPedido.IsNull, the order type's
                    // description is shown instead. TipoPedido must then be set.
                    if (!ESituacaoPedido.IsNull(Situacao))
                        return Situacao.Descricao;
                    return TipoPedido.Descricao;
                default:
                    return Criterio;
            }
        }
    }
}
