using JalteTia.Enumeradores;
using System;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Separa todos os avisos que podem ocorrer no Item do Pedido.
    /// </summary>
    [Serializable]
    public class EAvisoItemPedido : EnumeradorAbstrato<EAvisoItemPedido>
    {
        /// <summary>
        /// Every public property builds a new instance on each read, so two reads of the same
        /// warning are never the same reference.
        /// </summary>
        protected EAvisoItemPedido(object codigo, string nome) : base(codigo, nome) { }

        protected EAvisoItemPedido(object codigo) : base(codigo) { }

        #region Construtores para cada aviso.

        /// <summary>
        /// Item do Pedido que possui Preço de Venda menor que o de compra.
        /// </summary>
        public static EAvisoItemPedido PrecoVendaMenorQuePrecoCompra
        {
            // Codes here are long (1L, 2L). A value built with the int 1 carries a different boxed
            // type.
            get { return new EAvisoItemPedido(1L, "O PREÇO DE VENDA deste item é MENOR do que o PREÇO DE COMPRA."); }
        }

        /// <summary>
        /// Item do Pedido que possui Preço de Venda menor que o custo cadastrado para
        /// o produto.
        /// </summary>
        public static EAvisoItemPedido PrecoVendaMenorQueCustoProduto
        {
            get { return new EAvisoItemPedido(2L, "O PREÇO DE VENDA deste item é MENOR do que o CUSTO cadastrado para o produto."); }
        }

        #endregion
    }
}
