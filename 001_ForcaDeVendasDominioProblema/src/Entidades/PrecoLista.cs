/*
 * Persistent entry of a price list, keyed by list code and product. It holds retail, wholesale and
 * cost values and retail and wholesale discounts as decimals. The price type is held once as an
 * ETipoPrecoLista item and exposed both as that item and as a nullable short identifier.
 */
using JalteTia.DominioProblema;
using JalteTia.Enumeradores;
using ForcaDeVendas.DominioProblema.Enumeradores;
using System;

namespace ForcaDeVendas.DominioProblema.Entidades
{
    [Serializable]
    public class PrecoLista : ObjetoPersistente
    {
        /// <summary>
        /// The TipoPreco getter returns null while this field is unset.
        /// </summary>
        private ETipoPrecoLista _tipoPreco;
        public long CodigoListaPreco { get; set; }
        public Produto Produto { get; set; }
        public decimal ValorVarejo { get; set; }
        public decimal ValorAtacado { get; set; }
        public decimal ValorCusto { get; set; }
        public decimal DescontoVarejo { get; set; }
        public decimal DescontoAtacado { get; set; }
        /// <summary>
        /// The cast to object makes the null test a reference check, bypassing any equality
        /// operator. Setting 2 stores the item ObtenhaItem finds for 2, and reading then returns 2.
        /// </summary>
        public short? TipoPreco { get { return (object)_tipoPreco == null ? (short?)null : (short)_tipoPreco.Identificador; } set { _tipoPreco = EnumeradorAbstrato<ETipoPrecoLista>.ObtenhaItem(value); } }
        public ETipoPrecoLista TipoPrecoEnum { get { return _tipoPreco; } set { _tipoPreco = value;} }
    }
}
