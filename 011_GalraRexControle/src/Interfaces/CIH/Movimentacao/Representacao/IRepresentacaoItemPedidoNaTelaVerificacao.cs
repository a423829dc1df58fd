/*
 * An order item on the verification screen: an Alerta flag with its list of IRepresentacaoAviso
 * warnings, product reference, code, description and color, editable purchase and sale prices with
 * surcharges and discounts and their ETipoDesconto types, and read-only net prices and product
 * cost.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface IRepresentacaoItemPedidoNaTelaVerificacao
    {
        /// <summary>
        /// Alerta sits beside Avisos; the contract does not state how it relates to the Alerta
        /// flags of the individual warnings.
        /// </summary>
        bool Alerta { get; }
        List<IRepresentacaoAviso> Avisos { get; }

        string Referencia { get; }
        string Codigo { get; }
        string Descricao { get; }
        ICor Cor { get; }
       
        decimal AcrescimoPrecoUnitarioCompra { get; set; }
        decimal AcrescimoPrecoUnitarioVenda { get; set; }
        ETipoDesconto TipoAcrescimoPrecoUnitarioCompra { get; set; }
        ETipoDesconto TipoAcrescimoPrecoUnitarioVenda { get; set; }

        decimal DescontoPrecoUnitarioCompra { get; set; }
        decimal DescontoPrecoUnitarioVenda { get; set; }

        ETipoDesconto TipoDescontoPrecoUnitarioCompra { get; set; }
        ETipoDesconto TipoDescontoPrecoUnitarioVenda { get; set; }

        decimal PrecoUnitarioVenda { get; set; }
        decimal PrecoUnitarioCompra { get; set; }

        decimal PrecoUnitarioVendaLiquido { get; }
        decimal PrecoUnitarioCompraLiquido { get; }

        /// <summary>
        /// Read-only product cost, kept apart from PrecoUnitarioCompra, which the screen can edit.
        /// </summary>
        decimal CustoProduto { get; }
    }
}
