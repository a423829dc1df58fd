using JalteTia.Enumeradores;
using System;

namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Separa todos os avisos que podem ocorrer no interface do Pedido (Janela).
    /// </summary>
    [Serializable]
    public class EAvisoPedido : EnumeradorAbstrato<EAvisoPedido>
    {
        /// <summary>
        /// Codes are long, 1L to 4L. Codes 1 and 2 repeat the item-level texts of EAvisoItemPedido
        /// at order level. Each read returns a new instance.
        /// </summary>
        protected EAvisoPedido(object codigo, string nome) : base(codigo, nome) { }

        protected EAvisoPedido(object codigo) : base(codigo) { }

        #region Construtores para cada aviso.

        /// <summary>
        /// Itens de determinado pedido possuem Preço de Venda menor que o cadastrado como
        /// Preço de Compra.
        /// </summary>
        public static EAvisoPedido HaItensComPrecoVendaMenorQuePrecoCompra
        {
            get { return new EAvisoPedido(1L, "Há itens neste pedido cujo PREÇO DE VENDA é MENOR do que o PREÇO DE COMPRA."); }
        }

        /// <summary>
        /// Itens de determinado pedido possuem Preço de Venda menor que o cadastrado como
        /// Custo para o produto.
        /// </summary>
        public static EAvisoPedido HaItensComPrecoVendaMenorQueCustoProduto
        {
            get { return new EAvisoPedido(2L, "Há itens neste pedido cujo PREÇO DE VENDA é MENOR do que o CUSTO cadastrado para o produto."); }
        }

        /// <summary>
        /// O Preço de venda do Pedido após descontos/acréscimos é menor do que 
        /// o de compra.
        /// </summary>
        public static EAvisoPedido PrecoVendaMenorQuePrecoCompra
        {
            // Unlike codes 1 and 2, which concern individual items, code 3 compares the price of
            // the whole order after discounts and surcharges.
            get { return new EAvisoPedido(3L, "O PREÇO DE VENDA deste pedido após descontos/acréscimos é menor do que seu PREÇO DE COMPRA."); }
        }

        /// <summary>
        /// Code 4L reports that earlier inconsistencies were resolved, rather than raising a new
        /// one.
        /// </summary>
        public static EAvisoPedido InconsistenciasSolucionadas
        {
            get { return new EAvisoPedido(4L, "As inconsistências encontradas foram solucionadas."); }
        }
        #endregion
    }
}
